/*
 * Declares SmsControlClass, the managed face of a COM SMS control. Its methods, properties and
 * events have no managed bodies, so the runtime passes every call to the COM object created for
 * its class GUID. Strings cross as BSTRs, collections come back as COM interfaces, and every
 * member carries a DispId that has to agree with the control's own numbering. Its event handler
 * types are the ones that __SmsControl_EventProvider in Interop.TorsaVan.cs stores in its sink
 * helpers.
 */
namespace TorsaVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Because of ComImport and the Guid, new SmsControlClass() creates the COM object registered
	/// under that class ID, so the control must be registered on the machine. ComSourceInterfaces
	/// names __SmsControl in a null-separated list ended by a double null. ClassInterfaceType.None
	/// stops the runtime from generating a class interface, leaving _SmsControl and SmsControl as
	/// the COM-visible interfaces.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("TorsaVan.__SmsControl\0\0"), Guid("784147CA-AA17-48DF-BAA4-EE8D88932B74"), ClassInterface(ClassInterfaceType.None)]
	public class SmsControlClass : _SmsControl, SmsControl, __SmsControl_Event
	{
		// Methods
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809385)]
		public virtual extern string DisConnect();
		/// <summary>
		/// ReadAllSMS returns a cSmsItemS COM interface, not a managed collection; readmode is only
		/// sent in.
		/// </summary>
		[return : MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809386)]
		public virtual extern cSmsItemS ReadAllSMS([In] readSmsMode readmode);
		/// <summary>
		/// Connect and DisConnect return a BSTR string rather than a status number, so the caller
		/// has to interpret the text it gets back.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809387)]
		public virtual extern string Connect();
		/// <summary>
		/// A short return needs no MarshalAs, unlike the string members around it, since a 16-bit
		/// integer has a single COM form.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809391)]
		public virtual extern short GetLastError();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809392)]
		public virtual extern string GetLastErrorDescription();
		/// <summary>
		/// GetNowQueue returns a cSplitItemS interface, marshaled as a COM interface pointer.
		/// </summary>
		[return : MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809393)]
		public virtual extern cSplitItemS GetNowQueue();
		/// <summary>
		/// These device queries take no arguments, and each returns one BSTR.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809394)]
		public virtual extern string GetManufacturer();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809395)]
		public virtual extern string GetModel();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809396)]
		public virtual extern string GetNetworkInfo();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809397)]
		public virtual extern string GetIMEI();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809398)]
		public virtual extern string GetFirmware();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809399)]
		public virtual extern string GetIMSI();
		/// <summary>
		/// GetBatteryLevel and GetSignalLevel return strings, so a caller that needs a number has
		/// to parse the text itself.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809400)]
		public virtual extern string GetBatteryLevel();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809401)]
		public virtual extern string GetSignalLevel();
		/// <summary>
		/// UnmanagedType.Struct means the result is a VARIANT unpacked into an object, so callers
		/// must check its runtime type before casting.
		/// </summary>
		[return : MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809402)]
		public virtual extern object ResetDevice();
		/// <summary>
		/// The command goes in as a BSTR, and the reply comes back as a BSTR; [In] marks the
		/// argument as sent only.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809403)]
		public virtual extern string ATCommand([MarshalAs(UnmanagedType.BStr), In] string command);
		/// <summary>
		/// ParseString takes four BSTRs. The order of the attributes inside each bracket does not
		/// matter; only the parameter order does.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809404)]
		public virtual extern string ParseString([MarshalAs(UnmanagedType.BStr), In] string strBuffer, [In, MarshalAs(UnmanagedType.BStr)] string findLocTags, [MarshalAs(UnmanagedType.BStr), In] string startTags, [In, MarshalAs(UnmanagedType.BStr)] string endTags);
		/// <summary>
		/// Pass a GetParameterList code here, not a SetParameterList one, since their numbers
		/// differ for the same setting.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809405)]
		public virtual extern string GetParameter([In] GetParameterList ParameterName);
		/// <summary>
		/// SetParameter sends the new value as text together with a SetParameterList code, e.g.
		/// s_CenterNumber (2) with the number string.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809407)]
		public virtual extern string SetParameter([In] SetParameterList ParameterName, [In, MarshalAs(UnmanagedType.BStr)] string ParameterValue);
		/// <summary>
		/// The C# compiler applies default values at the call site, so AddSendSms(phone, msg) sends
		/// encode UCS2 plus the declared smsid and CustomTag defaults. Changing a default here
		/// reaches only callers compiled after the change.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809408)]
		public virtual extern string AddSendSms([MarshalAs(UnmanagedType.BStr), In] string Phone, [In, MarshalAs(UnmanagedType.BStr)] string msg, [In] MsgEncodeType encode = MsgEncodeType.UCS2, [In, MarshalAs(UnmanagedType.BStr)] string smsid = "", [In, MarshalAs(UnmanagedType.BStr)] string CustomTag = "");
		/// <summary>
		/// URL sits between Phone and msg, so a positional call copied from AddSendSms would put
		/// the message text into URL.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809409)]
		public virtual extern string AddSendWapPush([In, MarshalAs(UnmanagedType.BStr)] string Phone, [MarshalAs(UnmanagedType.BStr), In] string URL, [MarshalAs(UnmanagedType.BStr), In] string msg, [In, MarshalAs(UnmanagedType.BStr)] string smsid = "", [In, MarshalAs(UnmanagedType.BStr)] string CustomTag = "");
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809420)]
		public virtual extern string getLastBuffer();
		/// <summary>
		/// ReadOneSMS and DeleteSMS take a 16-bit index, so an index can be at most 32767.
		/// </summary>
		[return : MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809421)]
		public virtual extern cSmsItem ReadOneSMS([In] short smsIndex);
		/// <summary>
		/// For COM interop, the bool result is marshaled from a VARIANT_BOOL by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809422)]
		public virtual extern bool DeleteSMS([In] short smsIndex);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809427)]
		public virtual extern string AnswerCall();
		/// <summary>
		/// DailCall sends Phone in; like AnswerCall and HangUpCall, it reports back only a BSTR.
		/// </summary>
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809428)]
		public virtual extern string DailCall([MarshalAs(UnmanagedType.BStr), In] string Phone);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809429)]
		public virtual extern string HangUpCall();
		// Properties
		[DispId(1745027096)]
		public virtual extern DeviceStateEnum DeviceState
		{
			// Each accessor repeats the property's DispId, so get and set reach the same COM
			// property.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)] set;
		}
		/// <summary>
		/// The property DispIds count down by one, from 1745027096 for DeviceState to 1745027072
		/// for SmsValidity.
		/// </summary>
		[DispId(1745027095)]
		public virtual extern string Settings
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)] set;
		}
		[DispId(1745027094)]
		public virtual extern string MobileTag
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)] set;
		}
		[DispId(1745027093)]
		public virtual extern string DeviceInitString
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093)] set;
		}
		[DispId(1745027092)]
		public virtual extern short TimeOut
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)] set;
		}
		/// <summary>
		/// EncodeType is a plain short, not MsgEncodeType, so storing UCS2 needs a cast:
		/// (short)MsgEncodeType.UCS2 is 2.
		/// </summary>
		[DispId(1745027091)]
		public virtual extern short EncodeType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)] set;
		}
		[DispId(1745027090)]
		public virtual extern short LongMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] set;
		}
		[DispId(1745027089)]
		public virtual extern string DeviceTime
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] set;
		}
		[DispId(1745027088)]
		public virtual extern string SMSC
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)] set;
		}
		[DispId(1745027087)]
		public virtual extern string MessageMemory
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)] set;
		}
		[DispId(1745027086)]
		public virtual extern string LogPath
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)] set;
		}
		[DispId(1745027085)]
		public virtual extern short LogType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)] set;
		}
		/// <summary>
		/// LogSize is the only 32-bit integer property; the other numeric properties are shorts.
		/// </summary>
		[DispId(1745027084)]
		public virtual extern int LogSize
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)] set;
		}
		[DispId(1745027083)]
		public virtual extern short CommandDelay
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)] set;
		}
		[DispId(1745027082)]
		public virtual extern bool AutoDeleteMsg
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] set;
		}
		/// <summary>
		/// Port is a short, so values above 32767 cannot be set.
		/// </summary>
		[DispId(1745027081)]
		public virtual extern short Port
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)] set;
		}
		[DispId(1745027080)]
		public virtual extern bool IsDebug
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)] set;
		}
		[DispId(1745027079)]
		public virtual extern string LicenseTo
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)] set;
		}
		[DispId(1745027078)]
		public virtual extern string PIN
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)] set;
		}
		[DispId(1745027077)]
		public virtual extern short SendRetry
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)] set;
		}
		/// <summary>
		/// Because AutoRejectInCall is typed object, it travels as a VARIANT, and the value read
		/// back needs a type check before use.
		/// </summary>
		[DispId(1745027076)]
		public virtual extern object AutoRejectInCall
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] set;
		}
		[DispId(1745027075)]
		public virtual extern bool EnableCheckPIN
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] get;
			[param : In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] set;
		}
		[DispId(1745027074)]
		public virtual extern string OwnNumber
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] set;
		}
		[DispId(1745027073)]
		public virtual extern string LicenseCode
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] set;
		}
		[DispId(1745027072)]
		public virtual extern string SmsValidity
		{
			[return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)] get;
			[param : In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)] set;
		}
		// Events
		public virtual extern event __SmsControl_OnErrorEventHandler OnError;
		/// <summary>
		/// The event accessors are extern like the methods. The provider removes a handler only
		/// when it Equals one that was added, so pass an equal delegate to unsubscribe.
		/// </summary>
		public virtual extern event __SmsControl_OnReceiveUSSDEventHandler OnReceiveUSSD;
		public virtual extern event __SmsControl_OnReceiveCallEventHandler OnReceiveCall;
		public virtual extern event __SmsControl_OnSendCompleteEventHandler OnSendComplete;
		public virtual extern event __SmsControl_OnReceiveMessageEventHandler OnReceiveMessage;
	}
}
