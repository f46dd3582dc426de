// Stand-in for the vendor's interop types of the JaldaVia.EM200Modem ActiveX control, which tlbimp
// makes from its type library: only the members that AxJaldaVia calls.
namespace JaldaVia
{
    /// <summary>
    /// The control's own interface, called by AxEM200Modem.
    /// </summary>
    public interface _EM200Modem
    {
        bool conModem(string commName, string commrate);
        bool testModem();
        void readMsg(string mode);
        string sendMsg(string phoneNumber, string smsContent);
        void disconModem();
        void about();
        string version();
        void zyx(string one, string two);
    }

    /// <summary>
    /// The control's event interface, implemented by AxEM200ModemEventMulticaster.
    /// </summary>
    public interface __EM200Modem
    {
        void inCall(string phoneNO);
        void recvMsg(string phoneNO, string recvTime, string msgContent);
        void smsReport(string index, string phone, string stime, string rtime);
    }
}
