/*
 * Hosts a COM ActiveX control, identified by its CLSID, as a Windows Forms control. AxHost calls
 * AttachInterfaces to cast the created object into ocx, and each public method forwards to ocx,
 * throwing InvalidActiveXStateException while it is still null. CreateSink registers an
 * AxModemEventMulticaster with the control's connection point. That sink turns each incoming
 * recvMsg callback into a __Modem_recvMsgEvent and raises it through RaiseOnrecvMsg on the
 * AxModem.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace AxBravoVex
{
	[System.ComponentModel.DesignTimeVisible(true)]
	[System.Windows.Forms.AxHost.ClsidAttribute("{2c0ff6ae-3823-471b-a06e-d7d62fa31b5e}")]
	[System.ComponentModel.DefaultEvent("recvMsg")]
	public class AxModem : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Stays null until AttachInterfaces succeeds, which is why every forwarding method checks
		/// it first.
		/// </summary>
		private BravoVex._Modem ocx;
		private AxModemEventMulticaster eventMulticaster;
		/// <summary>
		/// Connection-point link made in CreateSink and released through Disconnect in DetachSink.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Invocation list maintained by the recvMsg accessors; it is null while nobody is
		/// subscribed.
		/// </summary>
		private __Modem_recvMsgEventHandler recvMsgHandler;


		public AxModem() : base("2c0ff6ae-3823-471b-a06e-d7d62fa31b5e")
		{
		}


		public event __Modem_recvMsgEventHandler recvMsg
		{
			// Synchronized locks the instance, so concurrent add and remove calls cannot overwrite
			// each other's read-combine-write of the delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.recvMsgHandler = (__Modem_recvMsgEventHandler)System.Delegate.Combine(this.recvMsgHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.recvMsgHandler = (__Modem_recvMsgEventHandler)System.Delegate.Remove(this.recvMsgHandler, value);
			}
		}
		

		public virtual void About()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("About", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.About();
		}
		
		public virtual bool ConModem(string commName, short commrate)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ConModem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool returnValue = ocx.ConModem(commName, commrate);
			return returnValue;
		}
		
		public virtual string getCenterNO()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("getCenterNO", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string returnValue = ocx.getCenterNO();
			return returnValue;
		}

		public virtual bool isConModem()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("isConModem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool returnValue = ocx.isConModem();
			return returnValue;
		}
		
		public virtual bool sendMsg(string num, string str)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("sendMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool returnValue = ocx.sendMsg(num, str);
			return returnValue;
		}
		
		public virtual void DisconModem()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("DisconModem", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DisconModem();
		}
		
		public virtual void readMsg(short index)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("readMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.readMsg(index);
		}
		
		public virtual string version()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("version", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string returnValue = ocx.version();
			return returnValue;
		}
		
		protected override void CreateSink()
		{
			// Create the Event Binding
			try
			{
				eventMulticaster = new AxModemEventMulticaster(this);
				// Connects the sink for the __Modem event interface; if this throws, the exception
				// is ignored and no recvMsg events arrive.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(BravoVex.__Modem));
			}
			catch (Exception)
			{
			}
		}

		
		protected override void DetachSink()
		{
			// Detach the Event Binding
			try
			{
				// If CreateSink failed, cookie is null, and the resulting exception is caught
				// here.
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		
		protected override void AttachInterfaces()
		{
			// Attach all the Interfaces
			try
			{
				// A failed cast is caught, leaving ocx null so later method calls throw
				// InvalidActiveXStateException.
				ocx = (BravoVex._Modem)GetOcx();
			}
			catch (Exception)
			{
			}
		}
		
		internal void RaiseOnrecvMsg(object sender, __Modem_recvMsgEvent e)
		{
			// The handler is null when there are no subscribers, so the event is then dropped.
			if (recvMsgHandler != null)
			recvMsgHandler(sender, e);
		}
 
	}
	
	/// <summary>
	/// Carries the three strings the COM control passes to its recvMsg callback.
	/// </summary>
	public class __Modem_recvMsgEvent
	{
		
		public string phoneNO;
		public string recvTime;
		public string msgContent;
		
		public __Modem_recvMsgEvent(string phoneNO, string recvTime, string msgContent)
		{
			this.phoneNO = phoneNO;
			this.recvTime = recvTime;
			this.msgContent = msgContent;
		}
	}
	
	public delegate void __Modem_recvMsgEventHandler(object sender, __Modem_recvMsgEvent e);

	/// <summary>
	/// With ClassInterfaceType.None, COM sees only the implemented __Modem interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxModemEventMulticaster : BravoVex.__Modem
	{
		AxModem parent;

		public AxModemEventMulticaster(AxModem parent)
		{
			this.parent = parent;
		}

		public virtual void recvMsg(string phoneNO, string recvTime, string msgContent)
		{
			__Modem_recvMsgEvent e = new __Modem_recvMsgEvent(phoneNO, recvTime, msgContent);
			// The AxModem is passed as sender, so subscribers see the hosted control rather than
			// this sink.
			parent.RaiseOnrecvMsg(parent, e);
		}
	}
}
