// Stand-in for the ActiveX host of Windows Forms (System.Windows.Forms.AxHost). Mono's AxHost cannot
// host a control: it throws in CreateHandle and never calls AttachInterfaces or CreateSink. This class
// is declared in the wrapper's own namespace so that AxSmsControl binds to it unchanged where no COM
// exists. It creates the stubs class that carries the control's CLSID and connects its events.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxTorsaVan
{
	public class AxHost : Control, ISupportInitialize
	{
		private readonly Guid clsid;
		private object ocx;

		public AxHost(string clsid)
		{
			this.clsid = new Guid(clsid);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Windows.Forms.AxHost.State OcxState { get; set; }

		public void BeginInit()
		{
		}

		// As the real host does once it has created the control.
		public void EndInit()
		{
			this.AttachInterfaces();
			this.CreateSink();
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		public object GetOcx()
		{
			if(this.ocx == null)
			{
				foreach(Type type in typeof(AxHost).Assembly.GetTypes())
				{
					if(type.IsClass && type.IsDefined(typeof(GuidAttribute), false) && type.GUID == this.clsid)
						this.ocx = Activator.CreateInstance(type);
				}
			}
			return this.ocx;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				this.DetachSink();
			base.Dispose(disposing);
		}

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet,
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base("The ActiveX control is not created: " + kind + " of " + name + " failed.")
			{
			}
		}

		[AttributeUsage(AttributeTargets.Class)]
		public sealed class ClsidAttribute : Attribute
		{
			public ClsidAttribute(string clsid)
			{
			}
		}

		public class ConnectionPointCookie
		{
			private UCOMIConnectionPoint connectionPoint;
			private int cookie;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				Guid iid = eventInterface.GUID;
				((UCOMIConnectionPointContainer)source).FindConnectionPoint(ref iid, out this.connectionPoint);
				this.connectionPoint.Advise(sink, out this.cookie);
			}

			public void Disconnect()
			{
				if(this.connectionPoint != null)
				{
					this.connectionPoint.Unadvise(this.cookie);
					this.connectionPoint = null;
				}
			}
		}
	}
}
