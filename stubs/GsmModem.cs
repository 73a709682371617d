// Stand-in for the GSM modem on a serial port (a device, not to be had here). "COMn" is TCP port
// 7000+n on localhost. It answers the AT commands (27.005/27.007, text mode) that the control sends,
// holds 30 storage places and prints every command and reply. Its console plays the network:
//   sms <from> <text>   stores an unread message and sends +CMTI
//   ring <from>         sends RING and +CLIP every few seconds until ATA, ATH or hangup
//   hangup              ends the call: NO CARRIER
// Run: mono Stubs.exe n [--pin PIN]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Stubs
{
	public class GsmModem
	{
		public const int BasePort = 7000;

		public string Manufacturer = "StandIn Modems";
		public string Model = "GSM-1";
		public string Revision = "1.0.0";
		public string Imei = "356938035643809";
		public string Imsi = "001010123456789";
		public string OwnNumber = "+15550100000";
		public string Smsc = "+15550109999";
		public string Operator = "StandIn Net";
		public int Signal = 21;
		public int Battery = 80;
		// What the network was given: "destination: text", 8-bit data as hex.
		public readonly List<string> Sent = new List<string>();

		private readonly int comPort;
		private readonly string pin;
		private bool unlocked;
		private TimeSpan clockOffset;
		private bool echo = true;
		private int cmgf;
		private string cscs = "IRA";
		private int[] csmp = { 17, 167, 0, 0 };
		private string cnmi = "0,0,0,0,0";
		private int clip;
		private int messageReference;
		private readonly string[][] storage = new string[30][];	// status, from, time, text
		private TcpListener listener;
		private NetworkStream stream;
		private Timer ringTimer;
		private string caller;

		public GsmModem(int comPort, string pin)
		{
			this.comPort = comPort;
			this.pin = pin;
		}

		public static void Main(string[] args)
		{
			int n = int.Parse(args[0]);
			GsmModem modem = new GsmModem(n, args.Length > 2 && args[1] == "--pin" ? args[2] : null);
			modem.Start();
			Console.WriteLine("GSM modem stand-in for COM{0} on 127.0.0.1:{1}; commands: sms <from> <text>, ring <from>, hangup", n, BasePort + n);
			string line;
			while((line = Console.ReadLine()) != null)
				modem.ConsoleLine(line);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			this.listener = new TcpListener(IPAddress.Loopback, BasePort + this.comPort);
			this.listener.Start();
			Thread accept = new Thread(this.AcceptLoop);
			accept.IsBackground = true;
			accept.Start();
		}

		public void Stop()
		{
			this.listener.Stop();
			lock(this)
			{
				this.StopRinging();
				if(this.stream != null)
					this.stream.Close();
			}
		}

		public bool Ringing
		{
			get { return this.ringTimer != null; }
		}

		private bool Locked
		{
			get { return this.pin != null && !this.unlocked; }
		}

		// One line typed at the console.
		public void ConsoleLine(string line)
		{
			string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 3 && words[0] == "sms")
				this.Receive(words[1], words[2]);
			else if(words.Length == 2 && words[0] == "ring")
				this.Ring(words[1]);
			else if(words.Length == 1 && words[0] == "hangup")
				this.HangUp();
			else
				Console.WriteLine("commands: sms <from> <text>, ring <from>, hangup");
		}

		public void Receive(string from, string text)
		{
			lock(this)
			{
				int i = Array.IndexOf(this.storage, null);
				if(i < 0)
				{
					Console.WriteLine("storage full, message from {0} lost", from);
					return;
				}
				this.storage[i] = new string[] { "REC UNREAD", from, this.Clock(), text };
				Console.WriteLine("message from {0} stored at {1}: {2}", from, i + 1, text);
				string[] mode = this.cnmi.Split(',');
				if(mode.Length > 1 && mode[1] != "0")
					this.Write("+CMTI: \"SM\"," + (i + 1));
			}
		}

		public void Ring(string from)
		{
			lock(this)
			{
				this.StopRinging();
				this.caller = from;
				this.ringTimer = new Timer(delegate
				{
					lock(this)
					{
						if(this.ringTimer == null)
							return;
						this.Write("RING");
						if(this.clip == 1)
							this.Write("+CLIP: \"" + from + "\",145");
					}
				}, null, 0, 3000);
			}
		}

		public void HangUp()
		{
			lock(this)
			{
				if(this.caller != null)
					this.Write("NO CARRIER");
				this.StopRinging();
				this.caller = null;
			}
		}

		private void StopRinging()
		{
			if(this.ringTimer != null)
				this.ringTimer.Dispose();
			this.ringTimer = null;
		}

		private void AcceptLoop()
		{
			while(true)
			{
				TcpClient client;
				try
				{
					client = this.listener.AcceptTcpClient();
				}
				catch(Exception)
				{
					return;
				}
				Console.WriteLine("-- port COM{0} opened", this.comPort);
				lock(this)
					this.stream = client.GetStream();
				try
				{
					this.Serve(client.GetStream());
				}
				catch(Exception)
				{
				}
				lock(this)
					this.stream = null;
				client.Close();
				Console.WriteLine("-- port COM{0} closed", this.comPort);
			}
		}

		// Reads commands ended by CR; after a "> " prompt, the message text ended by Ctrl-Z (ESC cancels).
		private void Serve(NetworkStream input)
		{
			StringBuilder buffer = new StringBuilder();
			string destination = null;
			int b;
			while((b = input.ReadByte()) >= 0)
			{
				char c = (char)b;
				lock(this)
				{
					if(destination != null && (c == '\x1A' || c == '\x1B'))
					{
						if(c == '\x1A')
							this.Submit(destination, buffer.ToString());
						else
							this.Write("OK");
						destination = null;
						buffer.Length = 0;
					}
					else if(destination == null && (c == '\r' || c == '\n'))
					{
						string line = buffer.ToString().Trim();
						buffer.Length = 0;
						if(line.Length > 0)
						{
							Console.WriteLine("<- " + line);
							if(this.echo)
								this.Send(line + "\r\n");
							try
							{
								destination = this.Command(line);
							}
							catch(FormatException)
							{
								this.Write("ERROR");
							}
						}
					}
					else
						buffer.Append(c);
				}
			}
		}

		// Answers one command line; returns the destination when it gave the "> " prompt.
		private string Command(string line)
		{
			string up = line.ToUpperInvariant();
			Match m;
			if(!up.StartsWith("AT"))
				this.Write("ERROR");
			else if(up == "AT")
				this.Ok();
			else if(up == "ATZ")
			{
				this.echo = true;
				this.Ok();
			}
			else if((m = Regex.Match(up, "^ATE([01]?)$")).Success)
			{
				this.echo = m.Groups[1].Value == "1";
				this.Ok();
			}
			else if(up == "AT+CGMI")
				this.Ok(this.Manufacturer);
			else if(up == "AT+CGMM")
				this.Ok(this.Model);
			else if(up == "AT+CGMR")
				this.Ok(this.Revision);
			else if(up == "AT+CGSN")
				this.Ok(this.Imei);
			else if(up == "AT+CSQ")
				this.Ok("+CSQ: " + this.Signal + ",99");
			else if(up == "AT+CBC")
				this.Ok("+CBC: 0," + this.Battery);
			else if(up == "AT+CPIN?")
				this.Ok("+CPIN: " + (this.Locked ? "SIM PIN" : "READY"));
			else if((m = Regex.Match(line, "^AT\\+CPIN=\"?([^\"]*)\"?$", RegexOptions.IgnoreCase)).Success)
			{
				// A wrong PIN only gives +CME ERROR: 16 and may be tried again without limit. A
				// real SIM blocks after three wrong tries and then asks for the PUK.
				if(this.Locked && m.Groups[1].Value != this.pin)
					this.Write("+CME ERROR: 16");
				else
				{
					this.unlocked = true;
					this.Ok();
				}
			}
			else if(up == "AT+CCLK?")
				this.Ok("+CCLK: \"" + this.Clock() + "\"");
			else if((m = Regex.Match(up, "^AT\\+CCLK=\"(\\d\\d/\\d\\d/\\d\\d,\\d\\d:\\d\\d:\\d\\d)([+-]\\d\\d)?\"$")).Success)
			{
				// The zone in the optional [+-]nn group is dropped, and only the offset from the
				// local clock is kept. Clock then always appends "+00", where a real modem gives
				// back the zone that was set.
				this.clockOffset = DateTime.ParseExact(m.Groups[1].Value, "yy/MM/dd,HH:mm:ss", CultureInfo.InvariantCulture) - DateTime.Now;
				this.Ok();
			}
			else if(up == "AT+CSCS?")
				this.Ok("+CSCS: \"" + this.cscs + "\"");
			else if((m = Regex.Match(up, "^AT\\+CSCS=\"(GSM|IRA|UCS2)\"$")).Success)
			{
				this.cscs = m.Groups[1].Value;
				this.Ok();
			}
			else if(up == "AT+CLIP?")
				this.Ok("+CLIP: " + this.clip + ",1");
			else if((m = Regex.Match(up, "^AT\\+CLIP=([01])$")).Success)
			{
				this.clip = int.Parse(m.Groups[1].Value);
				this.Ok();
			}
			else if(up == "ATA")
			{
				if(this.ringTimer == null)
					this.Write("NO CARRIER");
				else
				{
					this.StopRinging();
					Console.WriteLine("-- call from {0} answered", this.caller);
					this.Ok();
				}
			}
			else if(up == "ATH")
			{
				this.StopRinging();
				this.caller = null;
				this.Ok();
			}
			else if(this.Locked && Regex.IsMatch(up, "^AT(D|\\+C(MG|SCA|IMI|NUM|PMS|OPS|USD|NMI|SMP))"))
				this.Write("+CME ERROR: 11");
			else if(up == "AT+CIMI")
				this.Ok(this.Imsi);
			else if(up == "AT+CNUM")
				this.Ok("+CNUM: \"\",\"" + this.OwnNumber + "\",145");
			else if(up == "AT+COPS?")
				this.Ok("+COPS: 0,0,\"" + this.Operator + "\"");
			else if(up == "AT+CSCA?")
				this.Ok("+CSCA: \"" + this.Smsc + "\",145");
			else if((m = Regex.Match(up, "^AT\\+CSCA=\"([^\"]*)\"(,\\d+)?$")).Success)
			{
				this.Smsc = m.Groups[1].Value;
				this.Ok();
			}
			else if(up == "AT+CMGF?")
				this.Ok("+CMGF: " + this.cmgf);
			else if((m = Regex.Match(up, "^AT\\+CMGF=([01])$")).Success)
			{
				this.cmgf = int.Parse(m.Groups[1].Value);
				this.Ok();
			}
			else if(up == "AT+CSMP?")
				this.Ok("+CSMP: " + string.Join(",", this.csmp));
			else if((m = Regex.Match(up, "^AT\\+CSMP=(\\d{1,3}),(\\d{1,3}),(\\d{1,3}),(\\d{1,3})$")).Success)
			{
				int[] values = new int[4];
				for(int i = 0; i < 4; i++)
					values[i] = int.Parse(m.Groups[i + 1].Value);
				if(Array.Exists(values, v => v > 255))
					this.Write("ERROR");
				else
				{
					this.csmp = values;
					this.Ok();
				}
			}
			else if(up == "AT+CNMI?")
				this.Ok("+CNMI: " + this.cnmi);
			else if((m = Regex.Match(up, "^AT\\+CNMI=([0-3](,[0-3]){0,4})$")).Success)
			{
				this.cnmi = m.Groups[1].Value;
				this.Ok();
			}
			else if(up == "AT+CPMS?")
				this.Ok(string.Format("+CPMS: \"SM\",{0},30,\"SM\",{0},30,\"SM\",{0},30", this.Used));
			else if(Regex.IsMatch(up, "^AT\\+CPMS=\"(SM|ME|MT)\"(,\"(SM|ME|MT)\"){0,2}$"))
				this.Ok(string.Format("+CPMS: {0},30,{0},30,{0},30", this.Used));
			else if(this.cmgf == 1 && (m = Regex.Match(line, "^AT\\+CMGS=\"([^\"]*)\"(,\\d+)?$", RegexOptions.IgnoreCase)).Success)
			{
				if(!Regex.IsMatch(m.Groups[1].Value, "\\d"))
					this.Write("+CMS ERROR: 304");
				else
				{
					this.Send("\r\n> ");
					Console.WriteLine("-> > ");
					return m.Groups[1].Value;
				}
			}
			else if(this.cmgf == 1 && (m = Regex.Match(up, "^AT\\+CMGL(=\"(ALL|REC UNREAD|REC READ)\")?$")).Success)
			{
				List<string> lines = new List<string>();
				for(int i = 0; i < this.storage.Length; i++)
				{
					string[] sms = this.storage[i];
					if(sms != null && (!m.Groups[1].Success && sms[0] == "REC UNREAD" || m.Groups[2].Value == "ALL" || m.Groups[2].Value == sms[0]))
					{
						lines.Add(string.Format("+CMGL: {0},\"{1}\",\"{2}\",,\"{3}\"", i + 1, sms[0], sms[1], sms[2]));
						lines.Add(this.Encode(sms[3]));
						sms[0] = "REC READ";
					}
				}
				this.Ok(lines.ToArray());
			}
			else if(this.cmgf == 1 && (m = Regex.Match(up, "^AT\\+CMGR=(\\d+)$")).Success)
			{
				string[] sms = this.Stored(m.Groups[1].Value);
				if(sms == null)
					this.Write("+CMS ERROR: 321");
				else
				{
					this.Ok(string.Format("+CMGR: \"{0}\",\"{1}\",,\"{2}\"", sms[0], sms[1], sms[2]), this.Encode(sms[3]));
					sms[0] = "REC READ";
				}
			}
			else if((m = Regex.Match(up, "^AT\\+CMGD=(\\d+)$")).Success)
			{
				if(this.Stored(m.Groups[1].Value) == null)
					this.Write("+CMS ERROR: 321");
				else
				{
					this.storage[int.Parse(m.Groups[1].Value) - 1] = null;
					this.Ok();
				}
			}
			else if((m = Regex.Match(line, "^ATD([^;]*);$", RegexOptions.IgnoreCase)).Success)
			{
				Console.WriteLine("-- calling {0}", m.Groups[1].Value);
				this.Ok();
			}
			else if((m = Regex.Match(line, "^AT\\+CUSD=1,\"([^\"]*)\"(,\\d+)?$", RegexOptions.IgnoreCase)).Success)
			{
				this.Ok();
				this.Write("+CUSD: 0,\"" + this.Encode("Reply to " + m.Groups[1].Value) + "\",15");
			}
			else
				this.Write("ERROR");
			return null;
		}

		// The text after the prompt: decoded by the DCS of AT+CSMP and the character set.
		private void Submit(string destination, string body)
		{
			int dcs = this.csmp[3];
			bool data = (dcs & 0xF0) == 0xF0 ? (dcs & 0x04) != 0 : (dcs & 0x0C) == 0x04;
			string text;
			try
			{
				text = data ? Hex(Unhex(body)) : this.Decode(body);
			}
			catch(FormatException)
			{
				this.Write("+CMS ERROR: 304");
				return;
			}
			this.Sent.Add(destination + ": " + text);
			Console.WriteLine("-- {0} to {1}: {2}", data ? "data" : "message", destination, text);
			this.messageReference = (this.messageReference + 1) % 256;
			this.Ok("+CMGS: " + this.messageReference);
		}

		private string[] Stored(string index)
		{
			int i = int.Parse(index);
			return i >= 1 && i <= this.storage.Length ? this.storage[i - 1] : null;
		}

		/// <summary>
		/// All three memories named by AT+CPMS share these 30 places, so setting "ME" or "MT"
		/// changes nothing. A real modem switches to a separate store with its own size.
		/// </summary>
		private int Used
		{
			get { return Array.FindAll(this.storage, s => s != null).Length; }
		}

		private string Clock()
		{
			return (DateTime.Now + this.clockOffset).ToString("yy/MM/dd,HH:mm:ss", CultureInfo.InvariantCulture) + "+00";
		}

		private string Encode(string text)
		{
			// With "GSM" as the character set, the text passes unchanged, just as with "IRA". A
			// real modem maps it to the GSM 7-bit default alphabet, whose codes differ from ASCII
			// for several characters.
			return this.cscs == "UCS2" ? Hex(Encoding.BigEndianUnicode.GetBytes(text)) : text;
		}

		private string Decode(string text)
		{
			return this.cscs == "UCS2" ? Encoding.BigEndianUnicode.GetString(Unhex(text)) : text;
		}

		public static string Hex(byte[] bytes)
		{
			return BitConverter.ToString(bytes).Replace("-", "");
		}

		public static byte[] Unhex(string hex)
		{
			if(hex.Length % 2 != 0)
				throw new FormatException("odd hex length");
			byte[] bytes = new byte[hex.Length / 2];
			for(int i = 0; i < bytes.Length; i++)
				bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
			return bytes;
		}

		private void Ok(params string[] lines)
		{
			foreach(string line in lines)
				this.Write(line);
			this.Write("OK");
		}

		private void Write(string line)
		{
			Console.WriteLine("-> " + line);
			this.Send("\r\n" + line + "\r\n");
		}

		private void Send(string text)
		{
			if(this.stream == null)
				return;
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			try
			{
				this.stream.Write(bytes, 0, bytes.Length);
			}
			catch(Exception)
			{
			}
		}
	}
}
