/*
 * Tests the AxCdmaModem wrapper bare, then through Attached, which pairs it with a CdmaModemClass
 * whose Sink turns control callbacks into wrapper events. This control differs from the EM200 one
 * in two ways: it takes an int baud rate and an isChinese flag. Its delivery report uses the date
 * set by newDate rather than the clock, so report times can be asserted exactly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxZentaVik;
using ZentaVik;
using Stubs;
using Xunit;

public class AxZentaVikTests
{
    [Fact]
    public void G_EveryMethodWithNoControlThrowsNamingIt()
    {
        var modem = new AxCdmaModem();
        // The keys are the names that must follow "Invoke:" in each exception's text, one per
        // method of the control's interface.
        var calls = new Dictionary<string, Action>
        {
            { "newDate", () => modem.newDate("2026-12-13") },
            { "conModem", () => modem.conModem("COM3", 9600) },
            { "testModem", () => modem.testModem() },
            { "sendMsg", () => modem.sendMsg("13800000000", "hi", false) },
            { "disconModem", () => modem.disconModem() },
            { "about", () => modem.about() },
            { "version", () => modem.version() },
        };
        foreach (var call in calls)
            Assert.Contains("Invoke:" + call.Key, Assert.Throws<AxHost.InvalidActiveXStateException>(call.Value).ToString());
    }

    [Fact]
    public void G_CallbackWithNoHandlerIsDropped()
    {
        // Each callback must be dropped without throwing when nothing has subscribed.
        var events = new AxCdmaModemEventMulticaster(new AxCdmaModem());
        events.inCall("13800000000");
        events.recvMsg("13800000000", "2026-12-13 10:00", "hi");
        events.smsReport("1", "13800000000", "2026-12-13 10:00", "2026-12-13 10:01");
    }

    static AxCdmaModem Attached(out CdmaModemClass control)
    {
        var modem = new AxCdmaModem();
        control = new CdmaModemClass();
        ActiveX.Attach(modem, control);
        // The Sink must be set before any sendMsg, or the control skips smsReport.
        control.Sink = new AxCdmaModemEventMulticaster(modem);
        return modem;
    }

    [Fact]
    public void Z1_ConnectTestAndDisconnect()
    {
        var modem = Attached(out var control);
        // An empty port name is rejected, so Port stays null and testModem answers false.
        Assert.False(modem.conModem("", 9600));
        Assert.False(modem.testModem());
        Assert.True(modem.conModem("COM3", 9600));
        Assert.Equal("COM3", control.Port);
        Assert.True(modem.testModem());
        modem.disconModem();
        Assert.False(modem.testModem());
    }

    [Fact]
    public void Z2_SendMsgAnswersTheControlsString()
    {
        var modem = Attached(out var control);
        // The answer is "" before connecting, then "1" and "2", because each index is Sent.Count
        // taken after adding. Sent[1] is the second message with its isChinese flag kept.
        Assert.Equal("", modem.sendMsg("13800000000", "hi", false));
        modem.conModem("COM3", 9600);
        Assert.Equal("1", modem.sendMsg("13800000000", "hi", false));
        Assert.Equal("2", modem.sendMsg("13900000000", "你好", true));
        Assert.Equal(("13900000000", "你好", true), control.Sent[1]);
    }

    [Fact]
    public void Z3_SmsReportCarriesTheControlsFields()
    {
        var modem = Attached(out var control);
        object sender = null;
        __CdmaModem_smsReportEvent report = null;
        modem.smsReport += (s, e) => { sender = s; report = e; };
        // newDate must run before sendMsg, because the control reports Date as both stime and
        // rtime. Skipping it would leave both as "".
        modem.newDate("2026-12-13 10:00");
        modem.conModem("COM3", 9600);
        modem.sendMsg("13800000000", "hi", false);
        Assert.Same(modem, sender);
        // The expected values are the first index, the phone number passed in, and the Date set
        // above, used twice.
        Assert.Equal(new[] { "1", "13800000000", "2026-12-13 10:00", "2026-12-13 10:00" }, new[] { report.index, report.phone, report.stime, report.rtime });
    }

    [Fact]
    public void Z4_IncomingSmsRaisesRecvMsg()
    {
        var modem = Attached(out var control);
        object sender = null;
        __CdmaModem_recvMsgEvent msg = null;
        modem.recvMsg += (s, e) => { sender = s; msg = e; };
        // The Sink is called directly because no control method raises recvMsg. The sender must
        // still be the wrapper itself.
        control.Sink.recvMsg("13800000000", "2026-12-13 10:00", "hi");
        Assert.Same(modem, sender);
        Assert.Equal(new[] { "13800000000", "2026-12-13 10:00", "hi" }, new[] { msg.phoneNO, msg.recvTime, msg.msgContent });
    }

    [Fact]
    public void Z5_IncomingCallRaisesInCall()
    {
        var modem = Attached(out var control);
        object sender = null;
        string phone = null;
        modem.inCall += (s, e) => { sender = s; phone = e.phoneNO; };
        // As with recvMsg, inCall is driven on the Sink, and the handler sees the wrapper as
        // sender.
        control.Sink.inCall("13800000000");
        Assert.Same(modem, sender);
        Assert.Equal("13800000000", phone);
    }

    [Fact]
    public void Z6_NewDateSetsTheModemsDate()
    {
        var modem = Attached(out var control);
        // newDate passes its string through to the control's Date field unchanged.
        modem.newDate("2026-12-13 10:00");
        Assert.Equal("2026-12-13 10:00", control.Date);
    }

    [Fact]
    public void Z7_AboutAndVersion()
    {
        var modem = Attached(out var control);
        // about only increments the control's counter, and version is compared with the control's
        // own answer rather than a fixed text.
        modem.about();
        Assert.Equal(1, control.AboutCount);
        Assert.Equal(control.version(), modem.version());
    }
}
