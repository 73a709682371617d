// Working replacement for the TorsaVan SMS ActiveX control (the vendor's SmsControl, not to be had
// here). The ActiveX host stand-in (AxHost.cs) creates it for the control's CLSID and connects the
// wrapper's events through its connection point. It opens "COMn" (TCP port 7000+n on localhost, where
// GsmModem.cs stands in for the modem) and speaks AT commands in text mode (27.005/27.007) to it.
// It makes no licence decision of its own: LicenseTo and LicenseCode are kept as set.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using TorsaVan;

namespace Stubs
{
	[Guid("784147CA-AA17-48DF-BAA4-EE8D88932B74"), ClassInterface(ClassInterfaceType.None)]
	public class SmsControl : _SmsControl, UCOMIConnectionPointContainer, UCOMIConnectionPoint
	{
		// The AT query of each GetParameterList value, in the enum's order.
		private static readonly string[] queries = { "AT+CSCA?", "AT+CNMI?", "AT+CMGF?", "AT+CGMI", "AT+CGMM", "AT+CSQ", "AT+CBC",
			"AT+CGSN", "AT+CSCS?", "AT+CCLK?", "AT+CPMS?", "AT+COPS?", "AT+CGMR", "AT+CIMI" };
		// The AT setting of each SetParameterList value, in the enum's order.
		private static readonly string[] settings = { "AT+CNMI={0}", "AT+CMGF={0}", "AT+CSCA=\"{0}\"", "AT+CCLK=\"{0}\"", "ATE{0}" };
		private static readonly Regex final = new Regex("^(OK|ERROR|NO CARRIER|BUSY|NO ANSWER|NO DIALTONE|CONNECT.*|\\+CM[ES] ERROR:.*)$");
		private static readonly Regex failure = new Regex("^(ERROR|\\+CM[ES] ERROR: *(\\d*).*)$");
		private static readonly Regex unsolicited = new Regex("^(RING|\\+CLIP: \"|\\+CMTI: |\\+CUSD: \\d+,\")");

		private readonly Dictionary<int, __SmsControl> sinks = new Dictionary<int, __SmsControl>();
		private readonly object exchangeLock = new object();
		private readonly object logLock = new object();
		private int nextCookie;
		private NetworkStream stream;
		private BlockingCollection<string> replies;
		private BlockingCollection<Action> jobs;
		private SynchronizationContext context;
		private int busy;
		private int queued;
		private volatile bool inCall;
		private short lastError;
		private string lastErrorDescription = "";
		private string lastBuffer = "";
		private string smsc = "";

		public string Settings { get; set; } = "9600,N,8,1";
		public string MobileTag { get; set; }
		public string DeviceInitString { get; set; }
		public short TimeOut { get; set; } = 30;
		public short EncodeType { get; set; }
		public short LongMessage { get; set; } = 1;
		public string MessageMemory { get; set; }
		public string LogPath { get; set; }
		public short LogType { get; set; } = 7;
		public int LogSize { get; set; } = 1048576;
		public short CommandDelay { get; set; }
		public bool AutoDeleteMsg { get; set; }
		public short Port { get; set; }
		public bool IsDebug { get; set; }
		public string LicenseTo { get; set; }
		public string PIN { get; set; }
		public short SendRetry { get; set; } = 2;
		public object AutoRejectInCall { get; set; } = false;
		public bool EnableCheckPIN { get; set; }
		public string OwnNumber { get; set; }
		public string LicenseCode { get; set; }
		public string SmsValidity { get; set; } = "167";

		// The device's, not the caller's: a set is ignored.
		public DeviceStateEnum DeviceState
		{
			get { return this.stream == null ? DeviceStateEnum.NoOpen : this.busy > 0 ? DeviceStateEnum.Busy : DeviceStateEnum.Free; }
			set { }
		}

		public string DeviceTime
		{
			get { return this.GetParameter(GetParameterList.g_TimeDate); }
			set { this.SetParameter(SetParameterList.s_Time, value); }
		}

		public string SMSC
		{
			get { return this.smsc; }
			set
			{
				this.smsc = value;
				if(this.stream != null)
					this.Exchange("AT+CSCA=\"" + value + "\"", null);
			}
		}

