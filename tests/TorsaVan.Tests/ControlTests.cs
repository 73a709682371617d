/*
 * Exercises AxSmsControl against the GsmModem that ModemTest starts on a port of its own. The
 * tests cover connecting and disconnecting, the reason strings Connect returns on failure, reads
 * of device information, raw AT commands, error reporting through OnError and GetLastError, and
 * ParseString. Every test but the last relies on the base constructor having initialised the
 * control and pointed it at the modem's port. The last test builds an uninitialised control of its
 * own.
 */
using AxTorsaVan;
using Xunit;

namespace TorsaVan.Tests
{
	public class ControlTests : ModemTest
	{
		[Fact]
		public void ConnectsAndDisconnects()
		{
			// A fresh control starts in NoOpen, Connect moves it to Free, and DisConnect returns
			// "OK" and puts it back in NoOpen.
			Assert.Equal(TorsaVan.DeviceStateEnum.NoOpen, this.control.DeviceState);
			this.Connect();
			Assert.Equal(TorsaVan.DeviceStateEnum.Free, this.control.DeviceState);
			Assert.Equal("OK", this.control.DisConnect());
			Assert.Equal(TorsaVan.DeviceStateEnum.NoOpen, this.control.DeviceState);
		}

		[Fact]
		public void ConnectSaysWhyItFails()
		{
			// Connect reports each failure as its return string and stays unconnected. The steps
			// clear one cause at a time: semicolon-separated Settings, then a port with no modem,
			// then the modem's own error while no PIN check is on, then a PIN other than the
			// "1234" the modem was given.
			this.control.Settings = "9600;N;8;1";
			Assert.Contains("Settings", this.control.Connect());
			this.control.Settings = "9600,N,8,1";
			this.control.Port = 39;
			Assert.Equal("no modem on COM39", this.control.Connect());
			this.control.Port = this.port;
			Assert.Contains("+CME ERROR: 11", this.control.Connect());
			this.control.EnableCheckPIN = true;
			this.control.PIN = "0000";
			Assert.Equal("wrong PIN", this.control.Connect());
			Assert.Equal(TorsaVan.DeviceStateEnum.NoOpen, this.control.DeviceState);
		}

		[Fact]
		public void ReadsTheDeviceInformationOffTheModem()
		{
			this.Connect();
			Assert.Equal(this.modem.Manufacturer, this.control.GetManufacturer());
			Assert.Equal(this.modem.Model, this.control.GetModel());
			Assert.Equal(this.modem.Revision, this.control.GetFirmware());
			Assert.Equal(this.modem.Operator, this.control.GetNetworkInfo());
			Assert.Equal(this.modem.Imei, this.control.GetIMEI());
			Assert.Equal(this.modem.Imsi, this.control.GetIMSI());
			// Battery and signal levels come back as raw comma-separated values, checked against
			// fixed strings rather than modem properties.
			Assert.Equal("0,80", this.control.GetBatteryLevel());
			Assert.Equal("21,99", this.control.GetSignalLevel());
			Assert.Equal(this.modem.Smsc, this.control.GetParameter(TorsaVan.GetParameterList.g_CenterNumber));
			Assert.Equal("UCS2", this.control.GetParameter(TorsaVan.GetParameterList.g_CharacterSet));
			// Setting SMSC writes through to the modem at once, since its Smsc holds the new
			// number straight after.
			this.control.SMSC = "+15550001111";
			Assert.Equal("+15550001111", this.modem.Smsc);
		}

		[Fact]
		public void SetsTheDeviceTimeAndReadsItBack()
		{
			this.Connect();
			this.control.DeviceTime = "30/01/02,03:04:05+00";
			// Only the date, hours and minutes are checked, so seconds that pass between setting
			// and reading do not fail the test.
			Assert.StartsWith("30/01/02,03:04", this.control.DeviceTime);
		}

		[Fact]
		public void AnAtCommandGivesTheModemsWholeReply()
		{
			this.Connect();
			// ATCommand returns the whole reply, the info line and the final OK joined by CRLF,
			// and getLastBuffer holds that same text afterwards.
			Assert.Equal("+CNUM: \"\",\"" + this.modem.OwnNumber + "\",145\r\nOK", this.control.ATCommand("AT+CNUM"));
			Assert.Equal("+CNUM: \"\",\"" + this.modem.OwnNumber + "\",145\r\nOK", this.control.getLastBuffer());
		}

		[Fact]
		public void ACommandTheModemRefusesRaisesOnError()
		{
			this.Connect();
			// A refused command raises OnError as "number,description". A bare ERROR gives 100 and
			// a +CMS error gives its own code, and GetLastError keeps that number afterwards.
			this.control.DeviceTime = "yesterday";
			Assert.Equal("100,AT+CCLK=\"yesterday\": ERROR", Next(this.errors));
			Assert.Equal(100, this.control.GetLastError());
			Assert.Equal("AT+CMGR=7: +CMS ERROR: 321", this.ReadMissing());
			Assert.Equal(321, this.control.GetLastError());
			// Losing the modem under a live connection raises error -1 and drops the state back to
			// NoOpen.
			this.modem.Stop();
			Assert.Equal("-1,lost the port COM" + this.port, Next(this.errors));
			Assert.Equal(TorsaVan.DeviceStateEnum.NoOpen, this.control.DeviceState);
		}

		/// <summary>
		/// Reading index 7 returns null and raises one OnError. That event is taken off the queue
		/// here, so later Next calls see only newer errors. The failure's description is returned.
		/// </summary>
		private string ReadMissing()
		{
			Assert.Null(this.control.ReadOneSMS(7));
			Next(this.errors);
			return this.control.GetLastErrorDescription();
		}

		[Fact]
		public void ParseStringTakesTheTextBetweenTheTagsAfterTheLocation()
		{
			// ParseString finds the location tag, then returns the text between the next opening
			// and closing tags, here "Net" after +COPS. A missing location or missing tags give an
			// empty string, not null.
			string buffer = "+CSCA: \"+111\",145\r\n+COPS: 0,0,\"Net\"\r\nOK";
			Assert.Equal("Net", this.control.ParseString(buffer, "+COPS", "\"", "\""));
			Assert.Equal("", this.control.ParseString(buffer, "+CSQ", "\"", "\""));
			Assert.Equal("", this.control.ParseString(buffer, "+COPS", "[", "]"));
		}

		[Fact]
		public void CallsFailBeforeTheControlIsCreated()
		{
			// No BeginInit/EndInit is called here, so the ActiveX control is never created, and
			// both method calls and property sets throw.
			AxSmsControl uncreated = new AxSmsControl();
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => uncreated.Connect());
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => uncreated.Port = 1);
		}
	}
}
