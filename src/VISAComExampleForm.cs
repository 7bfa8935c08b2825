/*
 * Windows Forms window that gathers an instrument address and digital trace settings and sends
 * them over a VISA COM message session when Execute is clicked. Main runs the form, and
 * Execute_Click_1 does all the I/O inside one try block. That handler opens the chosen address,
 * reads back some current DST settings, forwards any commands typed on the console, writes the
 * trace data and parameters, and starts output. It then waits for Enter on the console before
 * parking the output. PauseForClick supplies the delays between steps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
// IO Resource access namespace
using Ivi.Visa.Interop;

namespace VISAComExample
{
	/// <summary>
	/// Summary description for VISAComExampleForm.
	/// </summary>
	public class VISAComExampleForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label Label1;
		private System.Windows.Forms.GroupBox SelectIOType;
		private System.Windows.Forms.RadioButton LANType;
		private System.Windows.Forms.RadioButton USBType;
		private System.Windows.Forms.RadioButton GPIBType;
		private System.Windows.Forms.TextBox lanaddr;
		private System.Windows.Forms.TextBox usbaddr;
		private System.Windows.Forms.TextBox gpibaddr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button ExitProg;
		private System.Windows.Forms.Button Execute;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.RadioButton LWordSize;
		internal System.Windows.Forms.RadioButton WordSize;
		internal System.Windows.Forms.RadioButton ByteSize;
		internal System.Windows.Forms.GroupBox GroupBox4;
		internal System.Windows.Forms.RadioButton OpenCol;
		internal System.Windows.Forms.RadioButton Active;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.RadioButton ExternalClock;
		internal System.Windows.Forms.RadioButton InternalClock;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.RadioButton PolInv;
		internal System.Windows.Forms.RadioButton PolNorm;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.Label Label9;
		internal System.Windows.Forms.Label Label6;
		private System.Windows.Forms.TextBox HighLevel;
		internal System.Windows.Forms.Label Label7;
		private System.Windows.Forms.TextBox HandRate;
		private System.Windows.Forms.TextBox TraceCycles;
		private System.Windows.Forms.TextBox ChanNum;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label10;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.Label Label14;
		private System.Windows.Forms.TextBox TraceData;
		
		/// <summary>
		/// Container released by Dispose; InitializeComponent never adds anything to it, so it
		/// stays null here.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VISAComExampleForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose call, where disposing is true,
			// and not from the finalizer path.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code


		
		/// <summary>
		/// Builds and places every control. The defaults set here are what Execute sends if the
		/// user changes nothing: GPIB selected, BYTE size, ACTive drive, INTernal clock, NORMal
		/// polarity and the prefilled text boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.SelectIOType = new System.Windows.Forms.GroupBox();
			this.LANType = new System.Windows.Forms.RadioButton();
			this.USBType = new System.Windows.Forms.RadioButton();
			this.GPIBType = new System.Windows.Forms.RadioButton();
			this.lanaddr = new System.Windows.Forms.TextBox();
			this.usbaddr = new System.Windows.Forms.TextBox();
			this.gpibaddr = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Execute = new System.Windows.Forms.Button();
			this.ExitProg = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.LWordSize = new System.Windows.Forms.RadioButton();
			this.WordSize = new System.Windows.Forms.RadioButton();
			this.ByteSize = new System.Windows.Forms.RadioButton();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.OpenCol = new System.Windows.Forms.RadioButton();
			this.Active = new System.Windows.Forms.RadioButton();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.ExternalClock = new System.Windows.Forms.RadioButton();
			this.InternalClock = new System.Windows.Forms.RadioButton();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.PolInv = new System.Windows.Forms.RadioButton();
			this.PolNorm = new System.Windows.Forms.RadioButton();
			this.Label13 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.HighLevel = new System.Windows.Forms.TextBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.HandRate = new System.Windows.Forms.TextBox();
			this.TraceCycles = new System.Windows.Forms.TextBox();
			this.ChanNum = new System.Windows.Forms.TextBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label14 = new System.Windows.Forms.Label();
			this.TraceData = new System.Windows.Forms.TextBox();
			this.SelectIOType.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(0, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(408, 16);
			this.Label1.TabIndex = 81;
			this.Label1.Text = "Select the I/O type and enter the appropriate data; then click on \"Execute\"";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SelectIOType
			// 
			this.SelectIOType.Controls.Add(this.LANType);
			this.SelectIOType.Controls.Add(this.USBType);
			this.SelectIOType.Controls.Add(this.GPIBType);
			this.SelectIOType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectIOType.Location = new System.Drawing.Point(0, 32);
			this.SelectIOType.Name = "SelectIOType";
			this.SelectIOType.Size = new System.Drawing.Size(104, 88);
			this.SelectIOType.TabIndex = 82;
			this.SelectIOType.TabStop = false;
			this.SelectIOType.Text = "Select I/O Type";
			// 
			// LANType
			// 
			this.LANType.Location = new System.Drawing.Point(20, 64);
			this.LANType.Name = "LANType";
			this.LANType.Size = new System.Drawing.Size(57, 17);
			this.LANType.TabIndex = 4;
			this.LANType.Text = "LAN";
			this.LANType.CheckedChanged += new System.EventHandler(this.LANType_CheckedChanged_1);
			// 
			// USBType
			// 
			this.USBType.Location = new System.Drawing.Point(20, 40);
			this.USBType.Name = "USBType";
			this.USBType.Size = new System.Drawing.Size(57, 17);
			this.USBType.TabIndex = 2;
			this.USBType.Text = "USB";
			this.USBType.CheckedChanged += new System.EventHandler(this.USBType_CheckedChanged_1);
			// 
			// GPIBType
			// 
			this.GPIBType.Checked = true;
			this.GPIBType.Location = new System.Drawing.Point(20, 16);
			this.GPIBType.Name = "GPIBType";
			this.GPIBType.Size = new System.Drawing.Size(64, 17);
			this.GPIBType.TabIndex = 1;
			this.GPIBType.TabStop = true;
			this.GPIBType.Text = "GPIB";
			this.GPIBType.CheckedChanged += new System.EventHandler(this.GPIBType_CheckedChanged);
			// 
			// lanaddr
			// 
			this.lanaddr.Location = new System.Drawing.Point(112, 96);
			this.lanaddr.Name = "lanaddr";
			this.lanaddr.Size = new System.Drawing.Size(128, 20);
			this.lanaddr.TabIndex = 5;
			this.lanaddr.Text = "TCPIP0::<IP>";
			this.lanaddr.TextChanged += new System.EventHandler(this.lanaddr_TextChanged_1);
			// 
			// usbaddr
			// 
			this.usbaddr.Location = new System.Drawing.Point(112, 72);
			this.usbaddr.Name = "usbaddr";
			this.usbaddr.Size = new System.Drawing.Size(128, 20);
			this.usbaddr.TabIndex = 3;
			this.usbaddr.Text = "USB0::2391::1287::<sn>";
			this.usbaddr.TextChanged += new System.EventHandler(this.usbaddr_TextChanged_1);
			// 
			// gpibaddr
			// 
			this.gpibaddr.Location = new System.Drawing.Point(112, 48);
			this.gpibaddr.Name = "gpibaddr";
			this.gpibaddr.Size = new System.Drawing.Size(128, 20);
			this.gpibaddr.TabIndex = 0;
			this.gpibaddr.Text = "GPIB0::9";
			this.gpibaddr.TextChanged += new System.EventHandler(this.gpibaddr_TextChanged_1);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 17);
			this.label4.TabIndex = 88;
			this.label4.Text = "<IP> = 34980A IP Address";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(248, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 17);
			this.label3.TabIndex = 87;
			this.label3.Text = "<sn> = 34980A Serial Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(248, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 17);
			this.label2.TabIndex = 86;
			this.label2.Text = "9 = default GPIB address";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Execute
			// 
			this.Execute.Location = new System.Drawing.Point(156, 416);
			this.Execute.Name = "Execute";
			this.Execute.Size = new System.Drawing.Size(96, 24);
			this.Execute.TabIndex = 11;
			this.Execute.Text = "Execute";
			this.Execute.Click += new System.EventHandler(this.Execute_Click_1);
			// 
			// ExitProg
			// 
			this.ExitProg.Location = new System.Drawing.Point(156, 448);
			this.ExitProg.Name = "ExitProg";
			this.ExitProg.Size = new System.Drawing.Size(96, 24);
			this.ExitProg.TabIndex = 12;
			this.ExitProg.Text = "Exit";
			this.ExitProg.Click += new System.EventHandler(this.ExitProg_Click_1);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(96, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(165, 16);
			this.label5.TabIndex = 89;
			this.label5.Text = "Select/Enter Trace Parameters";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.LWordSize);
			this.GroupBox2.Controls.Add(this.WordSize);
			this.GroupBox2.Controls.Add(this.ByteSize);
			this.GroupBox2.Location = new System.Drawing.Point(280, 152);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(120, 88);
			this.GroupBox2.TabIndex = 93;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Byte/Word Size";
			// 
			// LWordSize
			// 
			this.LWordSize.Location = new System.Drawing.Point(8, 64);
			this.LWordSize.Name = "LWordSize";
			this.LWordSize.Size = new System.Drawing.Size(104, 16);
			this.LWordSize.TabIndex = 2;
			this.LWordSize.Text = "LWORD (32-bit)";
			// 
			// WordSize
			// 
			this.WordSize.Location = new System.Drawing.Point(8, 40);
			this.WordSize.Name = "WordSize";
			this.WordSize.Size = new System.Drawing.Size(104, 16);
			this.WordSize.TabIndex = 1;
			this.WordSize.Text = "WORD (16-bit)";
			// 
			// ByteSize
			// 
			this.ByteSize.Checked = true;
			this.ByteSize.Location = new System.Drawing.Point(8, 16);
			this.ByteSize.Name = "ByteSize";
			this.ByteSize.Size = new System.Drawing.Size(88, 16);
			this.ByteSize.TabIndex = 0;
			this.ByteSize.TabStop = true;
			this.ByteSize.Text = "BYTE (8-bit)";
			// 
			// GroupBox4
			// 
			this.GroupBox4.Controls.Add(this.OpenCol);
			this.GroupBox4.Controls.Add(this.Active);
			this.GroupBox4.Location = new System.Drawing.Point(184, 152);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(100, 64);
			this.GroupBox4.TabIndex = 92;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "Drive Mode";
			// 
			// OpenCol
			// 
			this.OpenCol.Location = new System.Drawing.Point(8, 40);
			this.OpenCol.Name = "OpenCol";
			this.OpenCol.Size = new System.Drawing.Size(88, 16);
			this.OpenCol.TabIndex = 1;
			this.OpenCol.Text = "OCOLlector";
			// 
			// Active
			// 
			this.Active.Checked = true;
			this.Active.Location = new System.Drawing.Point(8, 16);
			this.Active.Name = "Active";
			this.Active.Size = new System.Drawing.Size(64, 16);
			this.Active.TabIndex = 0;
			this.Active.TabStop = true;
			this.Active.Text = "ACTive";
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.ExternalClock);
			this.GroupBox1.Controls.Add(this.InternalClock);
			this.GroupBox1.Location = new System.Drawing.Point(8, 152);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(88, 64);
			this.GroupBox1.TabIndex = 90;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Clock Source";
			// 
			// ExternalClock
			// 
			this.ExternalClock.Location = new System.Drawing.Point(8, 40);
			this.ExternalClock.Name = "ExternalClock";
			this.ExternalClock.Size = new System.Drawing.Size(70, 16);
			this.ExternalClock.TabIndex = 1;
			this.ExternalClock.Text = "EXTernal";
			// 
			// InternalClock
			// 
			this.InternalClock.Checked = true;
			this.InternalClock.Location = new System.Drawing.Point(8, 16);
			this.InternalClock.Name = "InternalClock";
			this.InternalClock.Size = new System.Drawing.Size(74, 16);
			this.InternalClock.TabIndex = 0;
			this.InternalClock.TabStop = true;
			this.InternalClock.Text = "INTernal";
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.PolInv);
			this.GroupBox3.Controls.Add(this.PolNorm);
			this.GroupBox3.Location = new System.Drawing.Point(96, 152);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(88, 64);
			this.GroupBox3.TabIndex = 91;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Logic Polarity";
			// 
			// PolInv
			// 
			this.PolInv.Location = new System.Drawing.Point(8, 40);
			this.PolInv.Name = "PolInv";
			this.PolInv.Size = new System.Drawing.Size(72, 16);
			this.PolInv.TabIndex = 1;
			this.PolInv.Text = "INVerted";
			// 
			// PolNorm
			// 
			this.PolNorm.Checked = true;
			this.PolNorm.Location = new System.Drawing.Point(8, 16);
			this.PolNorm.Name = "PolNorm";
			this.PolNorm.Size = new System.Drawing.Size(72, 16);
			this.PolNorm.TabIndex = 0;
			this.PolNorm.TabStop = true;
			this.PolNorm.Text = "NORMal";
			// 
			// Label13
			// 
			this.Label13.Location = new System.Drawing.Point(8, 328);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(168, 16);
			this.Label13.TabIndex = 97;
			this.Label13.Text = "Enter Slot/Channel Number:";
			this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label11
			// 
			this.Label11.Location = new System.Drawing.Point(8, 304);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(168, 16);
			this.Label11.TabIndex = 96;
			this.Label11.Text = "Number times to Output Trace:";
			this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label9
			// 
			this.Label9.Location = new System.Drawing.Point(8, 280);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(168, 16);
			this.Label9.TabIndex = 95;
			this.Label9.Text = "Enter the Handshake Rate:";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(8, 256);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(168, 16);
			this.Label6.TabIndex = 94;
			this.Label6.Text = "Enter the High (\"1\") Level Value:";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// HighLevel
			// 
			this.HighLevel.Location = new System.Drawing.Point(176, 256);
			this.HighLevel.Name = "HighLevel";
			this.HighLevel.Size = new System.Drawing.Size(40, 20);
			this.HighLevel.TabIndex = 6;
			this.HighLevel.Text = "5";
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(224, 256);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(104, 16);
			this.Label7.TabIndex = 99;
			this.Label7.Text = "V (1.66 to 5 Volts)";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HandRate
			// 
			this.HandRate.Location = new System.Drawing.Point(176, 280);
			this.HandRate.Name = "HandRate";
			this.HandRate.Size = new System.Drawing.Size(40, 20);
			this.HandRate.TabIndex = 7;
			this.HandRate.Text = "1e3";
			// 
			// TraceCycles
			// 
			this.TraceCycles.Location = new System.Drawing.Point(176, 304);
			this.TraceCycles.Name = "TraceCycles";
			this.TraceCycles.Size = new System.Drawing.Size(40, 20);
			this.TraceCycles.TabIndex = 8;
			this.TraceCycles.Text = "INF";
			// 
			// ChanNum
			// 
			this.ChanNum.Location = new System.Drawing.Point(176, 328);
			this.ChanNum.Name = "ChanNum";
			this.ChanNum.Size = new System.Drawing.Size(40, 20);
			this.ChanNum.TabIndex = 9;
			this.ChanNum.Text = "1101";
			// 
			// Label8
			// 
			this.Label8.Location = new System.Drawing.Point(224, 280);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(128, 16);
			this.Label8.TabIndex = 103;
			this.Label8.Text = "Hz (10 to 10e6)";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label10
			// 
			this.Label10.Location = new System.Drawing.Point(224, 304);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(168, 16);
			this.Label10.TabIndex = 104;
			this.Label10.Text = "(1 to 255, INF/0 = continuous)";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label12
			// 
			this.Label12.Location = new System.Drawing.Point(224, 328);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(152, 16);
			this.Label12.TabIndex = 105;
			this.Label12.Text = "(eg 1101, 2201, 5102)";
			this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label14
			// 
			this.Label14.Location = new System.Drawing.Point(24, 360);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(352, 16);
			this.Label14.TabIndex = 106;
			this.Label14.Text = "Enter the trace data as a comma separated list (e.g., 255,200,128,0):";
			this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TraceData
			// 
			this.TraceData.Location = new System.Drawing.Point(28, 384);
			this.TraceData.Name = "TraceData";
			this.TraceData.Size = new System.Drawing.Size(344, 20);
			this.TraceData.TabIndex = 10;
			this.TraceData.Text = "1,0,1,0,1,0,1,0";
			// 
			// VISAComExampleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 485);
			this.Controls.Add(this.TraceData);
			this.Controls.Add(this.Label14);
			this.Controls.Add(this.Label12);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.ChanNum);
			this.Controls.Add(this.TraceCycles);
			this.Controls.Add(this.HandRate);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.HighLevel);
			this.Controls.Add(this.Label13);
			this.Controls.Add(this.Label11);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox4);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ExitProg);
			this.Controls.Add(this.Execute);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lanaddr);
			this.Controls.Add(this.usbaddr);
			this.Controls.Add(this.gpibaddr);
			this.Controls.Add(this.SelectIOType);
			this.Controls.Add(this.Label1);
			this.Name = "VISAComExampleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "34950A VISA Com Example";
			this.SelectIOType.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



		/// <summary>
		/// Windows Forms and COM interop both need a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new VISAComExampleForm());
		}

		private void ExitProg_Click_1(object sender, System.EventArgs e)
		{
			// Ends the whole process at once with exit code 0, rather than just closing the form.
			Environment.Exit(0);
		}

		// This routine generates trace data using the parameters entered in the form
		// and send to 34950A

		private void Execute_Click_1(object sender, System.EventArgs e)
		{
			// First, we declare a message based session and a
			// formatted IO object
			IMessage mbSession = null;
			
			// Wraps the raw session so commands can be written and replies read as strings.
			FormattedIO488 myInstrument = null;
			string result;
			string theValue;
			ResourceManager myResMgr;
			myResMgr = new ResourceManager();

			// Depending which option button is clicked, we open a resource
			// string (ie create a session)
			try
			{
				// Buttons are tested in the order GPIB, USB, LAN, and the first checked one picks
				// which address box is passed to Open, with no lock and a 1000 ms open timeout.
				if(GPIBType.Checked == true)
					mbSession = (IMessage)myResMgr.Open(gpibaddr.Text, AccessMode.NO_LOCK, 1000, "");
				else if(USBType.Checked == true)
					mbSession = (IMessage)myResMgr.Open(usbaddr.Text, AccessMode.NO_LOCK, 1000, "");
				else if(LANType.Checked == true)
					mbSession = (IMessage)myResMgr.Open(lanaddr.Text, AccessMode.NO_LOCK, 1000, "");
				
				// Each read gives up after 1000 ms and throws, which drops into the catch block.
				mbSession.Timeout = 1000;  // 1s timeout
				// use the terminator if we don't get a response from the instrument (within timeout we set)
				mbSession.SendEndEnabled = true;
				// Reads end at a line feed (0xA), and SendEndEnabled marks the last byte of each
				// write with END.
				mbSession.TerminationCharacterEnabled = true;
				mbSession.TerminationCharacter = 0xA;
				
				// now create formatted IO
				myInstrument = new FormattedIO488();
				// The session must be attached before any WriteString or ReadString call on
				// myInstrument.
				myInstrument.IO = mbSession;
				
				// Sends a device clear so the command sequence starts with no pending input or
				// output.
				myInstrument.IO.Clear();
				
				//first, disable state analyzer mode of DCL so we can change setup.
				myInstrument.WriteString("DCL:MODE OFF", false);
				//a short delay just to make sure we did it
				PauseForClick(2000);
				
				//optional can do a check of the setup values
				myInstrument.WriteString("DST:LOW?", false);
				// Each query is paired with a ReadString so its reply is consumed before the next
				// command is written.
				result = myInstrument.ReadString();
				Console.WriteLine("{0} , {1}", "DST:LOW?", result);
				
				//optional can do a check of the setup values
				myInstrument.WriteString("DST:HIGH?", false);
				result = myInstrument.ReadString();
				Console.WriteLine("{0} , {1}", "DST:HIGH?", result);
				
				
				//optional can do a check of the setup values
				myInstrument.WriteString("DST:HRATE?", false);
				result = myInstrument.ReadString();
				Console.WriteLine("{0} , {1}", "DST:HRATE?", result);
				
				
				//optional can do a check of the setup values
				myInstrument.WriteString("DST:CYCLES?", false);
				result = myInstrument.ReadString();
				Console.WriteLine("{0} , {1}", "DST:CYCLES?", result);
				
				//optional can do a check of the setup values
				myInstrument.WriteString("DST:ACTSCAN? @1151", false);
				result = myInstrument.ReadString();
				Console.WriteLine("{0} , {1}", "DST:ACTSCAN? @1151", result);
				
				
				Console.WriteLine("Enter the core commands");
				Console.WriteLine("(When finished with the processor access commands, create an empty line to continue)");
				// A null or empty first line skips console forwarding entirely.
				theValue = Console.ReadLine();
				
				if( !string.IsNullOrEmpty(theValue))
				{
					// Each non-empty line goes out raw through the session with "\n" appended. The
					// loop ends on an empty line or at end of input, where ReadLine returns null.
					while(!string.IsNullOrEmpty(theValue))
					{
						
						myInstrument.IO.WriteString(theValue + "\n");
						theValue = Console.ReadLine();
					}
				}
				
				
				
				// Setup User_Trace command
				
				myInstrument.WriteString(":DCL:LEARN", false);
				
				
				// Send the USER_TRACE command
				
				myInstrument.WriteString("DST:FILE USER1", false);
				
				
				// Send the trace data
				
				
				myInstrument.WriteString("DST:DATA (" + TraceData.Text + ")",false);
				
				
				// Send the trace parameters entered in the form
				
				myInstrument.WriteString("DST:HIGH " + HighLevel.Text, false);
				// Text box contents are joined into the commands exactly as typed. For example,
				// HandRate "1e3" gives "DST:HRATE 1e3".
				myInstrument.WriteString("DST:HRATE " + HandRate.Text, false);
				myInstrument.WriteString("DST:CYCLES " + TraceCycles.Text, false);
				// With ChanNum "1101", this sends "DST:ACTSCAN (@1101)".
				myInstrument.WriteString("DST:ACTSCAN (@" + ChanNum.Text + ")", false);
				myInstrument.WriteString("DST:CLOCK " + (InternalClock.Checked ? "INT" : "EXT"), false);
				myInstrument.WriteString("DST:POLARITY " + (PolNorm.Checked ? "NORM" : "INV"), false);
				myInstrument.WriteString("DST:DRIVE " + (Active.Checked ? "ACT" : "OCOL"), false);
				// BYTE if ByteSize is checked, else WORD if WordSize is checked, else LWORD. The
				// three buttons share one group, so exactly one applies.
				myInstrument.WriteString("DST:SIZE " + (ByteSize.Checked ? "BYTE" : WordSize.Checked ? "WORD" : "LWORD"), false);
				
				
				//a short delay 
				PauseForClick(2000);
				
				
				//set the dcl mode to tmap to start it running
				
				myInstrument.WriteString("DCL:MODE TMAP",false);
				
				
				
				// ReadLine blocks the UI thread, so the form does not repaint or respond until
				// Enter is pressed.
				Console.WriteLine("Trace is outputting, Press Enter to STOP");
				Console.ReadLine();
				
				//before closing remember to turn the trace off, otherwise the equipment is left in this mode
				//so it might as well be switched to an unavaliable channel.
				myInstrument.WriteString("DST:ACTSCAN (@2001)", false);
				// Reads back the channel just set so the console shows what the instrument
				// accepted.
				myInstrument.WriteString("DST:ACTSCAN? (@2001)", false);
				result = myInstrument.ReadString();
				Console.WriteLine("{0} , {1}", "DST:ACTSCAN? (@2001)", result);
				
				
				// close the session
				mbSession.Close();
			}// end opening resource and sending commands
			catch (Exception ex)
			{
				// displaying error message if exception occurred
				System.Windows.Forms.MessageBox.Show(ex.Message, "Sample");
				// mbSession is still null if Open threw, so only a session that was actually
				// opened is closed.
				if(mbSession != null)
					mbSession.Close();
			}
		}



		/// A simple pause routing that passes back the contron after a certain number of
		/// milliseconds
		private void PauseForClick(Int32 numMilliseconds)
		{
			// The deadline is fixed once, before the loop. For example, 2000 ms from now means the
			// loop runs for about two seconds.
			System.DateTime EndTime;
			EndTime = System.DateTime.Now.AddMilliseconds(numMilliseconds);
			
			// Busy-waits until the clock passes EndTime instead of sleeping.
			while(System.DateTime.Now <= EndTime)
			{ // Just wait
				// Pumps pending window messages so the form keeps painting and handling input
				// during the wait.
				Application.DoEvents();
			}
			
		}

		/// <summary>
		/// Wired in InitializeComponent with an empty body; the selected I/O type is only read when
		/// Execute runs.
		/// </summary>
		private void GPIBType_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void LANType_CheckedChanged_1(object sender, System.EventArgs e)
		{
		
		}

		private void USBType_CheckedChanged_1(object sender, System.EventArgs e)
		{		
		}

		/// <summary>
		/// Like the other change handlers, this does nothing, and the address text is read only at
		/// Execute time.
		/// </summary>
		private void gpibaddr_TextChanged_1(object sender, System.EventArgs e)
		{
		
		}

		private void usbaddr_TextChanged_1(object sender, System.EventArgs e)
		{
		
		}

		private void lanaddr_TextChanged_1(object sender, System.EventArgs e)
		{
		
		}


		
	}
}
