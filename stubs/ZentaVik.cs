// Stand-in for the vendor's interop types of the ZentaVik.CdmaModem ActiveX control, which tlbimp
// makes from its type library: only the members that AxZentaVik calls.
namespace ZentaVik
{
    /// <summary>
    /// The control's own interface, called by AxCdmaModem.
    /// </summary>
    public interface _CdmaModem
    {
        void newDate(string s);
        bool conModem(string commName, int commrate);
        bool testModem();
        string sendMsg(string num, string str, bool isChinese);
        void disconModem();
        void about();
        string version();
    }

    /// <summary>
    /// The control's event interface, implemented by AxCdmaModemEventMulticaster.
    /// </summary>
    public interface __CdmaModem
    {
        void inCall(string phoneNO);
        void recvMsg(string phoneNO, string recvTime, string msgContent);
        void smsReport(string index, string phone, string stime, string rtime);
    }
}
