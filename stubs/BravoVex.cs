// Stand-in for the vendor's interop types of the BravoVex.Modem ActiveX control, which tlbimp
// makes from its type library: only the members that AxBravoVex calls.
namespace BravoVex
{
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
}
