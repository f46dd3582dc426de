// Stand-in for the JaldaVia.EM200Modem ActiveX control: its interop types, which tlbimp makes from the
// control's type library, with only the members that AxJaldaVia calls, and the control itself.
namespace JaldaVia
{
    using System;
    using System.Collections.Generic;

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

    /// <summary>
    /// Stand-in for the JaldaVia.EM200Modem control (CLSID 65d5d51a-15e0-41b3-9335-5431f2a53a17) and the
    /// modem behind it: keeps its state in memory and raises its events on Sink.
    /// </summary>
    public class EM200ModemClass : _EM200Modem
    {
        public __EM200Modem Sink;
        public string Port;
        public readonly List<(string phoneNumber, string smsContent)> Sent = new List<(string phoneNumber, string smsContent)>();
        /// <summary>
        /// The messages stored on the modem, which readMsg hands to Sink; the caller fills it.
        /// </summary>
        public readonly List<(string phoneNO, string recvTime, string msgContent)> Inbox = new List<(string phoneNO, string recvTime, string msgContent)>();
        public string ZyxOne;
        public string ZyxTwo;
        public int AboutCount;

        public bool conModem(string commName, string commrate)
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

        public void readMsg(string mode)
        {
            foreach (var msg in Inbox)
            {
                Sink?.recvMsg(msg.phoneNO, msg.recvTime, msg.msgContent);
            }
        }

        /// <summary>
        /// Answers the message's number among those kept, and reports its delivery at the present time.
        /// </summary>
        public string sendMsg(string phoneNumber, string smsContent)
        {
            if (Port == null)
            {
                return "";
            }
            Sent.Add((phoneNumber, smsContent));
            string index = Sent.Count.ToString();
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (Sink != null)
            {
                Sink.smsReport(index, phoneNumber, now, now);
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
            return "JaldaVia EM200Modem stand-in 1.0";
        }

        public void zyx(string one, string two)
        {
            ZyxOne = one;
            ZyxTwo = two;
        }
    }
}