		public string Connect()
		{
			if(this.stream != null)
				return "OK";
			if(!Regex.IsMatch(this.Settings ?? "", "^\\d+,[NEOMS],[5-8],(1|1\\.5|2)$", RegexOptions.IgnoreCase))
				return this.Refuse("bad Settings \"" + this.Settings + "\", baud,parity,databits,stopbits expected");
			TcpClient client = new TcpClient();
			try
			{
				client.Connect(IPAddress.Loopback, GsmModem.BasePort + this.Port);
			}
			catch(SocketException)
			{
				client.Close();
				return this.Refuse("no modem on COM" + this.Port);
			}
			this.context = SynchronizationContext.Current;
			this.replies = new BlockingCollection<string>();
			this.jobs = new BlockingCollection<Action>();
			this.stream = client.GetStream();
			this.Start(this.ReadLoop, this.stream);
			this.Start(this.WorkLoop, this.jobs);
			string reason = this.Initialise();
			if(reason != null)
			{
				this.Close();
				return this.Refuse(reason);
			}
			this.Log(EVENT_TYPE.EVENT_INFO, "connected to COM" + this.Port);
			return "OK";
		}

		// The modem's set-up after the port opens: null when done, else why not.
		private string Initialise()
		{
			string reason = this.Step("AT") ?? this.Step("ATE0") ?? this.Step(this.DeviceInitString);
			if(reason == null && this.EnableCheckPIN)
			{
				string reply = this.Exchange("AT+CPIN?", null);
				if(reply == null)
					return this.lastErrorDescription;
				if(reply.Contains("SIM PIN") && this.Step("AT+CPIN=\"" + this.PIN + "\"") != null)
					return "wrong PIN";
			}
			string memory = string.IsNullOrEmpty(this.MessageMemory) ? null : "AT+CPMS=\"" + this.MessageMemory + "\"";
			return reason ?? this.Step("AT+CMGF=1") ?? this.Step("AT+CSCS=\"UCS2\"") ?? this.Step(memory) ?? this.Step("AT+CNMI=2,1,0,0,0") ?? this.Step("AT+CLIP=1");
		}

		private string Step(string command)
		{
			if(string.IsNullOrEmpty(command))
				return null;
			string reply = this.Exchange(command, null);
			return IsOk(reply) ? null : this.lastErrorDescription;
		}

		private string Refuse(string reason)
		{
			this.Log(EVENT_TYPE.EVENT_ERROR, "connect: " + reason);
			return reason;
		}

		public string DisConnect()
		{
			if(this.queued > 0)
				this.Log(EVENT_TYPE.EVENT_WARNING, this.queued + " parts not sent are dropped");
			this.Close();
			this.Log(EVENT_TYPE.EVENT_INFO, "disconnected from COM" + this.Port);
			return "OK";
		}

		private void Close()
		{
			NetworkStream open = Interlocked.Exchange(ref this.stream, null);
			if(open == null)
				return;
			this.jobs.CompleteAdding();
			this.queued = 0;
			this.inCall = false;
			open.Close();
		}

		private void Start(ParameterizedThreadStart loop, object state)
		{
			Thread thread = new Thread(loop);
			thread.IsBackground = true;
			thread.Start(state);
		}

		// Splits what the modem says into lines: unsolicited ones go to the worker, the rest answer a command.
		private void ReadLoop(object state)
		{
			NetworkStream input = (NetworkStream)state;
			BlockingCollection<string> lines = this.replies;
			BlockingCollection<Action> work = this.jobs;
			StringBuilder buffer = new StringBuilder();
			try
			{
				int b;
				while((b = input.ReadByte()) >= 0)
				{
					if(b == '\r' || b == '\n')
					{
						string line = buffer.ToString().Trim();
						buffer.Length = 0;
						if(line == "NO CARRIER")
							this.inCall = false;
						if(unsolicited.IsMatch(line))
							work.Add(() => this.Unsolicited(line));
						else if(line.Length > 0)
							lines.Add(line);
					}
					else if(buffer.Append((char)b).ToString() == "> ")
					{
						lines.Add(">");
						buffer.Length = 0;
					}
				}
			}
			catch(Exception)
			{
			}
			bool lost = this.stream == input;
			if(lost)
				this.Close();
			lines.CompleteAdding();
			if(lost)
				this.Error(-1, "lost the port COM" + this.Port);
		}

