/*
 * xUnit tests that create and show Form1 and drive it through its checkbox, pictures, buttons and
 * real mouse input. Before each test the constructor deletes the amplifier and install registry
 * keys, resets the shared translator culture and points PNP_DEVICES_FILE at a device list written
 * into a fresh temp folder. Open shows the form and starts a timer that records and answers every
 * message box. Assertions then read back the registry values, the dialog titles and the shutdown
 * log. Parallel runs are disabled because all tests share the registry, environment variables and
 * Translator.Global.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WELTETIX.Translation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WELTETIX.SignalAmplifier.Tests
{
	/// <summary>
	/// Runs Form1 as the program builds it, under Xvfb, on the registry folder that MONO_REGISTRY_PATH
	/// names and with the stand-ins of stubs/ (see the Makefile's test target).
	/// </summary>
	public class Form1Tests : IDisposable
	{
		#region Fields

		/// <summary>
		/// The form's amplifier setting is stored here as one DWORD under each name in s_Names.
		/// </summary>
		private const string c_OemKey = "System\\CurrentControlSet\\Services\\USB28xxBGA\\Settings\\OEM";
		private const string c_InstallKey = "Software\\Pinnacle Systems\\MediaCenter\\Install";
		private const string c_Supported = "USB\\VID_2304&PID_0227\\5&1A2B3C&0&2";
		/// <summary>
		/// Device ID listed next to c_Supported in the default device file.
		/// </summary>
		private const string c_Other = "PCI\\VEN_8086&DEV_2934\\3&21436425&0&E8";

		/// <summary>
		/// Stored returns values in this order, so expectations are built from the same array.
		/// </summary>
		private static string[] s_Names = { "J4atsc", "J4qam", "J4atv", "J4fm", "K4dvbc", "K4dvbt", "K4atv", "K4fm" };

		/// <summary>
		/// Per-test folder for the device list and the shutdown log, removed in Dispose.
		/// </summary>
		private string m_Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private List<string> m_Dialogs = new List<string>();
		/// <summary>
		/// A WinForms timer ticks only while messages are pumped: during DoEvents or a message
		/// box's modal loop.
		/// </summary>
		private System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 50 };

		#endregion

		#region Setup

		/// <summary>
		/// xUnit builds a new instance for each test, so this reset runs before every test.
		/// </summary>
		public Form1Tests()
		{
			Directory.CreateDirectory(this.m_Dir);
			// Passing false makes a missing key no error.
			Registry.LocalMachine.DeleteSubKeyTree(c_OemKey, false);
			Registry.LocalMachine.DeleteSubKeyTree(c_InstallKey, false);
			Translator.Global.CurrentCulture = new CultureInfo("en-US");
			// One unsupported and one supported device; NoSupportedDevice overwrites this list.
			Devices(c_Other, c_Supported);
			// The restart tests check whether this file was written and what it holds.
			Environment.SetEnvironmentVariable("SHUTDOWN_LOG", Path.Combine(this.m_Dir, "shutdown.log"));
		}

		public void Dispose()
		{
			this.m_Timer.Dispose();
			Directory.Delete(this.m_Dir, true);
		}

		#endregion

		#region Amplifier setting

		[Fact]
		public void StoredOff_SmallAntennaThenOk_WritesOnEverywhereAndRestarts()
		{
			// Storing 0 under the first name should show the amplifier as off, with the roof
			// picture selected.
			Store("J4atsc", 0);
			Form1 form = Open(DialogResult.Yes);
			Assert.Empty(this.m_Dialogs);
			Assert.False(Find<CheckBox>(form, "checkBoxAmplifier").Checked);
			Assert.Same(Field(form, "m_ImageAntennaRoofSelected"), Find<PictureBox>(form, "pictureBoxAntennaRoof").Image);

			Click(Find<PictureBox>(form, "pictureBoxAntennaSmall"));
			Assert.True(Find<CheckBox>(form, "checkBoxAmplifier").Checked);
			Assert.Same(Field(form, "m_ImageAntennaSmallSelected"), Find<PictureBox>(form, "pictureBoxAntennaSmall").Image);

			Find<Button>(form, "buttonOK").PerformClick();
			// After OK, every name holds 1.
			Assert.Equal(s_Names.Select(n => (object)1), Stored());
			Assert.Single(this.m_Dialogs);
			// The one dialog was answered Yes, so a restart with these arguments is expected.
			Assert.Equal("-r -t 0", File.ReadAllText(Path.Combine(this.m_Dir, "shutdown.log")).Trim());
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void NothingStored_IsOnAndOkWrites_NoRestartOnNo()
		{
			// With no stored value the box starts checked; answering No must leave the shutdown
			// log unwritten.
			Form1 form = Open(DialogResult.No);
			Assert.True(Find<CheckBox>(form, "checkBoxAmplifier").Checked);
			Find<Button>(form, "buttonOK").PerformClick();
			Assert.Equal(s_Names.Select(n => (object)1), Stored());
			Assert.Single(this.m_Dialogs);
			Assert.False(File.Exists(Path.Combine(this.m_Dir, "shutdown.log")));
		}

		[Fact]
		public void LaterNameStored_OkUnchanged_WritesAndAsksNothing()
		{
			// Only the last name is stored, as 0; OK without a change writes no other name and
			// shows no dialog.
			Store("K4fm", 0);
			Form1 form = Open(DialogResult.Yes);
			Assert.False(Find<CheckBox>(form, "checkBoxAmplifier").Checked);
			Find<Button>(form, "buttonOK").PerformClick();
			Assert.Equal(s_Names.Select(n => n == "K4fm" ? (object)0 : null), Stored());
			Assert.Empty(this.m_Dialogs);
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void CancelAfterChange_WritesNothing()
		{
			// Clicking the roof picture turns the box off, but Cancel must leave the stored 1
			// untouched.
			Store("J4atsc", 1);
			Form1 form = Open(DialogResult.Yes);
			Click(Find<PictureBox>(form, "pictureBoxAntennaRoof"));
			Assert.False(Find<CheckBox>(form, "checkBoxAmplifier").Checked);
			Find<Button>(form, "buttonCancel").PerformClick();
			Assert.Equal(s_Names.Select(n => n == "J4atsc" ? (object)1 : null), Stored());
			Assert.Empty(this.m_Dialogs);
			Assert.True(form.IsDisposed);
		}

		#endregion

		#region Device check, language and nation

		[Fact]
		public void NoSupportedDevice_WarnsAndCloses()
		{
			// Only the product ID differs from c_Supported (0228 instead of 0227), so the list
			// should hold no supported device.
			Devices(c_Other, "USB\\VID_2304&PID_0228\\5&1A2B3C&0&2");
			Form1 form = Open(DialogResult.OK);
			Assert.Single(this.m_Dialogs);
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void Language_FromInstallKey_ElseEnglish()
		{
			// Both the full and the bare language name give German; an unknown name or no value
			// gives English.
			Assert.Equal("Signalverstärker einschalten", AmplifierText("de-DE"));
			Assert.Equal("Signalverstärker einschalten", AmplifierText("de"));
			Assert.Equal("Enable signal amplifier", AmplifierText("no-such-language"));
			Assert.Equal("Enable signal amplifier", AmplifierText(null));
			// Localize falls back to the key itself when no provider has it.
			Assert.Equal("No.Such.Key", Translator.Global.Localize("No.Such.Key"));
		}

		[Fact]
		public void UsImages_OnlyForUsNations()
		{
			// The LC_ALL locale decides; only the US one selects the US images.
			Assert.True(UseUsIcons("en_US.UTF-8"));
			Assert.False(UseUsIcons("de_DE.UTF-8"));
			Assert.False(UseUsIcons("fr_FR.UTF-8"));
		}

		#endregion

		#region Moving the window

		[Fact]
		public void DragOnCaptionOrLabel_MovesWindow_ClicksStillWork()
		{
			Form1 form = Open(DialogResult.Yes);
			foreach (string name in new[] { "panelCaption", "labelAntennaSmall" })
			{
				Point start = form.Location;
				Point press = Find<Control>(form, name).PointToScreen(new Point(5, 5));
				// Presses 5,5 inside the control, then makes two moves of 50,25 with pauses, so
				// the window should move by 100,50 in all.
				Xdotool("mousemove {0} {1} mousedown 1 sleep 0.2 mousemove_relative 50 25 sleep 0.2 mousemove_relative 50 25 sleep 0.2 mouseup 1", press.X, press.Y);
				Assert.Equal(new Point(start.X + 100, start.Y + 50), form.Location);
			}

			CheckBox checkBox = Find<CheckBox>(form, "checkBoxAmplifier");
			// Six pixels from the left at mid height, on the check glyph.
			Point box = checkBox.PointToScreen(new Point(6, checkBox.Height / 2));
			Xdotool("mousemove {0} {1} click 1", box.X, box.Y);
			// Nothing was stored, so the box started checked and the click turns it off; clicking
			// the small antenna turns it back on.
			Assert.False(checkBox.Checked);
			Point small = Find<Control>(form, "pictureBoxAntennaSmall").PointToScreen(new Point(20, 20));
			Xdotool("mousemove {0} {1} click 1", small.X, small.Y);
			Assert.True(checkBox.Checked);
			Point cancel = Find<Control>(form, "buttonCancel").PointToScreen(new Point(10, 10));
			Xdotool("mousemove {0} {1} click 1", cancel.X, cancel.Y);
			Assert.True(form.IsDisposed);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Creates and shows the form; each message box that it shows is recorded and answered.
		/// </summary>
		private Form1 Open(DialogResult answer)
		{
			Form1 form = new Form1();
			this.m_Timer.Tick += (sender, e) =>
			{
				// ToList copies the forms first, because answering a box closes it and changes
				// OpenForms; only boxes still without a result count, so no box is recorded twice
				// across ticks.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1) && f.DialogResult == DialogResult.None).ToList())
				{
					this.m_Dialogs.Add(box.Text);
					box.DialogResult = answer;
				}
			};
			this.m_Timer.Start();
			form.Show();
			// Lets the form handle the messages queued by showing it before the test goes on.
			Application.DoEvents();
			return form;
		}

		private string AmplifierText(string language)
		{
			// Each call starts from en-US and a fresh install key, so the cases do not see one
			// another's language.
			Translator.Global.CurrentCulture = new CultureInfo("en-US");
			Registry.LocalMachine.DeleteSubKeyTree(c_InstallKey, false);
			if (language != null)
			{
				Registry.LocalMachine.CreateSubKey(c_InstallKey).SetValue("Language", language);
			}
			// The form is only constructed, never shown, and disposed once its text has been read.
			using (Form1 form = new Form1())
			{
				return Find<CheckBox>(form, "checkBoxAmplifier").Text;
			}
		}

		private bool UseUsIcons(string locale)
		{
			// The old value is restored in finally, even if the constructor throws.
			string old = Environment.GetEnvironmentVariable("LC_ALL");
			Environment.SetEnvironmentVariable("LC_ALL", locale);
			try
			{
				using (Form1 form = new Form1())
				{
					return (bool)typeof(Form1).GetProperty("UseUsIcons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("LC_ALL", old);
			}
		}

		private void Devices(params string[] lines)
		{
			string path = Path.Combine(this.m_Dir, "devices.txt");
			// One device ID per line, as ManagementObjectSearcher.Get reads it.
			File.WriteAllLines(path, lines);
			Environment.SetEnvironmentVariable("PNP_DEVICES_FILE", path);
		}

		private static void Store(string name, int value)
		{
			Registry.LocalMachine.CreateSubKey(c_OemKey).SetValue(name, value, RegistryValueKind.DWord);
		}

		private static IEnumerable<object> Stored()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(c_OemKey);
			// With the key absent every entry is null, and GetValue gives null for a missing name.
			return s_Names.Select(n => key == null ? null : key.GetValue(n)).ToList();
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// Searches all descendants; indexing [0] throws when no control has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		private static object Field(Form form, string name)
		{
			return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static void Click(Control control)
		{
			// Raises Click through the protected OnClick, with no mouse input.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Runs xdotool with the real mouse of the X display, and lets the form handle what it did.
		/// </summary>
		private static void Xdotool(string format, params object[] args)
		{
			using (Process process = Process.Start("xdotool", string.Format(format, args)))
			{
				// Pumps messages while xdotool runs, so the form handles each move as it happens.
				while (!process.HasExited)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
			}
			// About 200 ms more pumping lets the form finish handling the last input.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		#endregion
	}
}
