using AxTorsaVan;
using System.Reflection;

[assembly: AssemblyVersionAttribute("123.0.0.0")]

namespace AxTorsaVan
{
	public class __SmsControl_OnErrorEvent
	{
		public short errorNumber;
		public string errorDescription;

		public __SmsControl_OnErrorEvent(short errorNumber, string errorDescription)
		{
			this.errorNumber = errorNumber;
			this.errorDescription = errorDescription;
		}
	}

	public class __SmsControl_OnReceiveUSSDEvent
	{
		public string text;

		public __SmsControl_OnReceiveUSSDEvent(string text)
		{
			this.text = text;
		}
	}

	public class __SmsControl_OnReceiveCallEvent
	{
		public string phone;

		public __SmsControl_OnReceiveCallEvent(string phone)
		{
			this.phone = phone;
		}
	}

	public class __SmsControl_OnSendCompleteEvent
	{
		public TorsaVan.cSmsItem sms;

		public __SmsControl_OnSendCompleteEvent(TorsaVan.cSmsItem sms)
		{
			this.sms = sms;
		}
	}

	public class __SmsControl_OnReceiveMessageEvent
	{
		public TorsaVan.cSmsItem smsItem;

		public __SmsControl_OnReceiveMessageEvent(TorsaVan.cSmsItem smsItem)
		{
			this.smsItem = smsItem;
		}
	}

	public class AxSmsControlEventMulticaster : TorsaVan.__SmsControl
	{
		AxSmsControl parent;
		public AxSmsControlEventMulticaster(AxSmsControl parent)
		{
			this.parent = parent;
		}

		public virtual void OnError(ref short errorNumber, ref string errorDescription)
		{
			__SmsControl_OnErrorEvent e = new __SmsControl_OnErrorEvent(errorNumber, errorDescription);
			parent.RaiseOnOnError(parent, e);
			errorNumber = e.errorNumber;
			errorDescription = e.errorDescription;
		}

		public virtual void OnReceiveUSSD(ref string text)
		{
			__SmsControl_OnReceiveUSSDEvent e = new __SmsControl_OnReceiveUSSDEvent(text);
			parent.RaiseOnOnReceiveUSSD(parent, e);
			text = e.text;
		}

		public virtual void OnReceiveCall(ref string phone)
		{
			__SmsControl_OnReceiveCallEvent e = new __SmsControl_OnReceiveCallEvent(phone);
			parent.RaiseOnOnReceiveCall(parent, e);
			phone = e.phone;
		}

		public virtual void OnSendComplete(ref TorsaVan.cSmsItem sms)
		{
			__SmsControl_OnSendCompleteEvent e = new __SmsControl_OnSendCompleteEvent(sms);
			parent.RaiseOnOnSendComplete(parent, e);
			sms = e.sms;
		}

		public virtual void OnReceiveMessage(ref TorsaVan.cSmsItem smsItem)
		{
			__SmsControl_OnReceiveMessageEvent e = new __SmsControl_OnReceiveMessageEvent(smsItem);
			parent.RaiseOnOnReceiveMessage(parent, e);
			smsItem = e.smsItem;
		}
	}
}