		private void WorkLoop(object state)
		{
			BlockingCollection<Action> work = (BlockingCollection<Action>)state;
			foreach(Action job in work.GetConsumingEnumerable())
			{
				if(work.IsAddingCompleted)
					return;
				job();
			}
		}

		// One AT exchange: the command (and, after the "> " prompt, the text and Ctrl-Z), then the reply
		// up to its final result code. Null when no reply came in TimeOut seconds or the port closed.
		private string Exchange(string command, string text)
		{
			lock(this.exchangeLock)
			{
				NetworkStream open = this.stream;
				if(open == null)
				{
					this.Error(-1, command + ": COM" + this.Port + " is not open");
					return null;
				}
				Interlocked.Increment(ref this.busy);
				try
				{
					if(this.CommandDelay > 0)
						Thread.Sleep(this.CommandDelay);
					string line;
					while(this.replies.TryTake(out line))
					{
					}
					this.Debug("-> " + command);
					this.Write(open, command + "\r");
					List<string> lines = new List<string>();
					DateTime deadline = DateTime.Now.AddSeconds(Math.Max((short)1, this.TimeOut));
					while(this.replies.TryTake(out line, (int)Math.Max(0, (deadline - DateTime.Now).TotalMilliseconds)))
					{
						if(line == ">" && text != null)
						{
							this.Write(open, text + "\x1A");
							text = null;
						}
						else if(line != command)
							lines.Add(line);
						if(!final.IsMatch(line))
							continue;
						this.lastBuffer = string.Join("\r\n", lines.ToArray());
						this.Debug("<- " + this.lastBuffer);
						Match error = failure.Match(line);
						if(error.Success)
							this.Error(error.Groups[2].Length > 0 ? short.Parse(error.Groups[2].Value) : (short)100, command + ": " + line);
						return this.lastBuffer;
					}
					if(this.stream == open)
						this.Error(-1, command + ": no answer from the modem on COM" + this.Port + " in " + this.TimeOut + " s");
					return null;
				}
				finally
				{
					Interlocked.Decrement(ref this.busy);
				}
			}
		}

		private void Write(NetworkStream open, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			try
			{
				open.Write(bytes, 0, bytes.Length);
			}
			catch(IOException)
			{
			}
			catch(ObjectDisposedException)
			{
			}
		}

		// A reply that ended in OK; a missing one (null) did not.
		private static bool IsOk(string reply)
		{
			return reply != null && reply.EndsWith("OK");
		}

		// A command's reply, or what went wrong.
		private string Command(string command)
		{
			return this.Exchange(command, null) ?? this.lastErrorDescription;
		}

		private void Error(short code, string description)
		{
			this.lastError = code;
			this.lastErrorDescription = description;
			this.Log(EVENT_TYPE.EVENT_ERROR, description);
			this.Raise(delegate(__SmsControl sink) { sink.OnError(ref code, ref description); });
		}

		// Events reach the sinks on the thread that called Connect, or on this one where it had no context.
		private void Raise(Action<__SmsControl> call)
		{
			List<__SmsControl> targets;
			lock(this.sinks)
				targets = new List<__SmsControl>(this.sinks.Values);
			SendOrPostCallback run = delegate
			{
				foreach(__SmsControl sink in targets)
					call(sink);
			};
			if(this.context != null)
				this.context.Post(run, null);
			else
				run(null);
		}

		private void Unsolicited(string line)
		{
			Match m;
			if((m = Regex.Match(line, "^\\+CLIP: \"([^\"]*)\"")).Success && !this.inCall)
			{
				string phone = m.Groups[1].Value;
				this.inCall = true;
				if(Convert.ToBoolean(this.AutoRejectInCall))
				{
					this.Log(EVENT_TYPE.EVENT_INFO, "call from " + phone + " rejected");
					this.HangUpCall();
				}
				else
				{
					this.Log(EVENT_TYPE.EVENT_INFO, "call from " + phone);
					this.Raise(delegate(__SmsControl sink) { sink.OnReceiveCall(ref phone); });
				}
			}
			else if((m = Regex.Match(line, "^\\+CMTI: \"\\w*\",(\\d+)")).Success)
			{
				short index = short.Parse(m.Groups[1].Value);
				cSmsItem item = this.ReadOneSMS(index);
				if(item == null)
					return;
				this.Log(EVENT_TYPE.EVENT_INFO, "received from " + item.Phone + ": " + item.Text);
				this.Raise(delegate(__SmsControl sink) { sink.OnReceiveMessage(ref item); });
				if(this.AutoDeleteMsg)
					this.DeleteSMS(index);
			}
			else if((m = Regex.Match(line, "^\\+CUSD: \\d+,\"([^\"]*)\"")).Success)
			{
				string text = FromUcs2(m.Groups[1].Value);
				this.Raise(delegate(__SmsControl sink) { sink.OnReceiveUSSD(ref text); });
			}
		}

