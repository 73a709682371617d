/*
 * Declares handler signatures for the five control events; handlers receive the sender and an
 * event object, whose fields the multicaster copies back to its ref parameters after raising.
 */
using System.Runtime.InteropServices.ComTypes;

namespace AxTorsaVan
{
	public delegate void __SmsControl_OnErrorEventHandler(object sender, __SmsControl_OnErrorEvent e);
	public delegate void __SmsControl_OnReceiveUSSDEventHandler(object sender, __SmsControl_OnReceiveUSSDEvent e);
	public delegate void __SmsControl_OnReceiveCallEventHandler(object sender, __SmsControl_OnReceiveCallEvent e);
	public delegate void __SmsControl_OnSendCompleteEventHandler(object sender, __SmsControl_OnSendCompleteEvent e);
	public delegate void __SmsControl_OnReceiveMessageEventHandler(object sender, __SmsControl_OnReceiveMessageEvent e);
}
