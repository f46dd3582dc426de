using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxJaldaVia;
using Xunit;

public class AxJaldaViaTests
{
    [Fact]
    public void G_EveryMethodWithNoControlThrowsNamingIt()
    {
        var modem = new AxEM200Modem();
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
        var events = new AxEM200ModemEventMulticaster(new AxEM200Modem());
        events.inCall("13800000000");
        events.recvMsg("13800000000", "2026-12-13 10:00", "hi");
        events.smsReport("1", "13800000000", "2026-12-13 10:00", "2026-12-13 10:01");
    }
}