		public string AddSendSms(string Phone, string msg, MsgEncodeType encode, string smsid, string CustomTag)
		{
			msg = msg ?? "";
			List<string> parts = new List<string>();
			if(encode == MsgEncodeType.Bits8)
			{
				byte[] data = Encoding.UTF8.GetBytes(msg);
				for(int i = 0; i == 0 || i < data.Length; i += 140)
				{
					byte[] part = new byte[Math.Min(140, data.Length - i)];
					Array.Copy(data, i, part, 0, part.Length);
					parts.Add(GsmModem.Hex(part));
				}
			}
			else
			{
				int size = encode == MsgEncodeType.Bits7 ? 160 : 70;
				for(int i = 0; i == 0 || i < msg.Length; i += size)
					parts.Add(ToUcs2(msg.Substring(i, Math.Min(size, msg.Length - i))));
			}
			if(parts.Count > 1 && this.LongMessage == 0)
				return "message too long for one SMS and LongMessage is 0";
			return this.Queue(new SmsItem(smsid, CustomTag, Phone, msg), 17, encode == MsgEncodeType.Bits7 ? 0 : encode == MsgEncodeType.Bits8 ? 4 : 8, parts);
		}

		// A Service Indication (WBXML) in a WSP push, with a UDH for ports 9200 -> 2948, as 8-bit data.
		public string AddSendWapPush(string Phone, string URL, string msg, string smsid, string CustomTag)
		{
			List<byte> data = new List<byte>(new byte[] { 0x06, 0x05, 0x04, 0x0B, 0x84, 0x23, 0xF0, 0x01, 0x06, 0x01, 0xAE,
				0x02, 0x05, 0x6A, 0x00, 0x45, 0xC6, 0x0B, 0x03 });
			data.AddRange(Encoding.UTF8.GetBytes(URL ?? ""));
			data.AddRange(new byte[] { 0x00, 0x01, 0x03 });
			data.AddRange(Encoding.UTF8.GetBytes(msg ?? ""));
			data.AddRange(new byte[] { 0x00, 0x01, 0x01 });
			if(data.Count > 140)
				return "WAP push too long for one SMS";
			return this.Queue(new SmsItem(smsid, CustomTag, Phone, msg), 0x51, 0xF5, new List<string> { GsmModem.Hex(data.ToArray()) });
		}

		private string Queue(SmsItem item, int firstOctet, int dcs, List<string> parts)
		{
			BlockingCollection<Action> work = this.jobs;
			if(this.stream == null)
				return "not connected";
			Interlocked.Add(ref this.queued, parts.Count);
			work.Add(delegate
			{
				Interlocked.Increment(ref this.busy);
				try
				{
					this.SendParts(item, firstOctet, dcs, parts, work);
				}
				finally
				{
					Interlocked.Decrement(ref this.busy);
				}
			});
			return "OK";
		}

		// Sends part after part, each tried 1 + SendRetry times, then raises OnSendComplete.
		private void SendParts(SmsItem item, int firstOctet, int dcs, List<string> parts, BlockingCollection<Action> work)
		{
			bool sent = true;
			for(int i = 0; sent && i < parts.Count; i++)
			{
				sent = false;
				for(int attempt = 0; !sent && attempt <= this.SendRetry; attempt++)
				{
					if(work.IsAddingCompleted)
						return;
					if(attempt > 0)
						this.Log(EVENT_TYPE.EVENT_WARNING, "retrying part " + (i + 1) + " to " + item.Phone);
					string validity = string.IsNullOrEmpty(this.SmsValidity) ? "167" : this.SmsValidity;
					string reply = this.Exchange("AT+CSMP=" + firstOctet + "," + validity + ",0," + dcs, null);
					sent = IsOk(reply) && IsOk(this.Exchange("AT+CMGS=\"" + item.Phone + "\"", parts[i]));
				}
				if(!work.IsAddingCompleted)
					Interlocked.Add(ref this.queued, sent ? -1 : i - parts.Count);
			}
			item.status = sent ? SendStatus.Succeed : SendStatus.Fail;
			item.SendDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			this.Log(sent ? EVENT_TYPE.EVENT_INFO : EVENT_TYPE.EVENT_ERROR, "message " + item.id + " to " + item.Phone + (sent ? " sent" : " not sent"));
			cSmsItem result = item;
			this.Raise(delegate(__SmsControl sink) { sink.OnSendComplete(ref result); });
		}

