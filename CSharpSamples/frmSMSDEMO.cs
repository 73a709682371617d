/*
 * A Windows Forms front end that drives an ActiveX SMS control over a serial port: the user picks
 * a COM port and line settings, connects, then sends SMS and WAP push messages, reads and deletes
 * stored messages, queries device details, sends raw AT commands and makes or answers calls.
 * Connect and disconnect switch most group boxes and the call and time buttons between enabled and
 * disabled, so device actions are reachable only while connected. Incoming messages, calls, send
 * results and errors come back as control events and are shown in text boxes or message boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSharpSamples
{
	public class frmSMSDEMO : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox frm_Connect;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmb_port;
		private System.Windows.Forms.Button btn_connect;
		private System.Windows.Forms.Button btn_disconnect;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_settings;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox frm_sendsms;
		private System.Windows.Forms.TextBox txt_smsc;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btn_sendsms;
		private System.Windows.Forms.TextBox txt_smsphone;
		private System.Windows.Forms.TextBox txt_smstext;
		private System.Windows.Forms.GroupBox frm_sendpush;
		private System.Windows.Forms.Button btn_pushsend;
		private System.Windows.Forms.TextBox txt_pushtext;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txt_pushurl;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txt_pushphone;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox frm_deviceinfo;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button btn_refresh;
		private System.Windows.Forms.GroupBox frm_atcommand;
		private System.Windows.Forms.Button btn_command;
		private System.Windows.Forms.TextBox txt_command;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox frm_readsms;
		private System.Windows.Forms.GroupBox frm_settings;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button btn_deletesms;
		private System.Windows.Forms.CheckBox chk_autodelete;
		private System.Windows.Forms.CheckBox chk_autoreject;
		private System.Windows.Forms.TextBox txt_smsindex;
		private System.Windows.Forms.Button btn_readall;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txt_model;
		private System.Windows.Forms.TextBox txt_manufacturer;
		private System.Windows.Forms.TextBox txt_imsi;
		private System.Windows.Forms.TextBox txt_imei;
		private System.Windows.Forms.TextBox txt_signal;
		private System.Windows.Forms.TextBox txt_battery;
		private System.Windows.Forms.TextBox txt_network;
		private System.Windows.Forms.TextBox txt_firmware;
		private System.Windows.Forms.TextBox txt_command_ret;
		private System.Windows.Forms.TextBox txt_readsms;
		private System.Windows.Forms.TextBox txt_sendretry;
		private System.Windows.Forms.TextBox txt_timeout;
		private System.Windows.Forms.TextBox txt_commanddelay;
		private System.Windows.Forms.ComboBox cmb_encode;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button btn_settime;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txt_call;
		private System.Windows.Forms.Button btn_answer;
		private System.Windows.Forms.TextBox txt_devicetime;
		private System.Windows.Forms.Button btn_hangup;
		private System.Windows.Forms.Button btn_call;
		private AxTorsaVan.AxSmsControl axSmsControl1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, then fills the port list and picks the default encoding; both steps
		/// need InitializeComponent to have created the combo boxes first.
		/// </summary>
		public frmSMSDEMO()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//create comPort.
			for(int i=1;i<256;i++)
				cmb_port.Items.Add("COM"+i.ToString());
			// Index 0 is "7bits"; the selected index is later passed as the control's EncodeType,
			// so the combo's item order must match the control's encoding numbering.
			cmb_encode.SelectedIndex=0;	               
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSMSDEMO));
			this.frm_Connect = new System.Windows.Forms.GroupBox();
			this.cmb_encode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_settings = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_disconnect = new System.Windows.Forms.Button();
			this.btn_connect = new System.Windows.Forms.Button();
			this.cmb_port = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.frm_sendsms = new System.Windows.Forms.GroupBox();
			this.btn_sendsms = new System.Windows.Forms.Button();
			this.txt_smstext = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_smsphone = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_smsc = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.frm_sendpush = new System.Windows.Forms.GroupBox();
			this.btn_pushsend = new System.Windows.Forms.Button();
			this.txt_pushtext = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_pushurl = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txt_pushphone = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.frm_deviceinfo = new System.Windows.Forms.GroupBox();
			this.btn_settime = new System.Windows.Forms.Button();
			this.txt_devicetime = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.btn_refresh = new System.Windows.Forms.Button();
			this.txt_signal = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_battery = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txt_network = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txt_firmware = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_imsi = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txt_imei = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_model = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txt_manufacturer = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.frm_atcommand = new System.Windows.Forms.GroupBox();
			this.btn_command = new System.Windows.Forms.Button();
			this.txt_command_ret = new System.Windows.Forms.TextBox();
			this.txt_command = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.frm_readsms = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.btn_readall = new System.Windows.Forms.Button();
			this.txt_smsindex = new System.Windows.Forms.TextBox();
			this.btn_deletesms = new System.Windows.Forms.Button();
			this.txt_readsms = new System.Windows.Forms.TextBox();
			this.chk_autodelete = new System.Windows.Forms.CheckBox();
			this.frm_settings = new System.Windows.Forms.GroupBox();
			this.btn_hangup = new System.Windows.Forms.Button();
			this.btn_answer = new System.Windows.Forms.Button();
			this.btn_call = new System.Windows.Forms.Button();
			this.txt_call = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txt_commanddelay = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txt_timeout = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txt_sendretry = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.chk_autoreject = new System.Windows.Forms.CheckBox();
			this.axSmsControl1 = new AxTorsaVan.AxSmsControl();
			this.frm_Connect.SuspendLayout();
			this.frm_sendsms.SuspendLayout();
			this.frm_sendpush.SuspendLayout();
			this.frm_deviceinfo.SuspendLayout();
			this.frm_atcommand.SuspendLayout();
			this.frm_readsms.SuspendLayout();
			this.frm_settings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axSmsControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// frm_Connect
			// 
			this.frm_Connect.Controls.Add(this.cmb_encode);
			this.frm_Connect.Controls.Add(this.label3);
			this.frm_Connect.Controls.Add(this.txt_settings);
			this.frm_Connect.Controls.Add(this.label2);
			this.frm_Connect.Controls.Add(this.btn_disconnect);
			this.frm_Connect.Controls.Add(this.btn_connect);
			this.frm_Connect.Controls.Add(this.cmb_port);
			this.frm_Connect.Controls.Add(this.label1);
			this.frm_Connect.Location = new System.Drawing.Point(8, 8);
			this.frm_Connect.Name = "frm_Connect";
			this.frm_Connect.Size = new System.Drawing.Size(256, 160);
			this.frm_Connect.TabIndex = 1;
			this.frm_Connect.TabStop = false;
			this.frm_Connect.Text = "Connect";
			// 
			// cmb_encode
			// 
			this.cmb_encode.Items.AddRange(new object[] {
																										 "7bits",
																										 "8bits",
																										 "UCS2"});
			this.cmb_encode.Location = new System.Drawing.Point(96, 88);
			this.cmb_encode.Name = "cmb_encode";
			this.cmb_encode.Size = new System.Drawing.Size(144, 20);
			this.cmb_encode.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 23);
			this.label3.TabIndex = 6;
			this.label3.Text = "Encode";
			// 
			// txt_settings
			// 
			this.txt_settings.Location = new System.Drawing.Point(96, 56);
			this.txt_settings.Name = "txt_settings";
			this.txt_settings.Size = new System.Drawing.Size(144, 21);
			this.txt_settings.TabIndex = 5;
			this.txt_settings.Text = "9600,N,8,1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "Settings";
			// 
			// btn_disconnect
			// 
			this.btn_disconnect.Enabled = false;
			this.btn_disconnect.Location = new System.Drawing.Point(128, 128);
			this.btn_disconnect.Name = "btn_disconnect";
			this.btn_disconnect.Size = new System.Drawing.Size(80, 24);
			this.btn_disconnect.TabIndex = 3;
			this.btn_disconnect.Text = "DisConnect";
			this.btn_disconnect.Click += new System.EventHandler(this.btn_disconnect_Click);
			// 
			// btn_connect
			// 
			this.btn_connect.Location = new System.Drawing.Point(24, 128);
			this.btn_connect.Name = "btn_connect";
			this.btn_connect.Size = new System.Drawing.Size(72, 24);
			this.btn_connect.TabIndex = 2;
			this.btn_connect.Text = "Connect";
			this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
			// 
			// cmb_port
			// 
			this.cmb_port.Location = new System.Drawing.Point(96, 24);
			this.cmb_port.Name = "cmb_port";
			this.cmb_port.Size = new System.Drawing.Size(144, 20);
			this.cmb_port.TabIndex = 1;
			this.cmb_port.Text = "Please Select Port";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Port";
			// 
			// frm_sendsms
			// 
			this.frm_sendsms.Controls.Add(this.btn_sendsms);
			this.frm_sendsms.Controls.Add(this.txt_smstext);
			this.frm_sendsms.Controls.Add(this.label6);
			this.frm_sendsms.Controls.Add(this.txt_smsphone);
			this.frm_sendsms.Controls.Add(this.label5);
			this.frm_sendsms.Controls.Add(this.txt_smsc);
			this.frm_sendsms.Controls.Add(this.label4);
			this.frm_sendsms.Enabled = false;
			this.frm_sendsms.Location = new System.Drawing.Point(272, 8);
			this.frm_sendsms.Name = "frm_sendsms";
			this.frm_sendsms.Size = new System.Drawing.Size(320, 160);
			this.frm_sendsms.TabIndex = 2;
			this.frm_sendsms.TabStop = false;
			this.frm_sendsms.Text = "Send SMS";
			// 
			// btn_sendsms
			// 
			this.btn_sendsms.Location = new System.Drawing.Point(256, 24);
			this.btn_sendsms.Name = "btn_sendsms";
			this.btn_sendsms.Size = new System.Drawing.Size(56, 56);
			this.btn_sendsms.TabIndex = 12;
			this.btn_sendsms.Text = "Send";
			this.btn_sendsms.Click += new System.EventHandler(this.btn_sendsms_Click);
			// 
			// txt_smstext
			// 
			this.txt_smstext.Location = new System.Drawing.Point(56, 88);
			this.txt_smstext.Multiline = true;
			this.txt_smstext.Name = "txt_smstext";
			this.txt_smstext.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_smstext.Size = new System.Drawing.Size(256, 64);
			this.txt_smstext.TabIndex = 11;
			this.txt_smstext.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 23);
			this.label6.TabIndex = 10;
			this.label6.Text = "Text";
			// 
			// txt_smsphone
			// 
			this.txt_smsphone.Location = new System.Drawing.Point(56, 56);
			this.txt_smsphone.Name = "txt_smsphone";
			this.txt_smsphone.Size = new System.Drawing.Size(192, 21);
			this.txt_smsphone.TabIndex = 9;
			this.txt_smsphone.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 23);
			this.label5.TabIndex = 8;
			this.label5.Text = "Phone";
			// 
			// txt_smsc
			// 
			this.txt_smsc.Location = new System.Drawing.Point(56, 24);
			this.txt_smsc.Name = "txt_smsc";
			this.txt_smsc.Size = new System.Drawing.Size(192, 21);
			this.txt_smsc.TabIndex = 7;
			this.txt_smsc.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "SMSC";
			// 
			// frm_sendpush
			// 
			this.frm_sendpush.Controls.Add(this.btn_pushsend);
			this.frm_sendpush.Controls.Add(this.txt_pushtext);
			this.frm_sendpush.Controls.Add(this.label7);
			this.frm_sendpush.Controls.Add(this.txt_pushurl);
			this.frm_sendpush.Controls.Add(this.label8);
			this.frm_sendpush.Controls.Add(this.txt_pushphone);
			this.frm_sendpush.Controls.Add(this.label9);
			this.frm_sendpush.Enabled = false;
			this.frm_sendpush.Location = new System.Drawing.Point(600, 8);
			this.frm_sendpush.Name = "frm_sendpush";
			this.frm_sendpush.Size = new System.Drawing.Size(320, 160);
			this.frm_sendpush.TabIndex = 3;
			this.frm_sendpush.TabStop = false;
			this.frm_sendpush.Text = "Send Wap Push";
			// 
			// btn_pushsend
			// 
			this.btn_pushsend.Location = new System.Drawing.Point(256, 24);
			this.btn_pushsend.Name = "btn_pushsend";
			this.btn_pushsend.Size = new System.Drawing.Size(56, 56);
			this.btn_pushsend.TabIndex = 12;
			this.btn_pushsend.Text = "Send";
			this.btn_pushsend.Click += new System.EventHandler(this.btn_pushsend_Click);
			// 
			// txt_pushtext
			// 
			this.txt_pushtext.Location = new System.Drawing.Point(56, 88);
			this.txt_pushtext.Multiline = true;
			this.txt_pushtext.Name = "txt_pushtext";
			this.txt_pushtext.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_pushtext.Size = new System.Drawing.Size(256, 64);
			this.txt_pushtext.TabIndex = 11;
			this.txt_pushtext.Text = "SoftDream SMS Activex Control";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 23);
			this.label7.TabIndex = 10;
			this.label7.Text = "Text";
			// 
			// txt_pushurl
			// 
			this.txt_pushurl.Location = new System.Drawing.Point(56, 56);
			this.txt_pushurl.Name = "txt_pushurl";
			this.txt_pushurl.Size = new System.Drawing.Size(192, 21);
			this.txt_pushurl.TabIndex = 9;
			this.txt_pushurl.Text = "www.sms-vendor.example";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 23);
			this.label8.TabIndex = 8;
			this.label8.Text = "URL";
			// 
			// txt_pushphone
			// 
			this.txt_pushphone.Location = new System.Drawing.Point(56, 24);
			this.txt_pushphone.Name = "txt_pushphone";
			this.txt_pushphone.Size = new System.Drawing.Size(192, 21);
			this.txt_pushphone.TabIndex = 7;
			this.txt_pushphone.Text = "";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 23);
			this.label9.TabIndex = 6;
			this.label9.Text = "Phone";
			// 
			// frm_deviceinfo
			// 
			this.frm_deviceinfo.Controls.Add(this.btn_settime);
			this.frm_deviceinfo.Controls.Add(this.txt_devicetime);
			this.frm_deviceinfo.Controls.Add(this.label23);
			this.frm_deviceinfo.Controls.Add(this.btn_refresh);
			this.frm_deviceinfo.Controls.Add(this.txt_signal);
			this.frm_deviceinfo.Controls.Add(this.label14);
			this.frm_deviceinfo.Controls.Add(this.txt_battery);
			this.frm_deviceinfo.Controls.Add(this.label15);
			this.frm_deviceinfo.Controls.Add(this.txt_network);
			this.frm_deviceinfo.Controls.Add(this.label16);
			this.frm_deviceinfo.Controls.Add(this.txt_firmware);
			this.frm_deviceinfo.Controls.Add(this.label17);
			this.frm_deviceinfo.Controls.Add(this.txt_imsi);
			this.frm_deviceinfo.Controls.Add(this.label10);
			this.frm_deviceinfo.Controls.Add(this.txt_imei);
			this.frm_deviceinfo.Controls.Add(this.label13);
			this.frm_deviceinfo.Controls.Add(this.txt_model);
			this.frm_deviceinfo.Controls.Add(this.label11);
			this.frm_deviceinfo.Controls.Add(this.txt_manufacturer);
			this.frm_deviceinfo.Controls.Add(this.label12);
			this.frm_deviceinfo.Enabled = false;
			this.frm_deviceinfo.Location = new System.Drawing.Point(8, 176);
			this.frm_deviceinfo.Name = "frm_deviceinfo";
			this.frm_deviceinfo.Size = new System.Drawing.Size(584, 184);
			this.frm_deviceinfo.TabIndex = 4;
			this.frm_deviceinfo.TabStop = false;
			this.frm_deviceinfo.Text = "Device Information";
			// 
			// btn_settime
			// 
			this.btn_settime.Location = new System.Drawing.Point(288, 152);
			this.btn_settime.Name = "btn_settime";
			this.btn_settime.Size = new System.Drawing.Size(72, 24);
			this.btn_settime.TabIndex = 25;
			this.btn_settime.Text = "Set Time";
			this.btn_settime.Click += new System.EventHandler(this.btn_settime_Click);
			// 
			// txt_devicetime
			// 
			this.txt_devicetime.Location = new System.Drawing.Point(104, 152);
			this.txt_devicetime.Name = "txt_devicetime";
			this.txt_devicetime.Size = new System.Drawing.Size(168, 21);
			this.txt_devicetime.TabIndex = 24;
			this.txt_devicetime.Text = "";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(16, 152);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(80, 23);
			this.label23.TabIndex = 23;
			this.label23.Text = "Device Time";
			// 
			// btn_refresh
			// 
			this.btn_refresh.Location = new System.Drawing.Point(488, 152);
			this.btn_refresh.Name = "btn_refresh";
			this.btn_refresh.Size = new System.Drawing.Size(72, 24);
			this.btn_refresh.TabIndex = 22;
			this.btn_refresh.Text = "Refresh";
			this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
			// 
			// txt_signal
			// 
			this.txt_signal.Location = new System.Drawing.Point(392, 120);
			this.txt_signal.Name = "txt_signal";
			this.txt_signal.Size = new System.Drawing.Size(168, 21);
			this.txt_signal.TabIndex = 21;
			this.txt_signal.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(304, 120);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 23);
			this.label14.TabIndex = 20;
			this.label14.Text = "Signal Level";
			// 
			// txt_battery
			// 
			this.txt_battery.Location = new System.Drawing.Point(392, 88);
			this.txt_battery.Name = "txt_battery";
			this.txt_battery.Size = new System.Drawing.Size(168, 21);
			this.txt_battery.TabIndex = 19;
			this.txt_battery.Text = "";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(304, 88);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(88, 23);
			this.label15.TabIndex = 18;
			this.label15.Text = "Battery Level";
			// 
			// txt_network
			// 
			this.txt_network.Location = new System.Drawing.Point(104, 120);
			this.txt_network.Name = "txt_network";
			this.txt_network.Size = new System.Drawing.Size(168, 21);
			this.txt_network.TabIndex = 17;
			this.txt_network.Text = "";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 120);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 23);
			this.label16.TabIndex = 16;
			this.label16.Text = "Network";
			// 
			// txt_firmware
			// 
			this.txt_firmware.Location = new System.Drawing.Point(104, 88);
			this.txt_firmware.Name = "txt_firmware";
			this.txt_firmware.Size = new System.Drawing.Size(168, 21);
			this.txt_firmware.TabIndex = 15;
			this.txt_firmware.Text = "";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(16, 88);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(88, 23);
			this.label17.TabIndex = 14;
			this.label17.Text = "Firmware";
			// 
			// txt_imsi
			// 
			this.txt_imsi.Location = new System.Drawing.Point(392, 56);
			this.txt_imsi.Name = "txt_imsi";
			this.txt_imsi.Size = new System.Drawing.Size(168, 21);
			this.txt_imsi.TabIndex = 13;
			this.txt_imsi.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(304, 56);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 23);
			this.label10.TabIndex = 12;
			this.label10.Text = "IMSI";
			// 
			// txt_imei
			// 
			this.txt_imei.Location = new System.Drawing.Point(392, 24);
			this.txt_imei.Name = "txt_imei";
			this.txt_imei.Size = new System.Drawing.Size(168, 21);
			this.txt_imei.TabIndex = 11;
			this.txt_imei.Text = "";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(304, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(88, 23);
			this.label13.TabIndex = 10;
			this.label13.Text = "IMEI";
			// 
			// txt_model
			// 
			this.txt_model.Location = new System.Drawing.Point(104, 56);
			this.txt_model.Name = "txt_model";
			this.txt_model.Size = new System.Drawing.Size(168, 21);
			this.txt_model.TabIndex = 9;
			this.txt_model.Text = "";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 23);
			this.label11.TabIndex = 8;
			this.label11.Text = "Model";
			// 
			// txt_manufacturer
			// 
			this.txt_manufacturer.Location = new System.Drawing.Point(104, 24);
			this.txt_manufacturer.Name = "txt_manufacturer";
			this.txt_manufacturer.Size = new System.Drawing.Size(168, 21);
			this.txt_manufacturer.TabIndex = 7;
			this.txt_manufacturer.Text = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 23);
			this.label12.TabIndex = 6;
			this.label12.Text = "Manufacturer";
			// 
			// frm_atcommand
			// 
			this.frm_atcommand.Controls.Add(this.btn_command);
			this.frm_atcommand.Controls.Add(this.txt_command_ret);
			this.frm_atcommand.Controls.Add(this.txt_command);
			this.frm_atcommand.Controls.Add(this.label20);
			this.frm_atcommand.Enabled = false;
			this.frm_atcommand.Location = new System.Drawing.Point(600, 176);
			this.frm_atcommand.Name = "frm_atcommand";
			this.frm_atcommand.Size = new System.Drawing.Size(320, 184);
			this.frm_atcommand.TabIndex = 5;
			this.frm_atcommand.TabStop = false;
			this.frm_atcommand.Text = "AT Command";
			// 
			// btn_command
			// 
			this.btn_command.Location = new System.Drawing.Point(256, 24);
			this.btn_command.Name = "btn_command";
			this.btn_command.Size = new System.Drawing.Size(56, 24);
			this.btn_command.TabIndex = 12;
			this.btn_command.Text = "Send";
			this.btn_command.Click += new System.EventHandler(this.btn_command_Click);
			// 
			// txt_command_ret
			// 
			this.txt_command_ret.Location = new System.Drawing.Point(16, 48);
			this.txt_command_ret.Multiline = true;
			this.txt_command_ret.Name = "txt_command_ret";
			this.txt_command_ret.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_command_ret.Size = new System.Drawing.Size(296, 120);
			this.txt_command_ret.TabIndex = 11;
			this.txt_command_ret.Text = "";
			// 
			// txt_command
			// 
			this.txt_command.Location = new System.Drawing.Point(72, 24);
			this.txt_command.Name = "txt_command";
			this.txt_command.Size = new System.Drawing.Size(176, 21);
			this.txt_command.TabIndex = 7;
			this.txt_command.Text = "";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(16, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 23);
			this.label20.TabIndex = 6;
			this.label20.Text = "Command";
			// 
			// frm_readsms
			// 
			this.frm_readsms.Controls.Add(this.label22);
			this.frm_readsms.Controls.Add(this.btn_readall);
			this.frm_readsms.Controls.Add(this.txt_smsindex);
			this.frm_readsms.Controls.Add(this.btn_deletesms);
			this.frm_readsms.Controls.Add(this.txt_readsms);
			this.frm_readsms.Controls.Add(this.chk_autodelete);
			this.frm_readsms.Enabled = false;
			this.frm_readsms.Location = new System.Drawing.Point(8, 368);
			this.frm_readsms.Name = "frm_readsms";
			this.frm_readsms.Size = new System.Drawing.Size(584, 168);
			this.frm_readsms.TabIndex = 6;
			this.frm_readsms.TabStop = false;
			this.frm_readsms.Text = "Read SMS";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(392, 144);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(40, 16);
			this.label22.TabIndex = 17;
			this.label22.Text = "Index";
			// 
			// btn_readall
			// 
			this.btn_readall.Location = new System.Drawing.Point(280, 136);
			this.btn_readall.Name = "btn_readall";
			this.btn_readall.Size = new System.Drawing.Size(104, 24);
			this.btn_readall.TabIndex = 16;
			this.btn_readall.Text = "Read ALL";
			this.btn_readall.Click += new System.EventHandler(this.btn_readall_Click);
			// 
			// txt_smsindex
			// 
			this.txt_smsindex.Location = new System.Drawing.Point(472, 136);
			this.txt_smsindex.Name = "txt_smsindex";
			this.txt_smsindex.Size = new System.Drawing.Size(32, 21);
			this.txt_smsindex.TabIndex = 15;
			this.txt_smsindex.Text = "1";
			// 
			// btn_deletesms
			// 
			this.btn_deletesms.Location = new System.Drawing.Point(512, 136);
			this.btn_deletesms.Name = "btn_deletesms";
			this.btn_deletesms.Size = new System.Drawing.Size(56, 24);
			this.btn_deletesms.TabIndex = 12;
			this.btn_deletesms.Text = "Delete";
			this.btn_deletesms.Click += new System.EventHandler(this.btn_deletesms_Click);
			// 
			// txt_readsms
			// 
			this.txt_readsms.Location = new System.Drawing.Point(16, 24);
			this.txt_readsms.Multiline = true;
			this.txt_readsms.Name = "txt_readsms";
			this.txt_readsms.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_readsms.Size = new System.Drawing.Size(552, 104);
			this.txt_readsms.TabIndex = 11;
			this.txt_readsms.Text = "";
			// 
			// chk_autodelete
			// 
			this.chk_autodelete.Location = new System.Drawing.Point(16, 136);
			this.chk_autodelete.Name = "chk_autodelete";
			this.chk_autodelete.Size = new System.Drawing.Size(152, 24);
			this.chk_autodelete.TabIndex = 13;
			this.chk_autodelete.Text = "Auto Delete New Msg";
			this.chk_autodelete.CheckedChanged += new System.EventHandler(this.chk_autodelete_CheckedChanged);
			// 
			// frm_settings
			// 
			this.frm_settings.Controls.Add(this.btn_hangup);
			this.frm_settings.Controls.Add(this.btn_answer);
			this.frm_settings.Controls.Add(this.btn_call);
			this.frm_settings.Controls.Add(this.txt_call);
			this.frm_settings.Controls.Add(this.label24);
			this.frm_settings.Controls.Add(this.txt_commanddelay);
			this.frm_settings.Controls.Add(this.label21);
			this.frm_settings.Controls.Add(this.txt_timeout);
			this.frm_settings.Controls.Add(this.label19);
			this.frm_settings.Controls.Add(this.txt_sendretry);
			this.frm_settings.Controls.Add(this.label18);
			this.frm_settings.Controls.Add(this.chk_autoreject);
			this.frm_settings.Location = new System.Drawing.Point(600, 368);
			this.frm_settings.Name = "frm_settings";
			this.frm_settings.Size = new System.Drawing.Size(320, 168);
			this.frm_settings.TabIndex = 7;
			this.frm_settings.TabStop = false;
			this.frm_settings.Text = "SMS Settings";
			// 
			// btn_hangup
			// 
			this.btn_hangup.Enabled = false;
			this.btn_hangup.Location = new System.Drawing.Point(192, 136);
			this.btn_hangup.Name = "btn_hangup";
			this.btn_hangup.Size = new System.Drawing.Size(64, 24);
			this.btn_hangup.TabIndex = 28;
			this.btn_hangup.Text = "HangUp";
			this.btn_hangup.Click += new System.EventHandler(this.btn_hangup_Click);
			// 
			// btn_answer
			// 
			this.btn_answer.Enabled = false;
			this.btn_answer.Location = new System.Drawing.Point(128, 136);
			this.btn_answer.Name = "btn_answer";
			this.btn_answer.Size = new System.Drawing.Size(64, 24);
			this.btn_answer.TabIndex = 27;
			this.btn_answer.Text = "Answer";
			this.btn_answer.Click += new System.EventHandler(this.btn_answer_Click);
			// 
			// btn_call
			// 
			this.btn_call.Enabled = false;
			this.btn_call.Location = new System.Drawing.Point(200, 88);
			this.btn_call.Name = "btn_call";
			this.btn_call.Size = new System.Drawing.Size(48, 24);
			this.btn_call.TabIndex = 26;
			this.btn_call.Text = "Call";
			this.btn_call.Click += new System.EventHandler(this.btn_call_Click);
			// 
			// txt_call
			// 
			this.txt_call.Location = new System.Drawing.Point(56, 88);
			this.txt_call.Name = "txt_call";
			this.txt_call.Size = new System.Drawing.Size(136, 21);
			this.txt_call.TabIndex = 16;
			this.txt_call.Text = "";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(16, 88);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(40, 23);
			this.label24.TabIndex = 15;
			this.label24.Text = "Dail";
			// 
			// txt_commanddelay
			// 
			this.txt_commanddelay.Location = new System.Drawing.Point(120, 64);
			this.txt_commanddelay.Name = "txt_commanddelay";
			this.txt_commanddelay.Size = new System.Drawing.Size(128, 21);
			this.txt_commanddelay.TabIndex = 11;
			this.txt_commanddelay.Text = "5";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(16, 64);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(88, 23);
			this.label21.TabIndex = 10;
			this.label21.Text = "Command Delay";
			// 
			// txt_timeout
			// 
			this.txt_timeout.Location = new System.Drawing.Point(120, 40);
			this.txt_timeout.Name = "txt_timeout";
			this.txt_timeout.Size = new System.Drawing.Size(128, 21);
			this.txt_timeout.TabIndex = 9;
			this.txt_timeout.Text = "30";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(16, 40);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(88, 23);
			this.label19.TabIndex = 8;
			this.label19.Text = "TimeOut";
			// 
			// txt_sendretry
			// 
			this.txt_sendretry.Location = new System.Drawing.Point(120, 16);
			this.txt_sendretry.Name = "txt_sendretry";
			this.txt_sendretry.Size = new System.Drawing.Size(128, 21);
			this.txt_sendretry.TabIndex = 7;
			this.txt_sendretry.Text = "2";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(16, 16);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(88, 23);
			this.label18.TabIndex = 6;
			this.label18.Text = "SendRetry";
			// 
			// chk_autoreject
			// 
			this.chk_autoreject.Location = new System.Drawing.Point(24, 112);
			this.chk_autoreject.Name = "chk_autoreject";
			this.chk_autoreject.Size = new System.Drawing.Size(144, 24);
			this.chk_autoreject.TabIndex = 14;
			this.chk_autoreject.Text = "Auto Reject In Call";
			this.chk_autoreject.CheckedChanged += new System.EventHandler(this.chk_autoreject_CheckedChanged);
			// 
			// axSmsControl1
			// 
			this.axSmsControl1.Enabled = true;
			this.axSmsControl1.Location = new System.Drawing.Point(8, 544);
			this.axSmsControl1.Name = "axSmsControl1";
			this.axSmsControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSmsControl1.OcxState")));
			this.axSmsControl1.Size = new System.Drawing.Size(912, 96);
			this.axSmsControl1.TabIndex = 8;
			this.axSmsControl1.OnReceiveCall += new AxTorsaVan.__SmsControl_OnReceiveCallEventHandler(this.axSmsControl1_OnReceiveCall);
			this.axSmsControl1.OnSendComplete += new AxTorsaVan.__SmsControl_OnSendCompleteEventHandler(this.axSmsControl1_OnSendComplete);
			this.axSmsControl1.OnReceiveMessage += new AxTorsaVan.__SmsControl_OnReceiveMessageEventHandler(this.axSmsControl1_OnReceiveMessage);
			this.axSmsControl1.OnReceiveUSSD += new AxTorsaVan.__SmsControl_OnReceiveUSSDEventHandler(this.axSmsControl1_OnReceiveUSSD);
			this.axSmsControl1.OnError += new AxTorsaVan.__SmsControl_OnErrorEventHandler(this.axSmsControl1_OnError);
			// 
			// frmSMSDEMO
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(928, 645);
			this.Controls.Add(this.axSmsControl1);
			this.Controls.Add(this.frm_settings);
			this.Controls.Add(this.frm_readsms);
			this.Controls.Add(this.frm_atcommand);
			this.Controls.Add(this.frm_deviceinfo);
			this.Controls.Add(this.frm_sendpush);
			this.Controls.Add(this.frm_sendsms);
			this.Controls.Add(this.frm_Connect);
			this.Name = "frmSMSDEMO";
			this.Text = "SoftDream SMS Activex Control C# DEMO";
			this.frm_Connect.ResumeLayout(false);
			this.frm_sendsms.ResumeLayout(false);
			this.frm_sendpush.ResumeLayout(false);
			this.frm_deviceinfo.ResumeLayout(false);
			this.frm_atcommand.ResumeLayout(false);
			this.frm_readsms.ResumeLayout(false);
			this.frm_settings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axSmsControl1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Main is marked STAThread because Windows Forms and hosted ActiveX controls require a
			// single-threaded apartment.
			Application.Run(new frmSMSDEMO());
		}

		

		private void btn_connect_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex stays -1 while the combo shows only its placeholder text or typed
			// text, so a port must be picked from the list.
			if(cmb_port.SelectedIndex<0)
			{
				MessageBox.Show("please select serial port!");
				return;
			}
			// The list holds COM1 to COM255 in order, so the port number is the index plus one:
			// choosing "COM3" gives index 2 and Port 3.
			axSmsControl1.Port=Convert.ToInt16((cmb_port.SelectedIndex+1));
			axSmsControl1.Settings=txt_settings.Text;
			axSmsControl1.LicenseTo="ERROR";
			axSmsControl1.LicenseCode="ERROR";
			axSmsControl1.EncodeType=Convert.ToInt16(cmb_encode.SelectedIndex);
			// Int16.Parse throws on non-numeric text or on values outside -32768 to 32767; because
			// this runs before Connect, a bad entry aborts the click with the form left
			// disconnected.
			axSmsControl1.TimeOut=Int16.Parse(txt_timeout.Text);
			axSmsControl1.SendRetry=Int16.Parse(txt_sendretry.Text);
			axSmsControl1.CommandDelay=Int16.Parse(txt_commanddelay.Text);
			string connectResult = axSmsControl1.Connect();
			// Only the exact string "OK" counts as success; any other returned text is shown as
			// the error.
			if(connectResult=="OK")
			{
				btn_connect.Enabled=false;
				btn_disconnect.Enabled=true;
				frm_sendsms.Enabled=true;
				frm_sendpush.Enabled=true;
				frm_atcommand.Enabled=true;
				frm_readsms.Enabled=true;
				frm_deviceinfo.Enabled=true;
				btn_call.Enabled=true;
				btn_settime.Enabled=true;
				MessageBox.Show("Connect OK");
				// The service centre number is read from the device and written back into the
				// control's SMSC property, so later sends use the device's own number.
				txt_smsc.Text=axSmsControl1.GetParameter(TorsaVan.GetParameterList.g_CenterNumber);
				axSmsControl1.SMSC=txt_smsc.Text;
			}
			else
			{
				MessageBox.Show("Connect Error:"+connectResult);
				return;
			}

		}

		private void axSmsControl1_OnSendComplete(object sender, AxTorsaVan.__SmsControl_OnSendCompleteEvent e)
		{
				
			string rst;
			rst="Message id:"+e.sms.id+",customtag:"+e.sms.CustomTag+",phone:"+e.sms.Phone+",text:"+e.sms.Text+",send result:";
			// Any status other than Fail is reported as success.
			if(e.sms.status==TorsaVan.SendStatus.Fail)
				rst=rst+"Fail";
			else
				rst=rst+"Success";
			MessageBox.Show(rst);

		}

		private void axSmsControl1_OnReceiveUSSD(object sender, AxTorsaVan.__SmsControl_OnReceiveUSSDEvent e)
		{
		
		}

		private void axSmsControl1_OnReceiveMessage(object sender, AxTorsaVan.__SmsControl_OnReceiveMessageEvent e)
		{
			// A null item is ignored. Otherwise the new line is prepended, so the newest message
			// appears at the top of the text box.
			if(e.smsItem!=null)
			{
				txt_readsms.Text="Received  new messages.from:"+e.smsItem.Phone+",text:"+e.smsItem.Text+
					",time:"+e.smsItem.SendDateTime+"\n"+txt_readsms.Text;
			}
		}

		private void axSmsControl1_OnReceiveCall(object sender, AxTorsaVan.__SmsControl_OnReceiveCallEvent e)
		{
			MessageBox.Show("Call In:"+e.phone);
			// These buttons start disabled and become enabled here or when a call is dialled.
			btn_hangup.Enabled=true;
			btn_answer.Enabled=true;
		}

		private void axSmsControl1_OnError(object sender, AxTorsaVan.__SmsControl_OnErrorEvent e)
		{
			MessageBox.Show("On Error Event:"+e.errorNumber+","+e.errorDescription);
		}

		private void btn_disconnect_Click(object sender, System.EventArgs e)
		{
			TorsaVan.cSplitItemS queue;
			DialogResult answer;
			// A null queue is treated like an empty one, and the disconnect goes ahead without
			// asking.
			queue=axSmsControl1.GetNowQueue();
			if(queue==null)
			{

			}
			else if(queue.count>0)
			{
				answer = MessageBox.Show("System Remain "+queue.count+" Messages Not Send Out,Do you Really Disconnect Modem?","DisConnect Notice",MessageBoxButtons.OKCancel);
				// Cancel returns before DisConnect, leaving the connection and the UI state
				// unchanged.
				if(answer==DialogResult.Cancel)
					return;
			}

			axSmsControl1.DisConnect();
			// Reverses the enabling done on a successful connect; the settings group and the
			// connect group stay enabled in both states.
			btn_connect.Enabled=true;
			btn_disconnect.Enabled=false;
			frm_sendsms.Enabled=false;
			frm_sendpush.Enabled=false;
			frm_atcommand.Enabled=false;
			frm_readsms.Enabled=false;
			frm_deviceinfo.Enabled=false;
			btn_call.Enabled=false;
			btn_settime.Enabled=false;
		}

		private void btn_sendsms_Click(object sender, System.EventArgs e)
		{
			// The encoding comes from the control's EncodeType, fixed at connect time, so changing
			// the encode combo after connecting does not affect this send.
			axSmsControl1.AddSendSms(txt_smsphone.Text,txt_smstext.Text,(TorsaVan.MsgEncodeType)axSmsControl1.EncodeType,"1","myTest");
		}

		private void btn_pushsend_Click(object sender, System.EventArgs e)
		{
			axSmsControl1.AddSendWapPush(txt_pushphone.Text,txt_pushurl.Text,txt_pushtext.Text,"2","pushTest");
		}

		private void btn_refresh_Click(object sender, System.EventArgs e)
		{
			// Each getter is a separate call to the control, and the results fill the device
			// information boxes one field at a time.
			txt_manufacturer.Text = axSmsControl1.GetManufacturer();
			txt_model.Text = axSmsControl1.GetModel();
			txt_firmware.Text = axSmsControl1.GetFirmware();
			txt_network.Text = axSmsControl1.GetNetworkInfo();
			txt_devicetime.Text = axSmsControl1.DeviceTime;
			txt_imei.Text = axSmsControl1.GetIMEI();
			txt_imsi.Text = axSmsControl1.GetIMSI();
			txt_battery.Text = axSmsControl1.GetBatteryLevel();
			txt_signal.Text = axSmsControl1.GetSignalLevel();
		}

		private void btn_command_Click(object sender, System.EventArgs e)
		{
			// The command, its reply and the earlier log are joined in that order, so the latest
			// exchange sits at the top.
			txt_command_ret.Text=txt_command.Text+"\n"+axSmsControl1.ATCommand(txt_command.Text)+"\n"+txt_command_ret.Text;
		}

		private void btn_readall_Click(object sender, System.EventArgs e)
		{
			TorsaVan.cSmsItemS sms;
			sms=axSmsControl1.ReadAllSMS(TorsaVan.readSmsMode.ALL);
			if(sms!=null)
			{
				// Items are fetched with indices 1 to count. Each one is prepended, so after the
				// loop the last item read is at the top of the box.
				for(short i=1;i<=sms.count;i++)
				{
					txt_readsms.Text="From:"+sms.get_smsItem(i).Phone+",Text:"+sms.get_smsItem(i).Text+",Index:"+sms.get_smsItem(i).id+
						"\r\n"+txt_readsms.Text;
				}
			}
			// Refresh forces the text box to repaint at once, after all lines have been added.
			txt_readsms.Refresh();
		}

		private void btn_deletesms_Click(object sender, System.EventArgs e)
		{
			// Convert.ToInt16 throws on empty or non-numeric text or on values outside the Int16
			// range.
			axSmsControl1.DeleteSMS(Convert.ToInt16(txt_smsindex.Text));

		}

		private void chk_autodelete_CheckedChanged(object sender, System.EventArgs e)
		{
			// The checkbox state goes to the control as soon as it changes; this checkbox sits in
			// the read group, so it can only be changed while connected.
			axSmsControl1.AutoDeleteMsg=chk_autodelete.Checked;
		}

		private void chk_autoreject_CheckedChanged(object sender, System.EventArgs e)
		{
			// The auto-reject checkbox sits in the settings group, which is never disabled, so
			// this property can also be set while disconnected.
			axSmsControl1.AutoRejectInCall=chk_autoreject.Checked;
		}

		private void btn_settime_Click(object sender, System.EventArgs e)
		{
			// The box text is passed through unchanged, so it must already be in the format the
			// control expects for DeviceTime; Refresh fills the box with the device's current
			// value in that format.
			axSmsControl1.DeviceTime=txt_devicetime.Text;

		}

		private void btn_call_Click(object sender, System.EventArgs e)
		{
			// Hang Up is enabled before dialling, so an outgoing call can be ended even while the
			// dial result is still on screen.
			btn_hangup.Enabled=true;
			MessageBox.Show(axSmsControl1.DailCall(txt_call.Text));
		}

		private void btn_answer_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(axSmsControl1.AnswerCall());
		}

		private void btn_hangup_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(axSmsControl1.HangUpCall());
		}

	}
}
