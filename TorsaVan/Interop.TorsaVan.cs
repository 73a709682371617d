/*
 * Connects .NET event handlers to the COM SMS control's outgoing events, and gives the numeric
 * codes exchanged with that control. Each add_ method on __SmsControl_EventProvider first finds
 * the connection point on the container given to the constructor, if it has not done so yet. It
 * then makes a new __SmsControl_SinkHelper holding that one delegate, advises it and keeps it,
 * with its cookie, in a shared list. The matching remove_ method finds the helper by delegate
 * equality, unadvises it and drops it. When the last helper goes, the connection point and list
 * become null, so the next add starts again through Init.
 */
namespace TorsaVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// This is the callback object the COM source calls. Every add_ advises a separate helper with
	/// a single delegate set. A helper therefore forwards only the callback whose delegate is
	/// non-null: one made by add_OnError does nothing when OnReceiveMessage arrives on it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __SmsControl_SinkHelper : __SmsControl
	{
		/// <summary>
		/// Both arguments are forwarded by ref, so anything the handler assigns to nErrorCode or
		/// bstrErrorMsg is in this method's parameters when the call returns.
		/// </summary>
		public void OnError(ref short nErrorCode, ref string bstrErrorMsg)
		{
			if(this.m_OnErrorDelegate != null)
	{
				this.m_OnErrorDelegate(ref nErrorCode, ref bstrErrorMsg);
	}
}
		public void OnReceiveUSSD(ref string bstrReceiveUSSD)
		{
			if(this.m_OnReceiveUSSDDelegate != null)
	{
				this.m_OnReceiveUSSDDelegate(ref bstrReceiveUSSD);
	}
}
		public void OnReceiveCall(ref string bstrReceiveCall)
		{
			if(this.m_OnReceiveCallDelegate != null)
	{
				this.m_OnReceiveCallDelegate(ref bstrReceiveCall);
	}
}
		/// <summary>
		/// This uses the same null check and ref forwarding as OnError; the cSmsItem reference
		/// itself is passed by ref, so a handler may replace it.
		/// </summary>
		public void OnSendComplete(ref cSmsItem pcSendSMSItem)
		{
			if(this.m_OnSendCompleteDelegate != null)
	{
				this.m_OnSendCompleteDelegate(ref pcSendSMSItem);
	}
}
		public void OnReceiveMessage(ref cSmsItem pcSmsItem)
		{
			if(this.m_OnReceiveMessageDelegate != null)
	{
				this.m_OnReceiveMessageDelegate(ref pcSmsItem);
	}
}
		/// <summary>
		/// The constructor is internal, so helpers come only from code in this assembly, such as
		/// the provider's add_ methods. Those methods fill in one delegate and the cookie after
		/// Advise.
		/// </summary>
		internal __SmsControl_SinkHelper()
		{
			this.m_dwCookie			= 0;
			this.m_OnErrorDelegate	= null;
			this.m_OnReceiveUSSDDelegate	= null;
			this.m_OnReceiveCallDelegate	= null;
			this.m_OnSendCompleteDelegate	= null;
			this.m_OnReceiveMessageDelegate	= null;
		}

		/// <summary>
		/// These are public fields written directly by the provider; each add_ method sets exactly
		/// one of the five on its new helper.
		/// </summary>
		public __SmsControl_OnErrorEventHandler m_OnErrorDelegate;
		public __SmsControl_OnReceiveUSSDEventHandler m_OnReceiveUSSDDelegate;
		public __SmsControl_OnReceiveCallEventHandler m_OnReceiveCallDelegate;
		public __SmsControl_OnSendCompleteEventHandler m_OnSendCompleteDelegate;
		public __SmsControl_OnReceiveMessageEventHandler m_OnReceiveMessageDelegate;
		/// <summary>
		/// This holds the cookie returned by Advise; the remove_ methods pass it to Unadvise to
		/// detach exactly this helper and no other.
		/// </summary>
		public int m_dwCookie;
	};

	internal sealed partial class __SmsControl_EventProvider : __SmsControl_Event, IDisposable
	{
		/// <summary>
		/// Looks up the connection point for the event interface whose ID is built from the 16-byte
		/// array, then starts an empty helper list. The add_ methods call it whenever
		/// m_ConnectionPoint is null: on first use, and again after the last helper was removed.
		/// </summary>
		private void Init()
		{
			Guid g = new Guid(new byte[] {18, 44, 41, 117, 69, 28, 218, 69, 180, 102, 31, 32, 94, 148, 28, 173});
			// FindConnectionPoint fills m_ConnectionPoint through the out parameter; the Advise
			// call in every add_ method relies on it being set here.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_OnError(__SmsControl_OnErrorEventHandler handler)
		{
			// Locking the provider keeps adds and removes on different threads from interleaving
			// the list changes, cookie bookkeeping and lazy Init.
			lock(this)
	{
				if(m_ConnectionPoint == null)
		{
					Init();
		}

				__SmsControl_SinkHelper helper = new __SmsControl_SinkHelper();
				int dwCookie = 0;
				// The helper joins the list only after Advise has returned a cookie; if Advise
				// throws, nothing is added.
				this.m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
	}
}
		/// <summary>
		/// Removes the first helper whose OnError delegate Equals the handler, then Unadvises it
		/// with its cookie. Only one helper is detached per call: a handler added twice has two
		/// helpers and needs two removes. A handler that matches nothing changes nothing.
		/// </summary>
		public void remove_OnError(__SmsControl_OnErrorEventHandler handler)
		{
			lock(this)
	{
				// The count is read before the loop. The loop breaks right after RemoveAt, so the
				// shortened list is never indexed with the old count.
				int count = m_aEventSinkHelpers.Count;
				for(int i = 0; i < count; i++)
		{
					__SmsControl_SinkHelper helper = (__SmsControl_SinkHelper)m_aEventSinkHelpers[i];
					if((helper.m_OnErrorDelegate != null ) && helper.m_OnErrorDelegate.Equals(handler) == true)
			{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// Because count is the size before removal, this runs only when the
						// removed helper was the only one. With two helpers, count is 2 and the
						// connection point stays; removing the other later sees count 1 and
						// releases it.
						if(count == 1)
				{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
				}		
						break;
			}
		}
	}
}
		/// <summary>
		/// This follows the same pattern as add_OnError, storing the handler in
		/// m_OnReceiveUSSDDelegate instead.
		/// </summary>
		public void add_OnReceiveUSSD(__SmsControl_OnReceiveUSSDEventHandler handler)
		{
			lock(this)
	{
				if(m_ConnectionPoint == null)
		{
					Init();
		}

				__SmsControl_SinkHelper helper = new __SmsControl_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_OnReceiveUSSDDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
	}
}
		public void remove_OnReceiveUSSD(__SmsControl_OnReceiveUSSDEventHandler handler)
		{
			lock(this)
	{
				int count = m_aEventSinkHelpers.Count;
				for(int i = 0; i < count; i++)
		{
					__SmsControl_SinkHelper helper = (__SmsControl_SinkHelper)m_aEventSinkHelpers[i];
					if((helper.m_OnReceiveUSSDDelegate != null ) && helper.m_OnReceiveUSSDDelegate.Equals(handler) == true)
			{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if(count == 1)
				{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
				}		
						break;
			}
		}
	}
}
		public void add_OnReceiveCall(__SmsControl_OnReceiveCallEventHandler handler)
		{
			lock(this)
	{
				if(m_ConnectionPoint == null)
		{
					Init();
		}

				__SmsControl_SinkHelper helper = new __SmsControl_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_OnReceiveCallDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
	}
}
		public void remove_OnReceiveCall(__SmsControl_OnReceiveCallEventHandler handler)
		{
			lock(this)
	{
				int count = m_aEventSinkHelpers.Count;
				for(int i = 0; i < count; i++)
		{
					__SmsControl_SinkHelper helper = (__SmsControl_SinkHelper)m_aEventSinkHelpers[i];
					if((helper.m_OnReceiveCallDelegate != null ) && helper.m_OnReceiveCallDelegate.Equals(handler) == true)
			{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if(count == 1)
				{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
				}		
						break;
			}
		}
	}
}
		public void add_OnSendComplete(__SmsControl_OnSendCompleteEventHandler handler)
		{
			lock(this)
	{
				if(m_ConnectionPoint == null)
		{
					Init();
		}

				__SmsControl_SinkHelper helper = new __SmsControl_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_OnSendCompleteDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
	}
}
		public void remove_OnSendComplete(__SmsControl_OnSendCompleteEventHandler handler)
		{
			lock(this)
	{
				int count = m_aEventSinkHelpers.Count;
				for(int i = 0; i < count; i++)
		{
					__SmsControl_SinkHelper helper = (__SmsControl_SinkHelper)m_aEventSinkHelpers[i];
					if((helper.m_OnSendCompleteDelegate != null ) && helper.m_OnSendCompleteDelegate.Equals(handler) == true)
			{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if(count == 1)
				{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
				}		
						break;
			}
		}
	}
}
		/// <summary>
		/// This follows the same pattern again; each added message handler gets its own sink and
		/// its own cookie.
		/// </summary>
		public void add_OnReceiveMessage(__SmsControl_OnReceiveMessageEventHandler handler)
		{
			lock(this)
	{
				if(m_ConnectionPoint == null)
		{
					Init();
		}

				__SmsControl_SinkHelper helper = new __SmsControl_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_OnReceiveMessageDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
	}
}
		public void remove_OnReceiveMessage(__SmsControl_OnReceiveMessageEventHandler handler)
		{
			lock(this)
	{
				int count = m_aEventSinkHelpers.Count;
				for(int i = 0; i < count; i++)
		{
					__SmsControl_SinkHelper helper = (__SmsControl_SinkHelper)m_aEventSinkHelpers[i];
					if((helper.m_OnReceiveMessageDelegate != null ) && helper.m_OnReceiveMessageDelegate.Equals(handler) == true)
			{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if(count == 1)
				{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
				}		
						break;
			}
		}
	}
}
		/// <summary>
		/// The container must implement UCOMIConnectionPointContainer, or the cast throws
		/// InvalidCastException. No connection point is looked up here; that waits for the first
		/// add_ call.
		/// </summary>
		public __SmsControl_EventProvider(object container)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}
		/// <summary>
		/// Runs Finalize directly, then suppresses finalization so the garbage collector does not
		/// run it a second time.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			GC.SuppressFinalize(this);
		}
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// This holds one __SmsControl_SinkHelper per added handler; it is null until Init runs,
		/// and null again after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers ;
		/// <summary>
		/// A null value means not yet connected or fully released; the add_ methods test it to
		/// decide whether to call Init.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// Enums cross to the COM control as their integer values, so these numbers must match the
	/// control's own; NoOpen is -1, below the 0 and 1 states.
	/// </summary>
	[Guid("B0A36C99-92D7-4890-8FA4-F01EA92A53F9")]
	public enum DeviceStateEnum
	{
		NoOpen = -1,
		Free = 0,
		Busy = 1,
	}

	/// <summary>
	/// The values are powers of two, so an OR of them is unambiguous: EVENT_ERROR | EVENT_INFO
	/// gives 5.
	/// </summary>
	[Guid("84C7CA5E-2717-4901-AEA1-91BB5D4DAD2A")]
	public enum EVENT_TYPE
	{
		EVENT_ERROR = 1,
		EVENT_WARNING = 2,
		EVENT_INFO = 4,
	}

	/// <summary>
	/// These are the codes for GetParameter. The numbering differs from SetParameterList for the
	/// same setting: g_CenterNumber is 0 but s_CenterNumber is 2, so the two enums cannot be cast
	/// into each other.
	/// </summary>
	[Guid("12110FD9-5372-40A9-A079-25DFC735F8A4")]
	public enum GetParameterList
	{
		g_CenterNumber = 0,
		g_ReceiveMessageMethod = 1,
		g_Smsformat = 2,
		g_DeviceManufacturer = 3,
		g_deviceModel = 4,
		g_SignalStrength = 5,
		g_DevicePower = 6,
		g_DeviceIMEI = 7,
		g_CharacterSet = 8,
		g_TimeDate = 9,
		g_SmsSaveSpace = 10,
		g_NetWorkInfo = 11,
		g_Firmware = 12,
		g_DeviceIMSI = 13,
	}

	/// <summary>
	/// AddSendSms takes this type and uses UCS2, value 2, when the caller omits the argument.
	/// </summary>
	[Guid("069A65B0-8F05-4E5D-A74D-1A2F2B961106")]
	public enum MsgEncodeType
	{
		Bits7 = 0,
		Bits8 = 1,
		UCS2 = 2,
	}

	/// <summary>
	/// InQueue is -1, kept apart from the 0 and 1 outcome codes.
	/// </summary>
	[Guid("FD268D38-69AC-4417-948E-EDF53A0EB291")]
	public enum SendStatus
	{
		InQueue = -1,
		Succeed = 0,
		Fail = 1,
	}

	/// <summary>
	/// These are the codes for SetParameter. Here s_ReceiveMessageMethod is 0 and s_Smsformat is 1,
	/// while the GetParameterList equivalents are 1 and 2.
	/// </summary>
	[Guid("39D67400-DA9C-4C8A-BB94-4C4AD2A5EE93")]
	public enum SetParameterList
	{
		s_ReceiveMessageMethod = 0,
		s_Smsformat = 1,
		s_CenterNumber = 2,
		s_Time = 3,
		s_EchoOn = 4,
	}

}
