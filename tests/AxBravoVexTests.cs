using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxBravoVex;
using Xunit;

public class AxBravoVexTests
{
	[Fact]
	public void G_EveryMethodWithNoControlThrowsNamingIt()
	{
		var modem = new AxModem();
		var calls = new Dictionary<string, Action>
		{
			{ "About", () => modem.About() },
			{ "ConModem", () => modem.ConModem("COM3", 9600) },
			{ "getCenterNO", () => modem.getCenterNO() },
			{ "isConModem", () => modem.isConModem() },
			{ "sendMsg", () => modem.sendMsg("13800000000", "hi") },
			{ "DisconModem", () => modem.DisconModem() },
			{ "readMsg", () => modem.readMsg(1) },
			{ "version", () => modem.version() },
		};
		foreach (var call in calls)
			Assert.Contains("Invoke:" + call.Key, Assert.Throws<AxHost.InvalidActiveXStateException>(call.Value).ToString());
	}

	[Fact]
	public void G_CallbackWithNoHandlerIsDropped()
	{
		new AxModemEventMulticaster(new AxModem()).recvMsg("13800000000", "2026-12-13 10:00", "hi");
	}
}
