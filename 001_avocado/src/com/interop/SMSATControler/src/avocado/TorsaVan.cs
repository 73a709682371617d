namespace TorsaVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[ComImport, TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("TorsaVan.__SmsControl\0\0"), Guid("784147CA-AA17-48DF-BAA4-EE8D88932B74"), ClassInterface(ClassInterfaceType.None)]
	public class SmsControlClass : _SmsControl, SmsControl, __SmsControl_Event
	{
		// Methods
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809385)]
		public virtual extern string DisConnect();
		[return : MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809386)]
		public virtual extern cSmsItemS ReadAllSMS([In] readSmsMode readmode);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809387)]
		public virtual extern string Connect();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809391)]
		public virtual extern short GetLastError();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809392)]
		public virtual extern string GetLastErrorDescription();
		[return : MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809393)]
		public virtual extern cSplitItemS GetNowQueue();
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
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809400)]
		public virtual extern string GetBatteryLevel();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809401)]
		public virtual extern string GetSignalLevel();
		[return : MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809402)]
		public virtual extern object ResetDevice();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809403)]
		public virtual extern string ATCommand([MarshalAs(UnmanagedType.BStr), In] string command);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809404)]
		public virtual extern string ParseString([MarshalAs(UnmanagedType.BStr), In] string strBuffer, [In, MarshalAs(UnmanagedType.BStr)] string findLocTags, [MarshalAs(UnmanagedType.BStr), In] string startTags, [In, MarshalAs(UnmanagedType.BStr)] string endTags);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809405)]
		public virtual extern string GetParameter([In] GetParameterList ParameterName);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809407)]
		public virtual extern string SetParameter([In] SetParameterList ParameterName, [In, MarshalAs(UnmanagedType.BStr)] string ParameterValue);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809408)]
		public virtual extern string AddSendSms([MarshalAs(UnmanagedType.BStr), In] string Phone, [In, MarshalAs(UnmanagedType.BStr)] string msg, [In] MsgEncodeType encode = MsgEncodeType.UCS2, [In, MarshalAs(UnmanagedType.BStr)] string smsid = "", [In, MarshalAs(UnmanagedType.BStr)] string CustomTag = "");
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809409)]
		public virtual extern string AddSendWapPush([In, MarshalAs(UnmanagedType.BStr)] string Phone, [MarshalAs(UnmanagedType.BStr), In] string URL, [MarshalAs(UnmanagedType.BStr), In] string msg, [In, MarshalAs(UnmanagedType.BStr)] string smsid = "", [In, MarshalAs(UnmanagedType.BStr)] string CustomTag = "");
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809420)]
		public virtual extern string getLastBuffer();
		[return : MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809421)]
		public virtual extern cSmsItem ReadOneSMS([In] short smsIndex);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809422)]
		public virtual extern bool DeleteSMS([In] short smsIndex);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809427)]
		public virtual extern string AnswerCall();
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809428)]
		public virtual extern string DailCall([MarshalAs(UnmanagedType.BStr), In] string Phone);
		[return : MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809429)]
		public virtual extern string HangUpCall();
	}
}
