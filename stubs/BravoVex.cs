// Stand-in for the BravoVex.Modem ActiveX control: its interop types, which tlbimp makes from the
// control's type library, with only the members that AxBravoVex calls, and the control itself.
namespace BravoVex
{
	using System.Collections.Generic;

	/// <summary>
	/// The control's own interface, called by AxModem.
	/// </summary>
	public interface _Modem
	{
		void About();
		bool ConModem(string commName, short commrate);
		string getCenterNO();
		bool isConModem();
		bool sendMsg(string num, string str);
		void DisconModem();
		void readMsg(short index);
		string version();
	}

	/// <summary>
	/// The control's event interface, implemented by AxModemEventMulticaster.
	/// </summary>
	public interface __Modem
	{
		void recvMsg(string phoneNO, string recvTime, string msgContent);
	}

	/// <summary>
	/// Stand-in for the BravoVex.Modem control (CLSID 2c0ff6ae-3823-471b-a06e-d7d62fa31b5e) and the modem
	/// behind it: keeps its state in memory and raises its events on Sink.
	/// </summary>
	public class ModemClass : _Modem
	{
		public __Modem Sink;
		public string Port;
		public string CenterNO = "";
		public readonly List<(string num, string str)> Sent = new List<(string num, string str)>();
		/// <summary>
		/// The messages stored on the modem, which readMsg hands to Sink by index from 1; the caller fills it.
		/// </summary>
		public readonly List<(string phoneNO, string recvTime, string msgContent)> Inbox = new List<(string phoneNO, string recvTime, string msgContent)>();
		public int AboutCount;

		public void About()
		{
			AboutCount++;
		}

		public bool ConModem(string commName, short commrate)
		{
			if (string.IsNullOrEmpty(commName))
			{
				return false;
			}
			Port = commName;
			return true;
		}

		public string getCenterNO()
		{
			return Port == null ? "" : CenterNO;
		}

		public bool isConModem()
		{
			return Port != null;
		}

		public bool sendMsg(string num, string str)
		{
			if (Port == null)
			{
				return false;
			}
			Sent.Add((num, str));
			return true;
		}

		public void DisconModem()
		{
			Port = null;
		}

		public void readMsg(short index)
		{
			if (index >= 1 && index <= Inbox.Count && Sink != null)
			{
				var msg = Inbox[index - 1];
				Sink.recvMsg(msg.phoneNO, msg.recvTime, msg.msgContent);
			}
		}

		public string version()
		{
			return "BravoVex Modem stand-in 1.0";
		}
	}
}
