/*
 * Hosts a COM modem control on a Windows Forms surface so forms can call its methods and handle
 * its events. Calls from the form go through AxEM200Modem, whose methods forward to the ocx
 * interface that AttachInterfaces gets from AxHost. Callbacks take the reverse path. CreateSink
 * registers an AxEM200ModemEventMulticaster on the control's connection point. The COM server then
 * calls the multicaster's methods, and each one wraps its strings in an event object and raises
 * the matching .NET event on the parent. DetachSink ends that registration through the saved
 * cookie.
 */
namespace AxJaldaVia
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DefaultEvent makes the designer wire up inCall when the control is double-clicked. AxHost
    /// creates the COM object from the class id, and the constructor passes that same id again.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEvent("inCall")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{65d5d51a-15e0-41b3-9335-5431f2a53a17}")]
    public class AxEM200Modem : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed method interface of the hosted COM object. It is null until AttachInterfaces
        /// succeeds, and every wrapper method checks it before calling through.
        /// </summary>
        private JaldaVia._EM200Modem ocx;
        
        private AxEM200ModemEventMulticaster eventMulticaster;

        /// <summary>
        /// Returned when the sink is registered. DetachSink needs it to unregister the multicaster.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxEM200Modem() : 
                base("65d5d51a-15e0-41b3-9335-5431f2a53a17")
        {
        }
        
        /// <summary>
        /// Handlers receive the AxEM200Modem itself as sender, not the multicaster.
        /// </summary>
        public event __EM200Modem_inCallEventHandler inCall;

        public event __EM200Modem_recvMsgEventHandler recvMsg;

        public event __EM200Modem_smsReportEventHandler smsReport;

        /// <summary>
        /// Both strings pass to the control unchanged, and the boolean result is returned exactly
        /// as the COM call gives it.
        /// </summary>
        public virtual bool conModem(string commName, string commrate)
        {
            // Throws instead of calling through while the COM object is not created or its
            // interface could not be obtained. The same guard opens each wrapper below.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("conModem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.conModem(commName, commrate);
            return retVal;
        }
        
        public virtual bool testModem()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("testModem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.testModem();
            return retVal;
        }

        public virtual void readMsg(string mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("readMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.readMsg(mode);
        }
        
        /// <summary>
        /// The string result comes straight from the control, with no checks or conversion here.
        /// </summary>
        public virtual string sendMsg(string phoneNumber, string smsContent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sendMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.sendMsg(phoneNumber, smsContent);
            return retVal;
        }
        
        public virtual void disconModem()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("disconModem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.disconModem();
        }

        public virtual void about()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("about", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.about();
        }
        
        public virtual string version()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("version", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.version();
            return retVal;
        }
        
        public virtual void zyx(string one, string two)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("zyx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.zyx(one, two);
        }
        
        /// <summary>
        /// Needs ocx already set by AttachInterfaces, because the cookie attaches to that object's
        /// __EM200Modem event source. If anything here throws, the exception is caught and no
        /// events reach the .NET handlers.
        /// </summary>
        protected override void CreateSink()
        {
            try {
                #pragma warning disable 0618
                this.eventMulticaster = new AxEM200ModemEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(JaldaVia.__EM200Modem));
                #pragma warning restore 0618
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// After this call the COM server no longer calls the multicaster. Any exception is caught
        /// so that AxHost teardown continues.
        /// </summary>
        protected override void DetachSink()
        {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try {
                // The cast exposes the control's methods. If it throws, ocx stays null and each
                // wrapper method then raises InvalidActiveXStateException.
                this.ocx = ((JaldaVia._EM200Modem)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        internal void RaiseOninCall(object sender, __EM200Modem_inCallEvent e)
        {
            // Skips the raise when no handler is attached, which avoids a NullReferenceException
            // on an empty event.
            if ((this.inCall != null))
            {
                this.inCall(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOninCall, for received messages.
        /// </summary>
        internal void RaiseOnrecvMsg(object sender, __EM200Modem_recvMsgEvent e)
        {
            if ((this.recvMsg != null))
            {
                this.recvMsg(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for report callbacks. Fields reach handlers exactly as the control sent
        /// them.
        /// </summary>
        internal void RaiseOnsmsReport(object sender, __EM200Modem_smsReportEvent e)
        {
            if ((this.smsReport != null))
            {
                this.smsReport(sender, e);
            }
        }
    }
      
    /// <summary>
    ///Represents the method that will handle the inCall event of an AxEM200Modem.
    ///</summary>
    public delegate void __EM200Modem_inCallEventHandler(object sender, __EM200Modem_inCallEvent e);

    /// <summary>
    ///Represents the method that will handle the recvMsg event of a AxEM200Modem.
    ///</summary>
    public delegate void __EM200Modem_recvMsgEventHandler(object sender, __EM200Modem_recvMsgEvent e);

    /// <summary>
    ///Represents the method that will handle the smsReport event of a AxEM200Modem.
    ///</summary>
    public delegate void __EM200Modem_smsReportEventHandler(object sender, __EM200Modem_smsReportEvent e);
    
    /// <summary>
    ///Provides data for the inCall event.
    ///</summary>
    public class __EM200Modem_inCallEvent
    {

        /// <summary>
        /// Stored exactly as the control passed it. No parsing or validation takes place.
        /// </summary>
        public string phoneNO;

        public __EM200Modem_inCallEvent(string phoneNO)
        {
            this.phoneNO = phoneNO;
        }

    }

    /// <summary>
    ///Provides data for the recvMsg event.
    ///</summary>
    public class __EM200Modem_recvMsgEvent
    {

        public string phoneNO;
        
        public string recvTime;
        
        public string msgContent;
        
        /// <summary>
        /// All three strings are kept as given, so any time format is whatever the control
        /// supplies.
        /// </summary>
        public __EM200Modem_recvMsgEvent(string phoneNO, string recvTime, string msgContent)
        {
            this.phoneNO = phoneNO;
            this.recvTime = recvTime;
            this.msgContent = msgContent;
        }
    }
    
    /// <summary>
    ///Provides data for the smsReport event.
    ///</summary>
    public class __EM200Modem_smsReportEvent
    {

        public string index;

        public string phone;

        public string stime;

        public string rtime;

        /// <summary>
        /// All four values stay strings, including index, so handlers must convert them themselves.
        /// </summary>
        public __EM200Modem_smsReportEvent(string index, string phone, string stime, string rtime)
        {
            this.index = index;
            this.phone = phone;
            this.stime = stime;
            this.rtime = rtime;
        }
    }

    /// <summary>
    ///This class contains methods to consume and raise events.This class is used when 
    ///the COM server supports Connection Point protocol for exposing events.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxEM200ModemEventMulticaster : JaldaVia.__EM200Modem
    {
        
        /// <summary>
        /// The control that owns this sink. Every callback raises its .NET event through this
        /// reference.
        /// </summary>
        private AxEM200Modem parent;
        
        public AxEM200ModemEventMulticaster(AxEM200Modem parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Called by the COM server through the __EM200Modem source interface. It builds the event
        /// object and passes the parent as sender.
        /// </summary>
        public virtual void inCall(string phoneNO)
        {
            __EM200Modem_inCallEvent e = new __EM200Modem_inCallEvent(phoneNO);
            parent.RaiseOninCall(parent, e);
        }

        /// <summary>
        /// The three callback strings move into one event object before the parent raises recvMsg.
        /// </summary>
        public virtual void recvMsg(string phoneNO, string recvTime, string msgContent)
        {
            __EM200Modem_recvMsgEvent e = new __EM200Modem_recvMsgEvent(phoneNO, recvTime, msgContent);
            parent.RaiseOnrecvMsg(parent, e);
        }

        /// <summary>
        /// The four callback strings move into one event object before the parent raises smsReport.
        /// </summary>
        public virtual void smsReport(string index, string phone, string stime, string rtime)
        {
            __EM200Modem_smsReportEvent e = new __EM200Modem_smsReportEvent(index, phone, stime, rtime);
            parent.RaiseOnsmsReport(parent, e);
        }
    }
}