		public cSplitItemS GetNowQueue()
		{
			return new SplitItems((short)this.queued);
		}

		public cSmsItemS ReadAllSMS(readSmsMode readmode)
		{
			string reply = this.Exchange("AT+CMGL=\"" + readmode + "\"", null);
			return IsOk(reply) ? new SmsItems(this.Items(reply, null)) : null;
		}

		public cSmsItem ReadOneSMS(short smsIndex)
		{
			string reply = this.Exchange("AT+CMGR=" + smsIndex, null);
			List<cSmsItem> items = IsOk(reply) ? this.Items(reply, smsIndex.ToString()) : null;
			return items != null && items.Count > 0 ? items[0] : null;
		}

		// The messages of a +CMGL or +CMGR reply: a header line, then the text.
		private List<cSmsItem> Items(string reply, string index)
		{
			List<cSmsItem> items = new List<cSmsItem>();
			string[] lines = reply.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			for(int i = 0; i + 1 < lines.Length; i++)
			{
				Match m = Regex.Match(lines[i], "^\\+CMG[LR]: (\\d*),?\"[^\"]*\",\"([^\"]*)\",[^,]*,\"([^\"]*)\"");
				if(m.Success)
				{
					SmsItem item = new SmsItem(index ?? m.Groups[1].Value, "", m.Groups[2].Value, FromUcs2(lines[i + 1]));
					item.SendDateTime = m.Groups[3].Value;
					items.Add(item);
				}
			}
			return items;
		}

		public bool DeleteSMS(short smsIndex)
		{
			string reply = this.Exchange("AT+CMGD=" + smsIndex, null);
			return IsOk(reply);
		}

		public string DailCall(string Phone)
		{
			return this.Command("ATD" + Phone + ";");
		}

		public string AnswerCall()
		{
			return this.Command("ATA");
		}

		public string HangUpCall()
		{
			this.inCall = false;
			return this.Command("ATH");
		}

		public string ATCommand(string command)
		{
			return this.Command(command);
		}

		public string getLastBuffer()
		{
			return this.lastBuffer;
		}

		public object ResetDevice()
		{
			return this.Command("ATZ");
		}

		// From the first findLocTags, the text between the next startTags and the following endTags.
		public string ParseString(string strBuffer, string findLocTags, string startTags, string endTags)
		{
			strBuffer = strBuffer ?? "";
			int at = strBuffer.IndexOf(findLocTags ?? "");
			int start = at < 0 ? -1 : strBuffer.IndexOf(startTags ?? "", at);
			if(start < 0)
				return "";
			start += (startTags ?? "").Length;
			int end = strBuffer.IndexOf(endTags ?? "", start);
			return end < 0 ? "" : strBuffer.Substring(start, end - start);
		}

		// The value read off the query's reply: its first quoted string, else all after "+XXX: ".
		public string GetParameter(GetParameterList ParameterName)
		{
			string reply = this.Exchange(queries[(int)ParameterName], null);
			if(!IsOk(reply) || reply == "OK")
				return "";
			string value = Regex.Replace(reply.Split('\r')[0], "^\\+\\w+: *", "");
			Match quoted = Regex.Match(value, "\"([^\"]*)\"");
			return quoted.Success ? quoted.Groups[1].Value : value;
		}

		public string SetParameter(SetParameterList ParameterName, string ParameterValue)
		{
			if(ParameterName == SetParameterList.s_EchoOn)
				ParameterValue = ParameterValue == "1" || "true".Equals(ParameterValue, StringComparison.OrdinalIgnoreCase) ? "1" : "0";
			return this.Command(string.Format(settings[(int)ParameterName], ParameterValue));
		}

		public string GetManufacturer()
		{
			return this.GetParameter(GetParameterList.g_DeviceManufacturer);
		}

