using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxZentaVik;
using Xunit;

public class AxZentaVikTests
{
    [Fact]
    public void G_EveryMethodWithNoControlThrowsNamingIt()
    {
        var modem = new AxCdmaModem();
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
        var events = new AxCdmaModemEventMulticaster(new AxCdmaModem());
        events.inCall("13800000000");
        events.recvMsg("13800000000", "2026-12-13 10:00", "hi");
        events.smsReport("1", "13800000000", "2026-12-13 10:00", "2026-12-13 10:01");
    }
}
