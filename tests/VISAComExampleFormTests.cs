using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VISAComExample.Tests
{
	/// <summary>
	/// Drives the real form through its controls, with the console standing in for the user.
	/// </summary>
	public class VISAComExampleFormTests
	{
		private readonly StringWriter output = new StringWriter();
		private readonly StringWriter received = new StringWriter();

		[Theory]
		[InlineData("GPIBType", "gpibaddr", "GPIB0::9")]
		[InlineData("USBType", "usbaddr", "USB0::2391::1287::MY12345678")]
		[InlineData("LANType", "lanaddr", "TCPIP0::127.0.0.1")]
		public void ExecuteSetsUpTheInstrumentSendsTheTypedCommandThenTheTrace(string type, string box, string address)
		{
			using(VISAComExampleForm form = new VISAComExampleForm())
			{
				form.Show();
				((RadioButton)form.Controls.Find(type, true)[0]).Checked = true;
				form.Controls[box].Text = address;
				form.Controls["TraceData"].Text = "255,200,128,0";
				((RadioButton)form.Controls.Find("WordSize", true)[0]).Checked = true;
				// The first line feed ends the typed command, the second is the empty line that
				// ends command entry, and the third is the Enter that stops the trace.
				Execute(form, "DST:ACTSCAN (@1101)\n\n\n");
			}

			// Each query answers 0 because nothing was stored under its header yet, except the
			// last: DST:ACTSCAN (@2001) was sent just before, so its query answers (@2001).
			Assert.Equal(new[] { "DST:LOW? , 0", "DST:HIGH? , 0", "DST:HRATE? , 0", "DST:CYCLES? , 0",
				"DST:ACTSCAN? @1151 , 0", "Enter the core commands",
				"(When finished with the processor access commands, create an empty line to continue)",
				"Trace is outputting, Press Enter to STOP", "DST:ACTSCAN? (@2001) , (@2001)" }, Lines(output));
			Assert.Equal(Array.ConvertAll(new[] { "DCL:MODE OFF", "DST:LOW?", "DST:HIGH?", "DST:HRATE?",
				"DST:CYCLES?", "DST:ACTSCAN? @1151", "DST:ACTSCAN (@1101)", ":DCL:LEARN", "DST:FILE USER1",
				"DST:DATA (255,200,128,0)", "DST:HIGH 5", "DST:HRATE 1e3", "DST:CYCLES INF", "DST:ACTSCAN (@1101)",
				"DST:CLOCK INT", "DST:POLARITY NORM", "DST:DRIVE ACT", "DST:SIZE WORD", "DCL:MODE TMAP",
				"DST:ACTSCAN (@2001)", "DST:ACTSCAN? (@2001)" }, line => address + " <- " + line),
				Lines(received));
		}

		[Fact]
		public void APlaceholderAddressShowsTheErrorAndSendsNothing()
		{
			string shown = null;
			// This Windows Forms timer ticks only while a message loop runs, as it does while the
			// Sample window is open, and closing that window lets Execute return.
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate
			{
				foreach(Form open in Application.OpenForms)
				{
					if(open.Text == "Sample")
					{
						shown = open.Text;
						open.Close();
						break;
					}
				}
			};
			using(VISAComExampleForm form = new VISAComExampleForm())
			{
				form.Show();
				((RadioButton)form.Controls.Find("LANType", true)[0]).Checked = true;
				closer.Start();
				Execute(form, "\n\n");
				closer.Stop();
			}

			Assert.Equal("Sample", shown);
			Assert.Equal("", received.ToString());
			Assert.Equal("", output.ToString());
		}

		private void Execute(Form form, string typed)
		{
			Console.SetIn(new StringReader(typed));
			Console.SetOut(output);
			Console.SetError(received);
			((Button)form.Controls["Execute"]).PerformClick();
		}

		private static string[] Lines(StringWriter writer)
		{
			// Dropping empty entries removes the empty piece left after the final newline.
			return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