		public string GetModel()
		{
			return this.GetParameter(GetParameterList.g_deviceModel);
		}

		public string GetFirmware()
		{
			return this.GetParameter(GetParameterList.g_Firmware);
		}

		public string GetNetworkInfo()
		{
			return this.GetParameter(GetParameterList.g_NetWorkInfo);
		}

		public string GetIMEI()
		{
			return this.GetParameter(GetParameterList.g_DeviceIMEI);
		}

		public string GetIMSI()
		{
			return this.GetParameter(GetParameterList.g_DeviceIMSI);
		}

		public string GetBatteryLevel()
		{
			return this.GetParameter(GetParameterList.g_DevicePower);
		}

		public string GetSignalLevel()
		{
			return this.GetParameter(GetParameterList.g_SignalStrength);
		}

		public short GetLastError()
		{
			return this.lastError;
		}

		public string GetLastErrorDescription()
		{
			return this.lastErrorDescription;
		}

		private void Log(EVENT_TYPE type, string text)
		{
			if(((EVENT_TYPE)this.LogType & type) != 0)
				this.Append(type.ToString().Substring(6), text);
		}

		private void Debug(string text)
		{
			if(this.IsDebug)
				this.Append("DEBUG", text);
		}

		// Appends to the file at LogPath, started anew once it has grown past LogSize bytes.
		private void Append(string kind, string text)
		{
			string path = this.LogPath;
			if(string.IsNullOrEmpty(path))
				return;
			lock(this.logLock)
			{
				try
				{
					if(this.LogSize > 0 && File.Exists(path) && new FileInfo(path).Length >= this.LogSize)
						File.Delete(path);
					File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + kind + " " + text.Replace("\r\n", " ") + Environment.NewLine);
				}
				catch(IOException)
				{
				}
				catch(UnauthorizedAccessException)
				{
				}
			}
		}

		private static string ToUcs2(string text)
		{
			return GsmModem.Hex(Encoding.BigEndianUnicode.GetBytes(text));
		}

		// Texts come as hex of UTF-16BE in the UCS2 character set; anything else stays as it is.
		private static string FromUcs2(string text)
		{
			return text.Length % 4 == 0 && Regex.IsMatch(text, "^[0-9A-Fa-f]*$") ? Encoding.BigEndianUnicode.GetString(GsmModem.Unhex(text)) : text;
		}

		void UCOMIConnectionPointContainer.EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			// Throws here. The COM contract for IConnectionPointContainer expects
			// EnumConnectionPoints to return an enumerator over the container's connection points.
			throw new NotSupportedException();
		}

		void UCOMIConnectionPointContainer.FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			if(riid != typeof(__SmsControl).GUID)
				throw new COMException("no connection point for " + riid, unchecked((int)0x80040200));
			ppCP = this;
		}

		void UCOMIConnectionPoint.GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(__SmsControl).GUID;
		}

		void UCOMIConnectionPoint.GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		void UCOMIConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
		{
			lock(this.sinks)
			{
				pdwCookie = ++this.nextCookie;
				this.sinks.Add(pdwCookie, (__SmsControl)pUnkSink);
			}
		}

		void UCOMIConnectionPoint.Unadvise(int dwCookie)
		{
			lock(this.sinks)
				this.sinks.Remove(dwCookie);
		}

		void UCOMIConnectionPoint.EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}

		private class SmsItem : cSmsItem
		{
			public SmsItem(string id, string customTag, string phone, string text)
			{
				this.id = id;
				this.CustomTag = customTag;
				this.Phone = phone;
				this.Text = text;
			}

			public string id { get; private set; }
			public string CustomTag { get; private set; }
			public string Phone { get; private set; }
			public string Text { get; private set; }
			public SendStatus status { get; set; }
			public string SendDateTime { get; set; }
		}

		private class SmsItems : cSmsItemS
		{
			private readonly List<cSmsItem> items;

			public SmsItems(List<cSmsItem> items)
			{
				this.items = items;
			}

			public short count
			{
				get { return (short)this.items.Count; }
			}

			// 1-based, as the control's collections are.
			public cSmsItem get_smsItem(short index)
			{
				return this.items[index - 1];
			}
		}

		private class SplitItems : cSplitItemS
		{
			public SplitItems(short count)
			{
				this.count = count;
			}

			public short count { get; private set; }
		}
	}
}
