/*
 * Drives sending, receiving, calls, USSD and logging through AxSmsControl and checks both the
 * events raised and what GsmModem recorded. The constructor routes OnSendComplete,
 * OnReceiveMessage and OnReceiveCall into blocking queues and then connects, so each test starts
 * on a connected control. The events arrive on the control's own threads, which is why tests wait
 * on those queues with Next or poll with Eventually.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using Stubs;
using Xunit;

namespace TorsaVan.Tests
{
	public class MessagingTests : ModemTest
	{
		/// <summary>
		/// These queues are filled by event handlers on other threads, and the test thread blocks
		/// on them for up to Next's ten-second limit.
		/// </summary>
		private readonly BlockingCollection<TorsaVan.cSmsItem> completed = new BlockingCollection<TorsaVan.cSmsItem>();
		private readonly BlockingCollection<TorsaVan.cSmsItem> received = new BlockingCollection<TorsaVan.cSmsItem>();
		private readonly BlockingCollection<string> calls = new BlockingCollection<string>();

		public MessagingTests()
		{
			// Handlers are attached before Connect, so the queues catch every event raised once
			// the connection is open.
			this.control.OnSendComplete += (sender, e) => this.completed.Add(e.sms);
			this.control.OnReceiveMessage += (sender, e) => this.received.Add(e.smsItem);
			this.control.OnReceiveCall += (sender, e) => this.calls.Add(e.phone);
			this.Connect();
		}

		[Fact]
		public void SendsAnSmsAndReportsItsCompletion()
		{
			// UCS2 keeps the accented and Cyrillic text intact. The completed item carries back
			// the id, tag, number and text given here, and the modem records the number and text.
			Assert.Equal("OK", this.control.AddSendSms("+15551234", "Grüße, привет", TorsaVan.MsgEncodeType.UCS2, "1", "myTest"));
			TorsaVan.cSmsItem item = Next(this.completed);
			Assert.Equal(TorsaVan.SendStatus.Succeed, item.status);
			Assert.Equal("1/myTest/+15551234/Grüße, привет", item.id + "/" + item.CustomTag + "/" + item.Phone + "/" + item.Text);
			Assert.Equal(new[] { "+15551234: Grüße, привет" }, this.modem.Sent);
		}

		[Fact]
		public void ADestinationWithoutDigitsFailsAfterTheRetries()
		{
			// SendRetry 1 allows two attempts in all. Each failed attempt raises its own OnError,
			// hence one Fail completion and two identical errors.
			this.control.SendRetry = 1;
			this.control.AddSendSms("", "hello", TorsaVan.MsgEncodeType.Bits7, "2", "");
			Assert.Equal(TorsaVan.SendStatus.Fail, Next(this.completed).status);
			Assert.Equal("304,AT+CMGS=\"\": +CMS ERROR: 304", Next(this.errors));
			Assert.Equal("304,AT+CMGS=\"\": +CMS ERROR: 304", Next(this.errors));
			Assert.Empty(this.modem.Sent);
		}

		[Fact]
		public void ALongTextGoesInPartsOrIsRefused()
		{
			// 200 seven-bit characters split into parts of 160 and 40, so the queue holds 2 items.
			// Completion is reported once, after which the queue is empty. CommandDelay is raised
			// so both parts are still queued when GetNowQueue counts them.
			string text = new string('a', 160) + new string('b', 40);
			this.control.CommandDelay = 300;
			Assert.Equal("OK", this.control.AddSendSms("+15551234", text, TorsaVan.MsgEncodeType.Bits7, "3", ""));
			Assert.Equal(2, this.control.GetNowQueue().count);
			Assert.Equal(TorsaVan.SendStatus.Succeed, Next(this.completed).status);
			Assert.Equal(0, this.control.GetNowQueue().count);
			Assert.Equal(new[] { "+15551234: " + new string('a', 160), "+15551234: " + new string('b', 40) }, this.modem.Sent);
			// With LongMessage 0 nothing is split: 71 UCS2 characters are refused, while 140
			// eight-bit characters fit one message and are sent as the hex of their bytes.
			// Substring(11) drops the 11-character "+15551234: " prefix.
			this.control.LongMessage = 0;
			Assert.NotEqual("OK", this.control.AddSendSms("+15551234", new string('c', 71), TorsaVan.MsgEncodeType.UCS2, "4", ""));
			Assert.Equal("OK", this.control.AddSendSms("+15551234", new string('c', 140), TorsaVan.MsgEncodeType.Bits8, "5", ""));
			Assert.Equal(TorsaVan.SendStatus.Succeed, Next(this.completed).status);
			Assert.Equal(GsmModem.Hex(Encoding.ASCII.GetBytes(new string('c', 140))), this.modem.Sent[2].Substring(11));
		}

		[Fact]
		public void AWapPushCarriesTheUrlAndTheText()
		{
			// The sent data starts with a fixed header after the number and holds both the URL and
			// the text as ASCII hex.
			this.control.AddSendWapPush("+15551234", "www.example.org", "News", "6", "pushTest");
			Assert.Equal(TorsaVan.SendStatus.Succeed, Next(this.completed).status);
			string data = this.modem.Sent[0];
			Assert.StartsWith("+15551234: 0605040B8423F0", data);
			Assert.Contains(GsmModem.Hex(Encoding.ASCII.GetBytes("www.example.org")), data);
			Assert.Contains(GsmModem.Hex(Encoding.ASCII.GetBytes("News")), data);
		}

		[Fact]
		public void AMessageFromTheNetworkIsReportedReadAndDeleted()
		{
			// Each received message is reported with its storage index: 1 for the first, 2 for the
			// second.
			this.modem.Receive("+15550007777", "hello there");
			TorsaVan.cSmsItem item = Next(this.received);
			Assert.Equal("1/+15550007777/hello there", item.id + "/" + item.Phone + "/" + item.Text);
			this.modem.Receive("+15550008888", "second");
			Next(this.received);
			TorsaVan.cSmsItemS all = this.control.ReadAllSMS(TorsaVan.readSmsMode.ALL);
			Assert.Equal(2, all.count);
			Assert.Equal("2/+15550008888/second", all.get_smsItem(2).id + "/" + all.get_smsItem(2).Phone + "/" + all.get_smsItem(2).Text);
			Assert.Equal("hello there", this.control.ReadOneSMS(1).Text);
			// Deleting frees the slot: reading it then gives null, and a second delete returns
			// false.
			Assert.True(this.control.DeleteSMS(1));
			Assert.Null(this.control.ReadOneSMS(1));
			Assert.False(this.control.DeleteSMS(1));
			// With AutoDeleteMsg the third message is still reported but then removed, leaving
			// only "second" stored. The count is polled because the removal may finish after the
			// event.
			this.control.AutoDeleteMsg = true;
			this.modem.Receive("+15550009999", "gone");
			Assert.Equal("gone", Next(this.received).Text);
			Eventually(() => this.control.ReadAllSMS(TorsaVan.readSmsMode.ALL).count == 1);
		}

		[Fact]
		public void AnIncomingCallIsReportedOnceOrRejected()
		{
			// A ring is reported once. The 3.5-second wait checks that no second report follows
			// while the modem keeps ringing.
			this.modem.Ring("+15550004444");
			Assert.Equal("+15550004444", Next(this.calls));
			System.Threading.Thread.Sleep(3500);
			Assert.Empty(this.calls);
			Assert.Equal("OK", this.control.AnswerCall());
			Assert.False(this.modem.Ringing);
			Assert.Equal("OK", this.control.HangUpCall());
			// With AutoRejectInCall the ringing stops and no OnReceiveCall is raised.
			this.control.AutoRejectInCall = true;
			this.modem.Ring("+15550005555");
			Eventually(() => !this.modem.Ringing);
			Assert.Empty(this.calls);
		}

		[Fact]
		public void AUssdReplyRaisesOnReceiveUssd()
		{
			BlockingCollection<string> replies = new BlockingCollection<string>();
			this.control.OnReceiveUSSD += (sender, e) => replies.Add(e.text);
			// ATCommand returns only OK. The USSD answer arrives later through OnReceiveUSSD.
			Assert.Equal("OK", this.control.ATCommand("AT+CUSD=1,\"*100#\""));
			Assert.Equal("Reply to *100#", Next(replies));
		}

		[Fact]
		public void TheLogHoldsWhatLogTypeAllows()
		{
			// Log lines are compared after their first 20 characters.
			string path = Path.GetTempFileName();
			this.control.LogPath = path;
			// EVENT_ERROR keeps only errors: the manufacturer read and the disconnect write
			// nothing, and the refused clock set writes one line.
			this.control.LogType = (short)TorsaVan.EVENT_TYPE.EVENT_ERROR;
			this.control.GetManufacturer();
			this.control.DeviceTime = "never";
			this.control.DisConnect();
			Assert.Equal(new[] { "ERROR AT+CCLK=\"never\": ERROR" }, Array.ConvertAll(File.ReadAllLines(path), line => line.Substring(20)));
			// IsDebug adds the AT traffic as DEBUG lines, and EVENT_INFO adds the connect notice
			// as the last line.
			this.control.IsDebug = true;
			this.control.LogType = (short)TorsaVan.EVENT_TYPE.EVENT_INFO;
			this.Connect();
			string[] lines = Array.ConvertAll(File.ReadAllLines(path), line => line.Substring(20));
			Assert.Contains("DEBUG -> AT+CLIP=1", lines);
			Assert.Equal("INFO connected to COM" + this.port, lines[lines.Length - 1]);
			// With LogSize 100, the next write leaves the file small: the earlier connect line is
			// gone and the file is under 200 bytes.
			this.control.LogSize = 100;
			this.control.GetModel();
			Assert.DoesNotContain("connected", File.ReadAllText(path));
			Assert.True(new FileInfo(path).Length < 200);
			File.Delete(path);
		}
	}
}
