/*
 * Exercises the Options dialog through the real main window, which loads VR2Config.xml from the
 * program folder. Results are checked in the saved file and, for the password and the boot
 * setting, in the registry key the window uses. The constructor installs a fresh config and clears
 * that key before showing a window, and Dispose removes both again, so each test starts from the
 * shipped state. OnOptions opens the dialog, runs steps on it, presses the named button, answers
 * any nested dialogs in order and returns the message boxes seen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// The Options dialog as the main window opens it on VR2Config.xml beside the program.
	/// </summary>
	public class OptionsTests : IDisposable
	{
		private readonly string configFile;
		private RTListenSoftphone window;

		public OptionsTests()
		{
			configFile = Ui.InstallConfig();
			// The false argument lets the delete pass silently when the key is absent.
			Registry.CurrentUser.DeleteSubKeyTree(RTListenSoftphone.RegistryKeyName, false);
			window = new RTListenSoftphone();
			window.Show();
		}

		public void Dispose()
		{
			window.Dispose();
			Ui.RemoveConfig();
			Registry.CurrentUser.DeleteSubKeyTree(RTListenSoftphone.RegistryKeyName, false);
		}

		private List<string> OnOptions(Action<Form> steps, string button, params Action<Form>[] dialogs)
		{
			return Ui.OnOptions(window, steps, button, dialogs);
		}

		/// <summary>
		/// Maps each element that has no child elements to its slash-joined path, such as
		/// VoiceRecorder/Database/DBName, with its text as the value. Two leaves with the same path
		/// would make ToDictionary throw.
		/// </summary>
		private static Dictionary<string, string> Settings(string file)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			return doc.SelectNodes("//*[not(*)]").Cast<XmlElement>().ToDictionary(Path, e => e.InnerText);
		}

		/// <summary>
		/// Recurses upward until the parent is the document itself, so the root element's name
		/// begins every path.
		/// </summary>
		private static string Path(XmlNode e)
		{
			return e.ParentNode is XmlDocument ? e.Name : Path(e.ParentNode) + "/" + e.Name;
		}

		private static T Control<T>(Form form, string name) where T : Control
		{
			return Ui.Find<T>(form, name);
		}

		[Fact]
		public void OkWritesEverySettingBackAndCancelLeavesTheFile()
		{
			Dictionary<string, string> shipped = Settings(configFile);
			XmlDocument doc = new XmlDocument();
			doc.Load(configFile);
			// RecordStereo is removed before opening, so the test also shows that OK recreates a
			// missing element; it is expected back as true after the box is ticked.
			XmlNode stereo = doc.SelectSingleNode("//VoIP/RecordStereo");
			stereo.ParentNode.RemoveChild(stereo);
			doc.Save(configFile);

			Dictionary<string, string> shown = new Dictionary<string, string>();
			OnOptions(options =>
			{
				// Loaded values are captured before any edit, so they show what was read from the
				// file.
				shown["root"] = Control<TextBox>(options, "tbRootFolder").Text;
				shown["server"] = Control<TextBox>(options, "tbDBServer").Text;
				shown["log"] = Control<ComboBox>(options, "cbLogLevel").SelectedIndex.ToString();
				shown["protocol"] = Control<ComboBox>(options, "cbProtocol").Text;
				shown["xml"] = Control<CheckBox>(options, "cbXMLCallInfo").Checked.ToString();
				Control<TextBox>(options, "tbRootFolder").Text = "/data/rec";
				Control<RadioButton>(options, "rbMP3").Checked = true;
				Control<TextBox>(options, "tbFilters").Text = "101;102";
				Control<TextBox>(options, "tbDBName").Text = "Other";
				Control<CheckBox>(options, "cbRecordStereo").Checked = true;
				Control<TextBox>(options, "tbSMTPSrv").Text = "127.0.0.1";
				Control<CheckBox>(options, "cbBIB").Checked = true;
				Control<TextBox>(options, "tbTAPIRestartHours").Text = "6";
			}, "btnOK");
			Assert.Equal("C:\\VR2\\Recordings", shown["root"]);
			Assert.Equal("127.0.0.1," + StandIn.Port, shown["server"]);
			Assert.Equal("1", shown["log"]);
			Assert.Equal("SIP", shown["protocol"]);
			Assert.Equal("True", shown["xml"]);

			Dictionary<string, string> saved = Settings(configFile);
			// Every other leaf must come back unchanged. EnableRTSrv becomes 2 because ticking
			// cbBIB forces the server box checked and disabled, the state that saves as 2.
			Dictionary<string, string> expected = new Dictionary<string, string>(shipped);
			expected["VoiceRecorder/AudioRootFolder"] = "/data/rec";
			expected["VoiceRecorder/AudioFileFormat"] = "1";
			expected["VoiceRecorder/Filters"] = "101;102";
			expected["VoiceRecorder/Database/DBName"] = "Other";
			expected["VoiceRecorder/VoIP/RecordStereo"] = "true";
			expected["VoiceRecorder/SMTPServer/Server"] = "127.0.0.1";
			expected["VoiceRecorder/EnableRTSrv"] = "2";
			expected["VoiceRecorder/TAPI/RestartHours"] = "6";
			Assert.Equal(expected.OrderBy(p => p.Key), saved.OrderBy(p => p.Key));

			// Cancel is compared byte for byte, so even rewriting identical values would fail.
			byte[] before = File.ReadAllBytes(configFile);
			OnOptions(options => Control<TextBox>(options, "tbRootFolder").Text = "/elsewhere", "btnCancel");
			Assert.Equal(before, File.ReadAllBytes(configFile));
		}

		[Fact]
		public void AdminPasswordAndStartOnBootAreKeptForTheNextTime()
		{
			// The first attempt mismatches and the dialog must stay open; the second matches and
			// closes it.
			Action<Form> mismatchThenMatch = dialog =>
			{
				Control<TextBox>(dialog, "tbPassword").Text = "s3cret";
				Control<TextBox>(dialog, "tbConfirm").Text = "s3cre";
				Ui.Click(dialog, "btnOK");
				Assert.True(dialog.Visible);
				Control<TextBox>(dialog, "tbConfirm").Text = "s3cret";
				Ui.Click(dialog, "btnOK");
			};
			string label = null;
			List<string> messages = OnOptions(options =>
			{
				Assert.Equal("No Password", Control<Label>(options, "lbAdminPassword").Text);
				Ui.Click(options, "btnSetAdminPassword");
				label = Control<Label>(options, "lbAdminPassword").Text;
				Control<CheckBox>(options, "cbStartRecordingOnBoot").Checked = true;
			}, "btnOK", mismatchThenMatch);
			Assert.Equal("Password Set", label);
			// Index 1 skips the licence refusal that is the first message on each opening.
			Assert.Equal("The password and its confirmation do not match.", messages[1]);

			// As after a restart: a new main window reads them back.
			window.Dispose();
			window = new RTListenSoftphone();
			window.Show();
			bool onBoot = false;
			OnOptions(options =>
			{
				label = Control<Label>(options, "lbAdminPassword").Text;
				onBoot = Control<CheckBox>(options, "cbStartRecordingOnBoot").Checked;
				Assert.Equal("s3cret", ((VR2Options)options).AdminPassword);
			}, "btnCancel");
			Assert.Equal("Password Set", label);
			Assert.True(onBoot);
		}

		[Fact]
		public void TapiRefusalIsShownOnceAndTheRestStillLoadsAndSaves()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(configFile);
			// Naming a line to monitor changes nothing beyond the licence refusal: the list stays
			// empty, and saving writes MonitorLines as empty, dropping the line.
			doc.SelectSingleNode("//TAPI/MonitorLines").InnerText = "Line 1;";
			doc.Save(configFile);

			int lines = -1;
			string channels = null;
			List<string> messages = OnOptions(options =>
			{
				lines = Control<CheckedListBox>(options, "TAPILines").Items.Count;
				channels = Control<TextBox>(options, "tbChannels").Text;
				Control<TextBox>(options, "tbChannels").Text = "8";
			}, "btnOK");

			// The refusal is the only message, so it appears once for the whole dialog.
			Assert.Equal(new[] { "AddTapi is not licensed: the serial number 'YOUR-ADDTAPI-SERIAL-NUMBER' is not valid." }, messages);
			Assert.Equal(0, lines);
			Assert.Equal("4", channels);
			Dictionary<string, string> saved = Settings(configFile);
			Assert.Equal("8", saved["VoiceRecorder/ChannelCount"]);
			Assert.Equal("", saved["VoiceRecorder/TAPI/MonitorLines"]);
		}

		[Fact]
		public void InterlocksAndBrowseDialogsWorkInTheWindow()
		{
			// Each browse dialog is recorded by its type name and cancelled, so three clicks must
			// give three entries and leave the fields unchanged.
			List<string> browsers = new List<string>();
			Action<Form> cancelBrowser = dialog =>
			{
				browsers.Add(dialog.GetType().Name);
				dialog.DialogResult = DialogResult.Cancel;
			};
			OnOptions(options =>
			{
				// The pcap box swaps which controls are enabled: the file box and its browse
				// button, or the adapter list and promiscuous mode.
				CheckBox pcap = Control<CheckBox>(options, "cbUsePcapFile");
				pcap.Checked = true;
				Assert.True(Control<TextBox>(options, "tbPcapFile").Enabled && Control<Button>(options, "btnPcapBrowse").Enabled);
				Assert.False(Control<ComboBox>(options, "cbNICs").Enabled || Control<CheckBox>(options, "cbPromiscuousMode").Enabled);
				Ui.Click(options, "btnPcapBrowse");
				pcap.Checked = false;
				Assert.False(Control<TextBox>(options, "tbPcapFile").Enabled || Control<Button>(options, "btnPcapBrowse").Enabled);
				Assert.True(Control<ComboBox>(options, "cbNICs").Enabled && Control<CheckBox>(options, "cbPromiscuousMode").Enabled);

				CheckBox bib = Control<CheckBox>(options, "cbBIB");
				CheckBox server = Control<CheckBox>(options, "cbRTSrv");
				// cbBIB forces the server box checked and locked, and unticking it releases the
				// box unchecked.
				bib.Checked = true;
				Assert.True(server.Checked && !server.Enabled);
				bib.Checked = false;
				Assert.True(!server.Checked && server.Enabled);

				ComboBox protocol = Control<ComboBox>(options, "cbProtocol");
				TextBox port = Control<TextBox>(options, "tbPort");
				// The port box starts disabled with SIP loaded, is enabled for H323 and is
				// disabled again for RTP.
				Assert.False(port.Enabled);
				protocol.SelectedItem = "H323";
				Assert.True(port.Enabled);
				protocol.SelectedItem = "RTP";
				Assert.False(port.Enabled);

				CheckBox dump = Control<CheckBox>(options, "cbDumpToFile");
				dump.Checked = true;
				Assert.True(Control<TextBox>(options, "tbDumpFileName").Enabled);
				dump.Checked = false;
				Assert.False(Control<TextBox>(options, "tbDumpFileName").Enabled);

				ComboBox announce = Control<ComboBox>(options, "cbAddWavDateTime");
				// Index 2 enables the format box and index 0 disables it.
				announce.SelectedIndex = 2;
				Assert.True(Control<TextBox>(options, "tbAddWavDateTimeFmt").Enabled);
				announce.SelectedIndex = 0;
				Assert.False(Control<TextBox>(options, "tbAddWavDateTimeFmt").Enabled);

				Ui.Click(options, "btnRootFolderBrowse");
				Ui.Click(options, "btnScriptBrowse");
				// A cancelled folder browse leaves the root folder at its loaded value.
				Assert.Equal("C:\\VR2\\Recordings", Control<TextBox>(options, "tbRootFolder").Text);
			}, "btnCancel", cancelBrowser, cancelBrowser, cancelBrowser);
			Assert.Equal(3, browsers.Count);
		}
	}
}
