/*
 * Hosts a COM ActiveX control in Windows Forms and relays its calls and events. AxCdmaModem
 * derives from AxHost and creates the control from its class id. AttachInterfaces stores the
 * control's typed interface, and every public method forwards to that interface, throwing
 * InvalidActiveXStateException while none is held. CreateSink connects an
 * AxCdmaModemEventMulticaster to the control's __CdmaModem event interface, so it needs ocx
 * already set by AttachInterfaces. The multicaster wraps each callback's arguments in an event
 * object and hands it to the parent's Raise methods, which fire the matching .NET event with the
 * wrapper as sender.
 */
namespace AxZentaVik
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Wrapper class for the ActiveX control type ZentaVik.CdmaModem
    /// </summary>
    [ClsidAttribute("{4649aad3-39c7-45eb-a1b1-58cc3c9d08a9}")]
    [DefaultEvent("inCall")]
    [DesignTimeVisible(true)]
    public class AxCdmaModem : AxHost
    {
        /// <summary>
        /// Typed interface to the hosted control, assigned only in AttachInterfaces; it stays null
        /// before then or if the cast fails, and each forwarding method checks it.
        /// </summary>
        private ZentaVik._CdmaModem ocx;
        /// <summary>
        /// Sink for the control's callbacks, created in CreateSink and holding a reference back to
        /// this wrapper.
        /// </summary>
        private AxCdmaModemEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the event connection; DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the same class id as the ClsidAttribute to AxHost, which creates the underlying
        /// control from it.
        /// </summary>
        public AxCdmaModem()
            : 
                base("4649aad3-39c7-45eb-a1b1-58cc3c9d08a9")
        {
        }
        
        /// <summary>
        /// Fired through RaiseOninCall with this wrapper as sender, not the sink object.
        /// </summary>
        public event __CdmaModem_inCallEventHandler inCall;
        public event __CdmaModem_recvMsgEventHandler recvMsg;
        public event __CdmaModem_smsReportEventHandler smsReport;
        /// <summary>
        /// Passes s to the control unchanged; this wrapper does no formatting or validation.
        /// </summary>
        public virtual void newDate(string s)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("newDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.newDate(s);
        }
        
        /// <summary>
        /// No checking of the port name or rate happens here; the result is exactly the bool the
        /// control returns.
        /// </summary>
        public virtual bool conModem(string commName, int commrate)
        {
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
        
        /// <summary>
        /// Returns the control's string result unchanged; its meaning is defined by the control.
        /// </summary>
        public virtual string sendMsg(string num, string str, bool isChinese)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sendMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.sendMsg(num, str, isChinese);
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
        
        /// <summary>
        /// Builds the sink and connects it to ocx; if this fails, for example because ocx is still
        /// null, the exception is discarded and none of the three events will fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxCdmaModemEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ZentaVik.__CdmaModem));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// If CreateSink failed, cookie is null and the resulting exception is discarded here as
        /// well.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// GetOcx returns the control's COM object; if the cast fails ocx remains null, so every
        /// public method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((ZentaVik._CdmaModem)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Internal so the multicaster can call it; the null check skips the call when no handler
        /// is subscribed.
        /// </summary>
        internal void RaiseOninCall(object sender, AxZentaVik.__CdmaModem_inCallEvent e)
        {
            if ((this.inCall != null))
            {
                this.inCall(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOninCall for the recvMsg event.
        /// </summary>
        internal void RaiseOnrecvMsg(object sender, AxZentaVik.__CdmaModem_recvMsgEvent e)
        {
            if ((this.recvMsg != null))
            {
                this.recvMsg(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOninCall for the smsReport event.
        /// </summary>
        internal void RaiseOnsmsReport(object sender, AxZentaVik.__CdmaModem_smsReportEvent e)
        {
            if ((this.smsReport != null))
            {
                this.smsReport(sender, e);
            }
        }
    }

    /// <summary>
    /// Carries the number string the control passes with its inCall callback.
    /// </summary>
    public class __CdmaModem_inCallEvent
    {
        public string phoneNO;
        
        public __CdmaModem_inCallEvent(string phoneNO)
        {
            this.phoneNO = phoneNO;
        }
    }
    
    /// <summary>
    /// All three fields are passed through as strings without parsing, so the format of recvTime is
    /// whatever the control supplies.
    /// </summary>
    public class __CdmaModem_recvMsgEvent
    {
        public string phoneNO;
        
        public string recvTime;
        
        public string msgContent;
        
        public __CdmaModem_recvMsgEvent(string phoneNO, 
                string recvTime, 
                string msgContent)
        {
            this.phoneNO = phoneNO;
            this.recvTime = recvTime;
            this.msgContent = msgContent;
        }
    }
    
    /// <summary>
    /// Holds the four strings from the smsReport callback, stored in the same order as that
    /// method's parameters.
    /// </summary>
    public class __CdmaModem_smsReportEvent
    {
        public string index;
        
        public string phone;
        
        public string stime;
        
        public string rtime;
        
        public __CdmaModem_smsReportEvent(string index, 
                string phone, 
                string stime, 
                string rtime)
        {
            this.index = index;
            this.phone = phone;
            this.stime = stime;
            this.rtime = rtime;
        }
    }

    /// <summary>
    ///Event multicaster type
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCdmaModemEventMulticaster : ZentaVik.__CdmaModem
    {
        /// <summary>
        /// The wrapper whose events are raised; set once in the constructor and never replaced.
        /// </summary>
        private AxCdmaModem parent;
        
        public AxCdmaModemEventMulticaster(AxCdmaModem parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Invoked through the __CdmaModem event interface; wraps the number and passes the parent,
        /// not this sink, as sender.
        /// </summary>
        public virtual void inCall(string phoneNO)
        {
            AxZentaVik.__CdmaModem_inCallEvent e = new AxZentaVik.__CdmaModem_inCallEvent(phoneNO);
            this.parent.RaiseOninCall(this.parent, e);
        }
        
        /// <summary>
        /// Copies the three callback strings into one event object and passes it to the parent.
        /// </summary>
        public virtual void recvMsg(string phoneNO, string recvTime, string msgContent)
        {
            AxZentaVik.__CdmaModem_recvMsgEvent e = new AxZentaVik.__CdmaModem_recvMsgEvent(phoneNO, recvTime, msgContent);
            this.parent.RaiseOnrecvMsg(this.parent, e);
        }
        
        /// <summary>
        /// Copies the four callback strings into one event object and passes it to the parent.
        /// </summary>
        public virtual void smsReport(string index, string phone, string stime, string rtime)
        {
            AxZentaVik.__CdmaModem_smsReportEvent e = new AxZentaVik.__CdmaModem_smsReportEvent(index, phone, stime, rtime);
            this.parent.RaiseOnsmsReport(this.parent, e);
        }
    }

    /// <summary>
    /// Delegate declaration
    /// </summary>   
    public delegate void __CdmaModem_inCallEventHandler(object sender, __CdmaModem_inCallEvent e);
    
    /// <summary>
    /// Delegate declaration
    /// </summary>   
    public delegate void __CdmaModem_recvMsgEventHandler(object sender, __CdmaModem_recvMsgEvent e);
    
    /// <summary>
    /// Delegate declaration
    /// </summary>   
    public delegate void __CdmaModem_smsReportEventHandler(object sender, __CdmaModem_smsReportEvent e);
}
