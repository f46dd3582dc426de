/*
 * Tests the AxEM200Modem wrapper bare, then through Attached, which pairs it with an
 * EM200ModemClass whose Sink turns control callbacks into wrapper events. This control has three
 * events: inCall, recvMsg and smsReport. Only smsReport comes from a wrapper call, sendMsg; the
 * tests drive the other two on Sink directly. Each test starts from a fresh pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxJaldaVia;
using JaldaVia;
using Stubs;
using Xunit;

public class AxJaldaViaTests
{
    [Fact]
    public void G_EveryMethodWithNoControlThrowsNamingIt()
    {
        var modem = new AxEM200Modem();
        // The keys include zyx, so the exception text is checked for every method of the control's
        // interface, each checked once.
        var calls = new Dictionary<string, Action>
        {
            { "conModem", () => modem.conModem("COM3", "9600") },
            { "testModem", () => modem.testModem() },
            { "readMsg", () => modem.readMsg("ALL") },
            { "sendMsg", () => modem.sendMsg("13800000000", "hi") },
            { "disconModem", () => modem.disconModem() },
            { "about", () => modem.about() },
            { "version", () => modem.version() },
            { "zyx", () => modem.zyx("a", "b") },
        };
        foreach (var call in calls)
            Assert.Contains("Invoke:" + call.Key, Assert.Throws<AxHost.InvalidActiveXStateException>(call.Value).ToString());
    }

    [Fact]
    public void G_CallbackWithNoHandlerIsDropped()
    {
        // With no handlers subscribed, each of the three callbacks must return without throwing.
        var events = new AxEM200ModemEventMulticaster(new AxEM200Modem());
        events.inCall("13800000000");
        events.recvMsg("13800000000", "2026-12-13 10:00", "hi");
        events.smsReport("1", "13800000000", "2026-12-13 10:00", "2026-12-13 10:01");
    }

    static AxEM200Modem Attached(out EM200ModemClass control)
    {
        var modem = new AxEM200Modem();
        control = new EM200ModemClass();
        ActiveX.Attach(modem, control);
        // Setting Sink is what lets sendMsg and readMsg in the control reach the wrapper's events.
        control.Sink = new AxEM200ModemEventMulticaster(modem);
        return modem;
    }

    [Fact]
    public void J1_ConnectTestAndDisconnect()
    {
        var modem = Attached(out var control);
        // This control takes the baud rate as a string, and an empty port name still fails.
        Assert.False(modem.conModem("", "9600"));
        Assert.False(modem.testModem());
        Assert.True(modem.conModem("COM4", "9600"));
        Assert.Equal("COM4", control.Port);
        Assert.True(modem.testModem());
        modem.disconModem();
        Assert.False(modem.testModem());
    }

    [Fact]
    public void J2_SendMsgAnswersTheControlsString()
    {
        var modem = Attached(out var control);
        // Before connecting, the control answers "". After connecting, the first send answers "1",
        // because the index is Sent.Count taken after the message is added.
        Assert.Equal("", modem.sendMsg("13800000000", "hi"));
        modem.conModem("COM4", "9600");
        Assert.Equal("1", modem.sendMsg("13800000000", "hi"));
        Assert.Equal(("13800000000", "hi"), control.Sent[0]);
    }

    [Fact]
    public void J3_ReadMsgRaisesRecvMsgForEachStoredMessage()
    {
        var modem = Attached(out var control);
        control.Inbox.Add(("13800000000", "2026-12-13 10:00", "one"));
        control.Inbox.Add(("13900000000", "2026-12-13 10:05", "two"));
        var read = new List<string>();
        modem.recvMsg += (s, e) => { Assert.Same(modem, s); read.Add(e.phoneNO + " " + e.recvTime + " " + e.msgContent); };
        // The control ignores the mode text and raises recvMsg once for every Inbox entry, in list
        // order.
        modem.readMsg("ALL");
        Assert.Equal(new[] { "13800000000 2026-12-13 10:00 one", "13900000000 2026-12-13 10:05 two" }, read);
    }

    [Fact]
    public void J4_IncomingCallSmsAndDeliveryReportRaiseTheirEvents()
    {
        var modem = Attached(out var control);
        var raised = new List<string>();
        modem.inCall += (s, e) => { Assert.Same(modem, s); raised.Add("call " + e.phoneNO); };
        modem.recvMsg += (s, e) => { Assert.Same(modem, s); raised.Add("sms " + e.phoneNO + " " + e.recvTime + " " + e.msgContent); };
        // The control passes one DateTime.Now string as both stime and rtime. The test therefore
        // checks that they are equal rather than checking a fixed value.
        modem.smsReport += (s, e) => { Assert.Same(modem, s); Assert.Equal(e.stime, e.rtime); raised.Add("report " + e.index + " " + e.phone); };
        // Events are raised synchronously, so the raised list follows the call order: the call,
        // then the message, then the report from sendMsg. sendMsg reports only because conModem
        // ran first.
        control.Sink.inCall("13800000000");
        control.Sink.recvMsg("13800000000", "2026-12-13 10:00", "hi");
        modem.conModem("COM4", "9600");
        modem.sendMsg("13900000000", "hello");
        Assert.Equal(new[] { "call 13800000000", "sms 13800000000 2026-12-13 10:00 hi", "report 1 13900000000" }, raised);
    }

    [Fact]
    public void J5_ZyxHandsBothStringsToTheControl()
    {
        var modem = Attached(out var control);
        modem.zyx("one", "two");
        // zyx only stores its two strings, so the tuple comparison shows both reached the control
        // unchanged and in order.
        Assert.Equal(("one", "two"), (control.ZyxOne, control.ZyxTwo));
    }

    [Fact]
    public void J6_AboutAndVersion()
    {
        var modem = Attached(out var control);
        modem.about();
        Assert.Equal(1, control.AboutCount);
        Assert.Equal(control.version(), modem.version());
    }
}
