/*
 * Tests the AxModem wrapper in two ways: bare, with no control, and through Attached, which wires
 * in a ModemClass and routes its callbacks back as wrapper events. Each test builds its own
 * wrapper and control, so Sent, Inbox and AboutCount start empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxBravoVex;
using BravoVex;
using Stubs;
using Xunit;

public class AxBravoVexTests
{
	[Fact]
	public void G_EveryMethodWithNoControlThrowsNamingIt()
	{
		var modem = new AxModem();
		// The keys are the method names that must appear in each exception's text. Because a
		// dictionary cannot hold a key twice, each method is checked once.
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
		// Assert.Throws returns the caught exception, and its full ToString text must contain
		// "Invoke:" followed by the method name.
		foreach (var call in calls)
			Assert.Contains("Invoke:" + call.Key, Assert.Throws<AxHost.InvalidActiveXStateException>(call.Value).ToString());
	}

	[Fact]
	public void G_CallbackWithNoHandlerIsDropped()
	{
		// No handler is subscribed, so this passes only if the callback returns without throwing.
		new AxModemEventMulticaster(new AxModem()).recvMsg("13800000000", "2026-12-13 10:00", "hi");
	}

	static AxModem Attached(out ModemClass control)
	{
		var modem = new AxModem();
		control = new ModemClass();
		ActiveX.Attach(modem, control);
		// Without this Sink, the control's readMsg finds Sink null and raises nothing.
		control.Sink = new AxModemEventMulticaster(modem);
		return modem;
	}

	[Fact]
	public void B1_ConnectCheckAndDisconnect()
	{
		var modem = Attached(out var control);
		// The control rejects an empty port name and leaves Port null, so isConModem stays false.
		Assert.False(modem.ConModem("", 9600));
		Assert.False(modem.isConModem());
		Assert.True(modem.ConModem("COM5", 9600));
		Assert.Equal("COM5", control.Port);
		Assert.True(modem.isConModem());
		modem.DisconModem();
		Assert.False(modem.isConModem());
	}

	[Fact]
	public void B2_SendMsgAnswersTheControlsFlag()
	{
		var modem = Attached(out var control);
		// Before connecting, the control answers false and records nothing, so Sent ends up
		// holding only the later message.
		Assert.False(modem.sendMsg("13800000000", "hi"));
		modem.ConModem("COM5", 9600);
		Assert.True(modem.sendMsg("13800000000", "hi"));
		Assert.Equal(new[] { ("13800000000", "hi") }, control.Sent);
	}

	[Fact]
	public void B3_ReadMsgRaisesRecvMsgForTheMessageAtThatIndex()
	{
		var modem = Attached(out var control);
		control.Inbox.Add(("13800000000", "2026-12-13 10:00", "one"));
		control.Inbox.Add(("13900000000", "2026-12-13 10:05", "two"));
		var read = new List<string>();
		modem.recvMsg += (s, e) => { Assert.Same(modem, s); read.Add(e.phoneNO + " " + e.recvTime + " " + e.msgContent); };
		// Indexes count from 1, so 2 picks Inbox[1] ("two"). Indexes 0 and 3 fall outside 1 to
		// Count (here 2) and are ignored without an error.
		modem.readMsg(2);
		modem.readMsg(0);
		modem.readMsg(3);
		Assert.Equal(new[] { "13900000000 2026-12-13 10:05 two" }, read);
	}

	[Fact]
	public void B4_IncomingSmsReachesOnlyTheHandlersStillAttached()
	{
		var modem = Attached(out var control);
		var raised = new List<string>();
		// The handler is kept in a variable so that -= removes the same delegate instance that +=
		// added.
		__Modem_recvMsgEventHandler removed = (s, e) => raised.Add("removed");
		modem.recvMsg += removed;
		modem.recvMsg += (s, e) => { Assert.Same(modem, s); raised.Add(e.phoneNO + " " + e.recvTime + " " + e.msgContent); };
		modem.recvMsg -= removed;
		control.Sink.recvMsg("13800000000", "2026-12-13 10:00", "hi");
		Assert.Equal(new[] { "13800000000 2026-12-13 10:00 hi" }, raised);
	}

	[Fact]
	public void B5_GetCenterNOWhileConnected()
	{
		var modem = Attached(out var control);
		control.CenterNO = "+8613800100500";
		// getCenterNO answers "" while Port is null, even though CenterNO is already set.
		Assert.Equal("", modem.getCenterNO());
		modem.ConModem("COM5", 9600);
		Assert.Equal("+8613800100500", modem.getCenterNO());
	}

	[Fact]
	public void B6_AboutAndVersion()
	{
		var modem = Attached(out var control);
		modem.About();
		Assert.Equal(1, control.AboutCount);
		Assert.Equal(control.version(), modem.version());
	}
}
