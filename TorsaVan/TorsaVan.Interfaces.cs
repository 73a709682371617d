/*
 * Declares the managed side of an SMS ActiveX control: the dispatch interface the control calls
 * for its events (__SmsControl), the .NET event interface built on it (__SmsControl_Event), the
 * interface of its properties and methods (_SmsControl), and the item and collection interfaces
 * those methods return. Managed code subscribes to events through SmsControl, which joins the
 * event interface and the member interface. The event provider forwards each event's add and
 * remove to its add_ and remove_ methods. Its Finalize unadvises every sink helper's cookie from
 * the connection point and then clears both fields under a lock on the provider.
 */
namespace TorsaVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// The five delegates match the five methods of __SmsControl one for one, with the same ref
	/// parameters, so a handler receives the [In, Out] arguments the control passes.
	/// </summary>
	[ComVisible(false)]
	public delegate void __SmsControl_OnErrorEventHandler(ref short nErrorCode, ref string bstrErrorMsg);
	[ComVisible(false)]
	public delegate void __SmsControl_OnReceiveUSSDEventHandler(ref string bstrReceiveUSSD);
	[ComVisible(false)]
	public delegate void __SmsControl_OnReceiveCallEventHandler(ref string bstrReceiveCall);
	[ComVisible(false)]
	public delegate void __SmsControl_OnSendCompleteEventHandler(ref cSmsItem pcSendSMSItem);
	[ComVisible(false)]
	public delegate void __SmsControl_OnReceiveMessageEventHandler(ref cSmsItem pcSmsItem);

	/// <summary>
	/// Dispatch-only source interface: the control calls these methods on each advised sink.
	/// Strings travel as BSTRs and items as COM interface pointers, in both directions.
	/// </summary>
	[ComImport, Guid("75292C12-1C45-45DA-B466-1F205E941CAD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __SmsControl
	{
		void OnError([In, Out] ref short nErrorCode, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string bstrErrorMsg);
		void OnReceiveUSSD([In, Out, MarshalAs(UnmanagedType.BStr)] ref string bstrReceiveUSSD);
		void OnReceiveCall([In, Out, MarshalAs(UnmanagedType.BStr)] ref string bstrReceiveCall);
		void OnSendComplete([In, Out, MarshalAs(UnmanagedType.Interface)] ref cSmsItem pcSendSMSItem);
		void OnReceiveMessage([In, Out, MarshalAs(UnmanagedType.Interface)] ref cSmsItem pcSmsItem);
	}

	/// <summary>
	/// ComEventInterface links this managed event interface to the source interface __SmsControl
	/// and to __SmsControl_EventProvider, which supplies add and remove for each event.
	/// </summary>
	[ComEventInterface(typeof(__SmsControl), typeof(__SmsControl_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __SmsControl_Event
	{
		event __SmsControl_OnErrorEventHandler OnError;
		event __SmsControl_OnReceiveUSSDEventHandler OnReceiveUSSD;
		event __SmsControl_OnReceiveCallEventHandler OnReceiveCall;
		event __SmsControl_OnSendCompleteEventHandler OnSendComplete;
		event __SmsControl_OnReceiveMessageEventHandler OnReceiveMessage;
	}

	public interface _SmsControl
	{
		/// <summary>
		/// Calls made through IDispatch find a member by its DispId, so changing or reusing one of
		/// these values sends such a call to a different member.
		/// </summary>
		[DispId(1745027096)]
		DeviceStateEnum DeviceState { get; set; }
		[DispId(1745027095)]
		string Settings { get; set; }
		[DispId(1745027094)]
		string MobileTag { get; set; }
		[DispId(1745027093)]
		string DeviceInitString { get; set; }
		[DispId(1745027092)]
		short TimeOut { get; set; }
		[DispId(1745027091)]
		short EncodeType { get; set; }
		[DispId(1745027090)]
		short LongMessage { get; set; }
		[DispId(1745027089)]
		string DeviceTime { get; set; }
		[DispId(1745027088)]
		string SMSC { get; set; }
		[DispId(1745027087)]
		string MessageMemory { get; set; }
		[DispId(1745027086)]
		string LogPath { get; set; }
		[DispId(1745027085)]
		short LogType { get; set; }
		[DispId(1745027084)]
		int LogSize { get; set; }
		[DispId(1745027083)]
		short CommandDelay { get; set; }
		[DispId(1745027082)]
		bool AutoDeleteMsg { get; set; }
		[DispId(1745027081)]
		short Port { get; set; }
		[DispId(1745027080)]
		bool IsDebug { get; set; }
		[DispId(1745027079)]
		string LicenseTo { get; set; }
		[DispId(1745027078)]
		string PIN { get; set; }
		[DispId(1745027077)]
		short SendRetry { get; set; }
		[DispId(1745027076)]
		object AutoRejectInCall { get; set; }
		[DispId(1745027075)]
		bool EnableCheckPIN { get; set; }
		[DispId(1745027074)]
		string OwnNumber { get; set; }
		[DispId(1745027073)]
		string LicenseCode { get; set; }
		[DispId(1745027072)]
		string SmsValidity { get; set; }

		/// <summary>
		/// The methods carry DispIds from a separate range from the properties above.
		/// </summary>
		[DispId(1610809385)]
		string DisConnect();
		[DispId(1610809386)]
		cSmsItemS ReadAllSMS(readSmsMode readmode);
		[DispId(1610809387)]
		string Connect();
		[DispId(1610809391)]
		short GetLastError();
		[DispId(1610809392)]
		string GetLastErrorDescription();
		[DispId(1610809393)]
		cSplitItemS GetNowQueue();
		[DispId(1610809394)]
		string GetManufacturer();
		[DispId(1610809395)]
		string GetModel();
		[DispId(1610809396)]
		string GetNetworkInfo();
		[DispId(1610809397)]
		string GetIMEI();
		[DispId(1610809398)]
		string GetFirmware();
		[DispId(1610809399)]
		string GetIMSI();
		[DispId(1610809400)]
		string GetBatteryLevel();
		[DispId(1610809401)]
		string GetSignalLevel();
		[DispId(1610809402)]
		object ResetDevice();
		[DispId(1610809403)]
		string ATCommand(string command);
		[DispId(1610809404)]
		string ParseString(string strBuffer, string findLocTags, string startTags, string endTags);
		[DispId(1610809405)]
		string GetParameter(GetParameterList ParameterName);
		[DispId(1610809407)]
		string SetParameter(SetParameterList ParameterName, string ParameterValue);
		/// <summary>
		/// The last three parameters are optional: a caller that omits them sends UCS2 text with an
		/// empty smsid and CustomTag.
		/// </summary>
		[DispId(1610809408)]
		string AddSendSms(string Phone, string msg, MsgEncodeType encode = MsgEncodeType.UCS2, string smsid = "", string CustomTag = "");
		[DispId(1610809409)]
		string AddSendWapPush(string Phone, string URL, string msg, string smsid = "", string CustomTag = "");
		[DispId(1610809420)]
		string getLastBuffer();
		[DispId(1610809421)]
		cSmsItem ReadOneSMS(short smsIndex);
		[DispId(1610809422)]
		bool DeleteSMS(short smsIndex);
		[DispId(1610809427)]
		string AnswerCall();
		[DispId(1610809428)]
		string DailCall(string Phone);
		[DispId(1610809429)]
		string HangUpCall();
	}

	/// <summary>
	/// One reference of this type gives both the control's members and its events.
	/// </summary>
	public interface SmsControl : _SmsControl, __SmsControl_Event
	{
	}

	/// <summary>
	/// A read-only view of one message, shared by received messages and send results; status and
	/// SendDateTime describe a send.
	/// </summary>
	public interface cSmsItem
	{
		string id { get; }
		string CustomTag { get; }
		string Phone { get; }
		string Text { get; }
		SendStatus status { get; }
		string SendDateTime { get; }
	}

	public interface cSmsItemS
	{
		/// <summary>
		/// A short, so the count can be at most 32767.
		/// </summary>
		short count { get; }
		cSmsItem get_smsItem(short index);
	}

	/// <summary>
	/// Exposes only how many entries it holds.
	/// </summary>
	public interface cSplitItemS
	{
		short count { get; }
	}

	/// <summary>
	/// Has a single mode, ALL, with the value 0.
	/// </summary>
	public enum readSmsMode
	{
		ALL = 0,
	}

	internal sealed partial class __SmsControl_EventProvider
	{
		/// <summary>
		/// Each explicit event accessor passes the delegate straight to the provider's matching
		/// add_ or remove_ method; the other four events follow the same pattern.
		/// </summary>
		event __SmsControl_OnErrorEventHandler __SmsControl_Event.OnError
		{
			add { this.add_OnError(value); }
			remove { this.remove_OnError(value); }
		}
		event __SmsControl_OnReceiveUSSDEventHandler __SmsControl_Event.OnReceiveUSSD
		{
			add { this.add_OnReceiveUSSD(value); }
			remove { this.remove_OnReceiveUSSD(value); }
		}
		event __SmsControl_OnReceiveCallEventHandler __SmsControl_Event.OnReceiveCall
		{
			add { this.add_OnReceiveCall(value); }
			remove { this.remove_OnReceiveCall(value); }
		}
		event __SmsControl_OnSendCompleteEventHandler __SmsControl_Event.OnSendComplete
		{
			add { this.add_OnSendComplete(value); }
			remove { this.remove_OnSendComplete(value); }
		}
		event __SmsControl_OnReceiveMessageEventHandler __SmsControl_Event.OnReceiveMessage
		{
			add { this.add_OnReceiveMessage(value); }
			remove { this.remove_OnReceiveMessage(value); }
		}

		// Unadvises every sink still connected; Dispose calls it.
		private void Finalize()
		{
			// Locks on the provider itself, so that two calls cannot unadvise the same cookies at
			// the same time.
			lock(this)
			{
				// A null connection point means that nothing was ever connected or that an earlier
				// call has already cleared it, so a repeated call does nothing.
				if(m_ConnectionPoint == null)
					return;
				// Each sink helper holds the cookie that Advise returned for it, and Unadvise
				// needs that cookie to disconnect the helper.
				foreach(__SmsControl_SinkHelper helper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);
				// Clearing both fields is what turns a later call into the early return above.
				m_aEventSinkHelpers = null;
				m_ConnectionPoint = null;
			}
		}
	}
}
