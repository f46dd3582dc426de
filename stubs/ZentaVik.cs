// Stand-in for the ZentaVik.CdmaModem ActiveX control: its interop types, which tlbimp makes from the
// control's type library, with only the members that AxZentaVik calls, and the control itself.
namespace ZentaVik
{
    using System.Collections.Generic;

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

    /// <summary>
    /// Stand-in for the ZentaVik.CdmaModem control (CLSID 4649aad3-39c7-45eb-a1b1-58cc3c9d08a9) and the
    /// modem behind it: keeps its state in memory and raises its events on Sink.
    /// </summary>
    public class CdmaModemClass : _CdmaModem
    {
        public __CdmaModem Sink;
        public string Port;
        public string Date = "";
        public readonly List<(string num, string str, bool isChinese)> Sent = new List<(string num, string str, bool isChinese)>();
        public int AboutCount;

        public void newDate(string s)
        {
            Date = s;
        }

        public bool conModem(string commName, int commrate)
        {
            if (string.IsNullOrEmpty(commName))
            {
                return false;
            }
            Port = commName;
            return true;
        }

        public bool testModem()
        {
            return Port != null;
        }

        /// <summary>
        /// Answers the message's number among those kept, and reports its delivery at the modem's date.
        /// </summary>
        public string sendMsg(string num, string str, bool isChinese)
        {
            if (Port == null)
            {
                return "";
            }
            Sent.Add((num, str, isChinese));
            string index = Sent.Count.ToString();
            if (Sink != null)
            {
                Sink.smsReport(index, num, Date, Date);
            }
            return index;
        }

        public void disconModem()
        {
            Port = null;
        }

        public void about()
        {
            AboutCount++;
        }

        public string version()
        {
            return "ZentaVik CdmaModem stand-in 1.0";
        }
    }
}
