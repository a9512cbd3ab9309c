/*
 * Drives the VR2Options dialog directly on an in-memory copy of the shipped configuration, with
 * one setting changed per case. Each case checks what the controls show and what the dialog writes
 * back into that same XmlDocument when a button is pressed. Config builds each document, Run shows
 * the dialog modally and collects its message boxes, and Control finds named controls in the live
 * form. Run keeps the document it was given, so assertions after Run read the values the dialog
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// The rules by which Options reads VR2Config.xml into its controls and writes them back.
	/// </summary>
	public class OptionsRulesTests
	{
		/// <summary>
		/// Loads a fresh shipped config and sets the element at the XPath to value, or removes it
		/// when value is null. The path must match an element; otherwise node is null and the next
		/// line throws.
		/// </summary>
		private static XmlDocument Config(string path, string value)
		{
			XmlDocument doc = Ui.ShippedConfig();
			XmlNode node = doc.SelectSingleNode(path);
			if (value == null)
				node.ParentNode.RemoveChild(node);
			else
				node.InnerText = value;
			return doc;
		}

		/// <summary>
		/// Shows Options on doc as the main window does, runs steps and presses button; returns the
		/// message boxes other than the TAPI stand-in's refusal.
		/// </summary>
		private static List<string> Run(XmlDocument doc, Action<Form> steps, string button = "btnOK", List<string> nics = null)
		{
			using (VR2Options options = new VR2Options())
			{
				options.xmlCfg = doc;
				// Two adapters by default, so NIC index 1 is in range and index 9 is not.
				options.NICs = nics ?? new List<string> { "eth0", "eth1" };
				// steps runs while the dialog is open and before the button is pressed, so
				// anything read inside steps reflects the loaded values.
				return Ui.WithModals(() => options.ShowDialog(), form =>
				{
					steps(form);
					Ui.Click(form, button);
				}).Where(m => !m.StartsWith("AddTapi is not licensed")).ToList();
			}
		}

		private static T Control<T>(Form form, string name) where T : Control
		{
			return Ui.Find<T>(form, name);
		}

		[Fact]
		public void CodedValuesPickTheirControlsAndAreWrittenBack()
		{
			// The radio order follows the codes, so code n checks radios[n]. Code 7 has no radio,
			// so none is checked, yet the saved value stays 7.
			string[] radios = { "rbWav", "rbMP3", "rbGSM", "rbWZP", "rbRaw" };
			foreach (string code in new[] { "0", "1", "2", "3", "4", "7" })
			{
				XmlDocument doc = Config("//AudioFileFormat", code);
				string[] checkedRadios = null;
				Run(doc, f => checkedRadios = radios.Where(r => Control<RadioButton>(f, r).Checked).ToArray());
				Assert.Equal(code == "7" ? new string[0] : new[] { radios[int.Parse(code)] }, checkedRadios);
				Assert.Equal(code, doc.SelectSingleNode("//AudioFileFormat").InnerText);
			}

			// Each case is the input, then Checked and Enabled of cbRTSrv joined as text, then the
			// saved value. For example, 2 shows checked but disabled and saves 2, while the
			// unparseable x shows unchecked and enabled and saves 0.
			foreach (string[] c in new[] { new[] { "0", "FalseTrue", "0" }, new[] { "1", "TrueTrue", "1" }, new[] { "2", "TrueFalse", "2" }, new[] { "x", "FalseTrue", "0" } })
			{
				XmlDocument doc = Config("//EnableRTSrv", c[0]);
				string state = null;
				Run(doc, f => state = Control<CheckBox>(f, "cbRTSrv").Checked.ToString() + Control<CheckBox>(f, "cbRTSrv").Enabled);
				Assert.Equal(c[1], state);
				Assert.Equal(c[2], doc.SelectSingleNode("//EnableRTSrv").InnerText);
			}
		}

		[Fact]
		public void NicIsAPcapPathOrAnAdapterIndexAndPromiscuousModeIsAdded()
		{
			// A NIC value that is a file path turns on the pcap option, and the path is shown and
			// saved lower-cased.
			XmlDocument doc = Config("//VoIP/NIC", "/Caps/Trace.PCAP");
			Run(doc, f =>
			{
				Assert.True(Control<CheckBox>(f, "cbUsePcapFile").Checked);
				Assert.False(Control<ComboBox>(f, "cbNICs").Enabled);
				Assert.Equal("/caps/trace.pcap", Control<TextBox>(f, "tbPcapFile").Text);
			});
			Assert.Equal("/caps/trace.pcap", doc.SelectSingleNode("//VoIP/NIC").InnerText);

			doc = Config("//VoIP/NIC", "1");
			// Turning on the pcap option over an adapter index saves NIC as 0.
			Run(doc, f => Control<CheckBox>(f, "cbUsePcapFile").Checked = true);
			Assert.Equal("0", doc.SelectSingleNode("//VoIP/NIC").InnerText);

			doc = Config("//VoIP/NIC", "1");
			int index = -1;
			Run(doc, f => index = Control<ComboBox>(f, "cbNICs").SelectedIndex);
			Assert.Equal(1, index);
			Assert.Equal("1", doc.SelectSingleNode("//VoIP/NIC").InnerText);

			// An index beyond the two adapters falls back to the first entry.
			doc = Config("//VoIP/NIC", "9");
			Run(doc, f => index = Control<ComboBox>(f, "cbNICs").SelectedIndex);
			Assert.Equal(0, index);

			// A machine without adapters still shows the settings.
			string root = null;
			// With an empty adapter list and Cancel, no message box appears and the other fields
			// still load.
			Assert.Empty(Run(Config("//VoIP/NIC", "1"), f => root = Control<TextBox>(f, "tbRootFolder").Text, "btnCancel", new List<string>()));
			Assert.Equal("C:\\VR2\\Recordings", root);

			// A missing PromiscuousMode element is read as on, and the element comes back holding
			// 1 even though Cancel was pressed.
			doc = Config("//VoIP/PromiscuousMode", null);
			bool promiscuous = false;
			Run(doc, f => promiscuous = Control<CheckBox>(f, "cbPromiscuousMode").Checked, "btnCancel");
			Assert.True(promiscuous);
			Assert.Equal("1", doc.SelectSingleNode("//VoIP/PromiscuousMode").InnerText);
		}

		[Fact]
		public void BlankAndOutOfRangeValuesFallBack()
		{
			XmlDocument doc = Config("//LogLevel", "9");
			int level = -1;
			List<string> messages = Run(doc, f => level = Control<ComboBox>(f, "cbLogLevel").SelectedIndex);
			// A log level past the end of the list raises ArgumentOutOfRangeException, which is
			// the single message shown. The combo stays at 0 and 0 is saved.
			Assert.Contains("ArgumentOutOfRangeException", Assert.Single(messages));
			Assert.Equal(0, level);
			Assert.Equal("0", doc.SelectSingleNode("//LogLevel").InnerText);

			// A blank channel count shows and saves 4.
			doc = Config("//ChannelCount", "");
			string channels = null;
			Run(doc, f => channels = Control<TextBox>(f, "tbChannels").Text);
			Assert.Equal("4", channels);
			Assert.Equal("4", doc.SelectSingleNode("//ChannelCount").InnerText);

			doc = Config("//SamsungCDR/ServerIPAddr", "127.0.0.1");
			doc.SelectSingleNode("//SamsungCDR/ServerPort").InnerText = "5100";
			string samsung = null;
			Assert.Empty(Run(doc, f => samsung = Control<CheckBox>(f, "cbEnableSamsung").Checked + " " + Control<TextBox>(f, "tbSamsungIP").Text + ":" + Control<TextBox>(f, "tbSamsungPort").Text));
			Assert.Equal("True 127.0.0.1:5100", samsung);
			Assert.Equal("5100", doc.SelectSingleNode("//SamsungCDR/ServerPort").InnerText);

			// Enabling Samsung writes the port even where the section lacks it.
			foreach (string missing in new[] { "//SamsungCDR/ServerPort", "//SamsungCDR/*" })
			{
				// The first pass drops only ServerPort and the second drops every child of
				// SamsungCDR. OK must still save both address and port, so that a second opening
				// reads them back.
				XmlDocument bare = Ui.ShippedConfig();
				foreach (XmlNode node in bare.SelectNodes(missing))
					node.ParentNode.RemoveChild(node);
				Assert.Empty(Run(bare, f =>
				{
					Control<CheckBox>(f, "cbEnableSamsung").Checked = true;
					Control<TextBox>(f, "tbSamsungIP").Text = "10.1.1.5";
					Control<TextBox>(f, "tbSamsungPort").Text = "5100";
				}));
				Run(bare, f => samsung = Control<CheckBox>(f, "cbEnableSamsung").Checked + " " + Control<TextBox>(f, "tbSamsungIP").Text + ":" + Control<TextBox>(f, "tbSamsungPort").Text, "btnCancel");
				Assert.Equal("True 10.1.1.5:5100", samsung);
			}

			// A port of 0 reads as disabled, and OK then blanks both the address and the port.
			doc.SelectSingleNode("//SamsungCDR/ServerPort").InnerText = "0";
			Run(doc, f => samsung = Control<CheckBox>(f, "cbEnableSamsung").Checked + " " + Control<TextBox>(f, "tbSamsungIP").Text);
			Assert.Equal("False ", samsung);
			Assert.Equal("", doc.SelectSingleNode("//SamsungCDR/ServerIPAddr").InnerText);
			Assert.Equal("", doc.SelectSingleNode("//SamsungCDR/ServerPort").InnerText);
		}
	}
}
