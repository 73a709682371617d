/*
 * Hosts a COM SMS and phone control as a Windows Forms control by deriving from AxHost.
 * AttachInterfaces casts the object returned by GetOcx into the ocx field, and every property and
 * method then forwards to that object after checking that ocx is set. CreateSink builds an event
 * multicaster bound to this instance and connects it to the COM object's event source through a
 * ConnectionPointCookie, and DetachSink disconnects it. The internal RaiseOn methods pass an event
 * on to whatever delegates callers registered through the five public events. ocx must already be
 * set when CreateSink runs, because the cookie is built on it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Security.Permissions;

namespace AxTorsaVan
{

	/// <summary>
	/// The designer uses DefaultEventAttribute, so double-clicking the control wires
	/// OnReceiveMessage. AxHost uses ClsidAttribute to find the COM class, and its GUID is the same
	/// one the constructor passes.
	/// </summary>
	[DesignTimeVisibleAttribute(true)]
	[DefaultEventAttribute("OnReceiveMessage")]
	[AxHost.ClsidAttribute("{784147ca-aa17-48df-baa4-ee8d88932b74}")]
	public class AxSmsControl : AxHost
	{
		#region AxHost Connection Point Cookies

		/// <summary>
		/// Created in CreateSink with a reference back to this control and kept in a field while
		/// the connection exists; it stays null if CreateSink fails before construction.
		/// </summary>
		private AxSmsControlEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Set only when the connection in CreateSink succeeds. If it stays null, the Disconnect
		/// call in DetachSink throws NullReferenceException, which the empty catch there absorbs.
		/// </summary>
		private ConnectionPointCookie cookie = null;

		#endregion

		#region Event delegates

		/// <summary>
		/// Backing delegate for OnError; it is null while no handler is registered, and
		/// RaiseOnOnError checks for that.
		/// </summary>
		private __SmsControl_OnErrorEventHandler onErrorHandler;
		/// <summary>
		/// Backing delegate for OnReceiveUSSD, combined and removed only inside the synchronized
		/// event accessors.
		/// </summary>
		private __SmsControl_OnReceiveUSSDEventHandler onReceiveUSSDHandler;
		/// <summary>
		/// Backing delegate for OnReceiveCall; it returns to null once the last handler is removed.
		/// </summary>
		private __SmsControl_OnReceiveCallEventHandler onReceiveCallHandler;
		/// <summary>
		/// Backing delegate for OnSendComplete, invoked only by RaiseOnOnSendComplete.
		/// </summary>
		private __SmsControl_OnSendCompleteEventHandler onSendCompleteHandler;
		/// <summary>
		/// Backing delegate for OnReceiveMessage, which is also the designer's default event.
		/// </summary>
		private __SmsControl_OnReceiveMessageEventHandler onReceiveMessageHandler;

		#endregion

		/// <summary>
		/// Typed view of the hosted COM object. It is null until AttachInterfaces succeeds, and it
		/// stays null if the cast there throws, because that exception is swallowed, so every
		/// member below tests it first.
		/// </summary>
		private TorsaVan._SmsControl ocx = null;

		/// <summary>
		/// AxHost receives the CLSID as a plain string without braces and creates the COM object
		/// from it when the control's handle is created.
		/// </summary>
		public AxSmsControl() : base("784147ca-aa17-48df-baa4-ee8d88932b74")
		{
		}

		/// <summary>
		/// DispId gives the COM dispatch id for this property. Hidden serialization keeps the
		/// designer from writing its value into generated code, so it can only be set at run time
		/// once the COM object exists.
		/// </summary>
		[DispId(1745027096)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TorsaVan.DeviceStateEnum DeviceState
		{
			get
			{
				// A null ocx means the COM object has not been attached yet, for example before
				// the handle exists or after a failed cast. The exception names the property and
				// marks the access as a get.
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DeviceState", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DeviceState;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DeviceState", AxHost.ActiveXInvokeKind.PropertySet);
				// The enum value is handed to the COM object unchanged; the wrapper checks no
				// range.
				ocx.DeviceState = value;
			}
		}

		/// <summary>
		/// The string goes to the COM object as is, so any format rules for it belong to that
		/// object.
		/// </summary>
		[DispId(1745027095)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Settings
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("Settings", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Settings;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("Settings", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Settings = value;
			}
		}

		[DispId(1745027094)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string MobileTag
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("MobileTag", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MobileTag;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("MobileTag", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MobileTag = value;
			}
		}

		/// <summary>
		/// Like the other string properties, a null or empty value is forwarded without checks
		/// here.
		/// </summary>
		[DispId(1745027093)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DeviceInitString
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DeviceInitString", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DeviceInitString;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DeviceInitString", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DeviceInitString = value;
			}
		}

		/// <summary>
		/// Declared as short, so callers holding a larger int must cast, and any value outside
		/// -32768 to 32767 cannot be represented.
		/// </summary>
		[DispId(1745027092)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short TimeOut
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("TimeOut", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.TimeOut;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("TimeOut", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.TimeOut = value;
			}
		}

		/// <summary>
		/// A short code that the wrapper passes straight through; only the COM object decides which
		/// values are valid.
		/// </summary>
		[DispId(1745027091)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short EncodeType
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("EncodeType", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EncodeType;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("EncodeType", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.EncodeType = value;
			}
		}

		/// <summary>
		/// Typed as short rather than bool, so any 16-bit value can be set and is forwarded
		/// unchanged.
		/// </summary>
		[DispId(1745027090)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short LongMessage
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LongMessage", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LongMessage;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LongMessage", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LongMessage = value;
			}
		}

		[DispId(1745027089)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DeviceTime
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DeviceTime", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DeviceTime;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("DeviceTime", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DeviceTime = value;
			}
		}

		/// <summary>
		/// Read and written through the same null check as every other property; nothing is cached
		/// in the wrapper, so each get asks the COM object again.
		/// </summary>
		[DispId(1745027088)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string SMSC
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("SMSC", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SMSC;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("SMSC", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SMSC = value;
			}
		}

		[DispId(1745027087)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string MessageMemory
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("MessageMemory", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MessageMemory;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("MessageMemory", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MessageMemory = value;
			}
		}

		[DispId(1745027086)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string LogPath
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LogPath", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LogPath;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LogPath", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LogPath = value;
			}
		}

		[DispId(1745027085)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short LogType
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LogType", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LogType;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LogType", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LogType = value;
			}
		}

		/// <summary>
		/// Unlike most numeric properties here this one is a 32-bit int.
		/// </summary>
		[DispId(1745027084)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int LogSize
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LogSize", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LogSize;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LogSize", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LogSize = value;
			}
		}

		[DispId(1745027083)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short CommandDelay
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("CommandDelay", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CommandDelay;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("CommandDelay", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CommandDelay = value;
			}
		}

		[DispId(1745027082)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoDeleteMsg
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("AutoDeleteMsg", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoDeleteMsg;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("AutoDeleteMsg", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoDeleteMsg = value;
			}
		}

		/// <summary>
		/// A short port number forwarded to the COM object; the wrapper does not open the port
		/// itself.
		/// </summary>
		[DispId(1745027081)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short Port
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Port;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Port = value;
			}
		}

		[DispId(1745027080)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsDebug
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("IsDebug", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsDebug;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("IsDebug", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsDebug = value;
			}
		}

		[DispId(1745027079)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string LicenseTo
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LicenseTo", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LicenseTo;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LicenseTo", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LicenseTo = value;
			}
		}

		/// <summary>
		/// The string is handed to the COM object on every set; the wrapper keeps no copy of its
		/// own.
		/// </summary>
		[DispId(1745027078)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string PIN
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("PIN", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PIN;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("PIN", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.PIN = value;
			}
		}

		[DispId(1745027077)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short SendRetry
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("SendRetry", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SendRetry;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("SendRetry", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SendRetry = value;
			}
		}

		/// <summary>
		/// Typed as object, so the value is marshalled to COM as a variant whose type follows
		/// whatever the caller assigns.
		/// </summary>
		[DispId(1745027076)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object AutoRejectInCall
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("AutoRejectInCall", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoRejectInCall;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("AutoRejectInCall", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoRejectInCall = value;
			}
		}

		[DispId(1745027075)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool EnableCheckPIN
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("EnableCheckPIN", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EnableCheckPIN;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("EnableCheckPIN", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.EnableCheckPIN = value;
			}
		}

		[DispId(1745027074)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OwnNumber
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("OwnNumber", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.OwnNumber;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("OwnNumber", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.OwnNumber = value;
			}
		}

		[DispId(1745027073)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string LicenseCode
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LicenseCode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LicenseCode;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("LicenseCode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LicenseCode = value;
			}
		}

		/// <summary>
		/// Like every property in this class it has a public setter and the Hidden serialization
		/// setting.
		/// </summary>
		[DispId(1745027072)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string SmsValidity
		{
			get
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("SmsValidity", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SmsValidity;
			}
			set
			{
				if( ocx == null )
					throw new AxHost.InvalidActiveXStateException("SmsValidity", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SmsValidity = value;
			}
		}
		/// <summary>
		/// Each accessor is Synchronized, so on this instance method it locks the control object
		/// itself. Concurrent adds and removes therefore cannot lose a handler.
		/// </summary>
		public event __SmsControl_OnErrorEventHandler OnError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new untyped delegate, so the result is cast back.
				// Adding the same handler twice makes it run twice per event.
				onErrorHandler = (__SmsControl_OnErrorEventHandler) System.Delegate.Combine(onErrorHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last matching entry; removing a handler that was never
				// added leaves the list unchanged, and removing the only one sets the field to
				// null.
				onErrorHandler = (__SmsControl_OnErrorEventHandler) System.Delegate.Remove(onErrorHandler, value);
			}
		}

		/// <summary>
		/// The same synchronized combine and remove pattern as OnError, backed by
		/// onReceiveUSSDHandler.
		/// </summary>
		public event __SmsControl_OnReceiveUSSDEventHandler OnReceiveUSSD
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onReceiveUSSDHandler = (__SmsControl_OnReceiveUSSDEventHandler) System.Delegate.Combine(onReceiveUSSDHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onReceiveUSSDHandler = (__SmsControl_OnReceiveUSSDEventHandler) System.Delegate.Remove(onReceiveUSSDHandler, value);
			}
		}

		/// <summary>
		/// The same pattern, backed by onReceiveCallHandler.
		/// </summary>
		public event __SmsControl_OnReceiveCallEventHandler OnReceiveCall
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onReceiveCallHandler = (__SmsControl_OnReceiveCallEventHandler) System.Delegate.Combine(onReceiveCallHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onReceiveCallHandler = (__SmsControl_OnReceiveCallEventHandler) System.Delegate.Remove(onReceiveCallHandler, value);
			}
		}

		/// <summary>
		/// The same pattern, backed by onSendCompleteHandler.
		/// </summary>
		public event __SmsControl_OnSendCompleteEventHandler OnSendComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onSendCompleteHandler = (__SmsControl_OnSendCompleteEventHandler) System.Delegate.Combine(onSendCompleteHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onSendCompleteHandler = (__SmsControl_OnSendCompleteEventHandler) System.Delegate.Remove(onSendCompleteHandler, value);
			}
		}

		/// <summary>
		/// The same pattern, backed by onReceiveMessageHandler. It is the default event named on
		/// the class.
		/// </summary>
		public event __SmsControl_OnReceiveMessageEventHandler OnReceiveMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onReceiveMessageHandler = (__SmsControl_OnReceiveMessageEventHandler) System.Delegate.Combine(onReceiveMessageHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onReceiveMessageHandler = (__SmsControl_OnReceiveMessageEventHandler) System.Delegate.Remove(onReceiveMessageHandler, value);
			}
		}

		/// <summary>
		/// Methods use MethodInvoke as the invoke kind in the exception, so a failure before
		/// attachment can be told apart from a property access.
		/// </summary>
		public virtual string HangUpCall()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("HangUpCall", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.HangUpCall();
		}

		/// <summary>
		/// The name DailCall matches the COM member it calls. The phone string is passed on without
		/// any validation.
		/// </summary>
		public virtual string DailCall(string phone)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("DailCall", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DailCall(phone);
		}

		public virtual string AnswerCall()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("AnswerCall", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AnswerCall();
		}

		/// <summary>
		/// The index is a short and is forwarded as is; whether a missing index returns false or
		/// raises an error is up to the COM object.
		/// </summary>
		public virtual bool DeleteSMS(short smsIndex)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("DeleteSMS", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DeleteSMS(smsIndex);
		}

		/// <summary>
		/// Returns the COM item object directly, without wrapping it in a managed type.
		/// </summary>
		public virtual TorsaVan.cSmsItem ReadOneSMS(short smsIndex)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("ReadOneSMS", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ReadOneSMS(smsIndex);
		}

		public virtual string getLastBuffer()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("getLastBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.getLastBuffer();
		}

		/// <summary>
		/// Parameters marked Optional may be left out by C# callers. An omitted string then arrives
		/// as null, and the call still forwards all five arguments.
		/// </summary>
		public virtual string AddSendWapPush(string phone, string uRL, string msg, [Optional] string smsid, [Optional] string customTag)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("AddSendWapPush", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AddSendWapPush(phone, uRL, msg, smsid, customTag);
		}

		/// <summary>
		/// If encode is omitted it arrives as the enum's zero value, not as a missing argument, and
		/// that value is what the COM object receives.
		/// </summary>
		public virtual string AddSendSms(string phone, string msg, [Optional] TorsaVan.MsgEncodeType encode, [Optional] string smsid, [Optional] string customTag)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("AddSendSms", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AddSendSms(phone, msg, encode, smsid, customTag);
		}

		/// <summary>
		/// Both arguments are forwarded unchanged, and the COM object's string reply is returned.
		/// </summary>
		public virtual string SetParameter(TorsaVan.SetParameterList parameterName, string parameterValue)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("SetParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetParameter(parameterName, parameterValue);
		}

		public virtual string GetParameter(TorsaVan.GetParameterList parameterName)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetParameter(parameterName);
		}

		/// <summary>
		/// All four strings are passed to the COM object, which does the parsing itself; the
		/// wrapper adds no logic.
		/// </summary>
		public virtual string ParseString(string strBuffer, string findLocTags, string startTags, string endTags)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("ParseString", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ParseString(strBuffer, findLocTags, startTags, endTags);
		}

		/// <summary>
		/// The command text is forwarded to the COM object verbatim.
		/// </summary>
		public virtual string ATCommand(string command)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("ATCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ATCommand(command);
		}

		/// <summary>
		/// Returns object, so the caller must check the runtime type of whatever the COM object
		/// sends back.
		/// </summary>
		public virtual object ResetDevice()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("ResetDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ResetDevice();
		}

		public virtual string GetSignalLevel()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetSignalLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetSignalLevel();
		}

		public virtual string GetBatteryLevel()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetBatteryLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetBatteryLevel();
		}

		public virtual string GetIMSI()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetIMSI", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetIMSI();
		}

		public virtual string GetFirmware()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetFirmware", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetFirmware();
		}

		public virtual string GetIMEI()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetIMEI", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetIMEI();
		}

		public virtual string GetNetworkInfo()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetNetworkInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetNetworkInfo();
		}

		public virtual string GetModel()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetModel", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetModel();
		}

		public virtual string GetManufacturer()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetManufacturer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetManufacturer();
		}

		/// <summary>
		/// Returns the COM collection object directly; the wrapper does not copy or enumerate it.
		/// </summary>
		public virtual TorsaVan.cSplitItemS GetNowQueue()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetNowQueue", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetNowQueue();
		}

		public virtual string GetLastErrorDescription()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetLastErrorDescription", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetLastErrorDescription();
		}

		public virtual short GetLastError()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("GetLastError", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetLastError();
		}

		/// <summary>
		/// Like every method here, it throws InvalidActiveXStateException until AttachInterfaces
		/// has set ocx, so it cannot be called from the constructor.
		/// </summary>
		public virtual string Connect()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.Connect();
		}

		/// <summary>
		/// The read mode enum is forwarded, and the COM collection is returned as is.
		/// </summary>
		public virtual TorsaVan.cSmsItemS ReadAllSMS(TorsaVan.readSmsMode readmode)
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("ReadAllSMS", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ReadAllSMS(readmode);
		}

		public virtual string DisConnect()
		{
			if( ocx == null )
				throw new AxHost.InvalidActiveXStateException("DisConnect", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DisConnect();
		}

		/// <summary>
		/// AxHost calls this to hook up events. Any exception is swallowed, so a failed connection
		/// leaves the control working but no events reach the public handlers.
		/// </summary>
		protected override void CreateSink()
		{
			// Create an event multicaster object
			try 
			{
				eventMulticaster = new AxSmsControlEventMulticaster(this);
				// The typeof argument names the COM event interface the multicaster is advised on.
				// If ocx is still null at this point, this throws and the catch hides it.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(TorsaVan.__SmsControl));
			}
			catch( System.Exception )
			{
			}
		}

		/// <summary>
		/// AxHost calls this to undo CreateSink; errors are ignored, so a missing or already broken
		/// connection does not stop teardown.
		/// </summary>
		protected override void DetachSink()
		{
			// Detach from the connection point
			try
			{
				cookie.Disconnect();
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// AxHost calls this once the COM object exists. If the object does not implement the
		/// expected interface, the cast throws, the catch swallows it, and ocx stays null.
		/// </summary>
		protected override void AttachInterfaces()
		{
			// Create the ocx object
			try 
			{
				ocx = (TorsaVan._SmsControl) GetOcx();
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// Entry point for the OnError event. With no handler registered it does nothing; if a
		/// handler throws, the exception goes back to whoever called this method.
		/// </summary>
		internal void RaiseOnOnError(object sender, __SmsControl_OnErrorEvent e)
		{
			if (onErrorHandler != null)
			{
				onErrorHandler(sender, e);
			}
		}

		/// <summary>
		/// Entry point for OnReceiveUSSD; the sender and event object are passed through to every
		/// registered handler in the order they were added.
		/// </summary>
		internal void RaiseOnOnReceiveUSSD(object sender, __SmsControl_OnReceiveUSSDEvent e)
		{
			if (onReceiveUSSDHandler != null)
			{
				onReceiveUSSDHandler(sender, e);
			}
		}

		/// <summary>
		/// Entry point for OnReceiveCall; it does nothing when no handler is registered.
		/// </summary>
		internal void RaiseOnOnReceiveCall(object sender, __SmsControl_OnReceiveCallEvent e)
		{
			if (onReceiveCallHandler != null)
			{
				onReceiveCallHandler(sender, e);
			}
		}

		/// <summary>
		/// Entry point for OnSendComplete, using the same null test before invoking.
		/// </summary>
		internal void RaiseOnOnSendComplete(object sender, __SmsControl_OnSendCompleteEvent e)
		{
			if (onSendCompleteHandler != null)
			{
				onSendCompleteHandler(sender, e);
			}
		}

		/// <summary>
		/// Entry point for OnReceiveMessage; it checks the delegate field and then invokes it with
		/// the given sender and event object.
		/// </summary>
		internal void RaiseOnOnReceiveMessage(object sender, __SmsControl_OnReceiveMessageEvent e)
		{
			if (onReceiveMessageHandler != null)
			{
				onReceiveMessageHandler(sender, e);
			}
		}
	}
}
