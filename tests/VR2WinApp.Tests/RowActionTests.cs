/*
 * Checks the row actions of Quick Search: play, open folder, email, copy to clipboard, and the
 * rule that a row must be pressed first. The constructor seeds four calls: c1 with a base
 * recording and two numbered copies, c2 with a gzip-compressed .wzp file, c3 pointing at a missing
 * file and c4 with no file name. Each test calls OpenAndSearchAll, which installs the config with
 * an optional edit, opens Quick Search and lists every call, then drives buttons or the row menu
 * and collects the message boxes. SmtpSink receives the email, and decoded output is removed
 * before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// Quick Search's row actions (play, folders, email, clipboard) on rows found by a search, in
	/// Quick Search as the main window opens it.
	/// </summary>
	public class RowActionTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "vr2-rows-" + Guid.NewGuid().ToString("N"));
		private readonly RTListenSoftphone window;
		private readonly SmtpSink smtp = new SmtpSink();
		private QuickSearch search;

		public RowActionTests()
		{
			Directory.CreateDirectory(folder);
			// call-1.wav and call-2.wav beside call.wav are what Play offers as extra copies.
			File.WriteAllText(Rec("call.wav"), "base");
			File.WriteAllText(Rec("call-1.wav"), "copy 1");
			File.WriteAllText(Rec("call-2.wav"), "copy 2");
			// The .wzp holds gzip-compressed text, so decoding it gives the plain bytes checked
			// later.
			using (GZipStream gzip = new GZipStream(File.Create(Rec("enc.wzp")), CompressionMode.Compress))
			{
				byte[] plain = Encoding.ASCII.GetBytes("RIFF plain audio");
				gzip.Write(plain, 0, plain.Length);
			}
			StandIn.Exec("DELETE FROM calls");
			DateTime t = new DateTime(2026, 12, 1, 10, 0, 0);
			StandIn.AddCall("c1", "Bob-101", "202", t, 30, Rec("call.wav"));
			StandIn.AddCall("c2", "103", "Ann-204", t.AddHours(1), 45, Rec("enc.wzp"));
			StandIn.AddCall("c3", "105", "206", t.AddHours(2), 5, Rec("gone.wav"));
			// c4 has an empty path, so Play reports that the file name is null.
			StandIn.AddCall("c4", "107", "208", t.AddHours(3), 0, "");
			RemoveDecoded();
			window = new RTListenSoftphone();
			window.Show();
		}

		public void Dispose()
		{
			if (search != null)
				search.Dispose();
			window.Dispose();
			smtp.Dispose();
			Ui.RemoveConfig();
			Directory.Delete(folder, true);
			RemoveDecoded();
		}

		/// <summary>
		/// Play decodes into c:\temp\vr2\, which Mono puts under the current folder.
		/// </summary>
		private static void RemoveDecoded()
		{
			// Combining with c: gives a relative folder named c: under the current folder, which
			// is where the decoder's output lands.
			string decoded = Path.Combine(Environment.CurrentDirectory, "c:");
			if (Directory.Exists(decoded))
				Directory.Delete(decoded, true);
		}

		private string Rec(string name)
		{
			return Path.Combine(folder, name);
		}

		/// <summary>
		/// Opens Quick Search from the main window on the config (edited by edit) and lists every
		/// stored call.
		/// </summary>
		private DataGridView OpenAndSearchAll(Action<XmlDocument> edit = null)
		{
			string file = Ui.InstallConfig();
			XmlDocument config = new XmlDocument();
			config.Load(file);
			if (edit != null)
				edit(config);
			config.Save(file);
			Ui.Click(window, "btnQuickSearch");
			search = Application.OpenForms.OfType<QuickSearch>().Single();
			// Both dates are unchecked, so every seeded call is listed whatever its time.
			Ui.Find<DateTimePicker>(search, "dtPicker1").Checked = false;
			Ui.Find<DateTimePicker>(search, "dtPicker2").Checked = false;
			Assert.Empty(Ui.WithModals(() => Ui.Click(search, "btnSearch")));
			return Ui.Find<DataGridView>(search, "dataGridView1");
		}

		/// <summary>
		/// Presses the mouse on a row, as before a right click opens the row menu.
		/// </summary>
		private void PressOnRow(DataGridView grid, int row)
		{
			// Aims at the middle of the row's first cell so that the handler's hit test lands on
			// that row. The handler is invoked directly with a right-button press.
			Rectangle r = grid.GetCellDisplayRectangle(0, row, false);
			Ui.Invoke(search, "dataGridView1_MouseDown", grid, new MouseEventArgs(MouseButtons.Right, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
		}

		private List<string> Menu(string item, params Action<Form>[] dialogs)
		{
			// Picks the menu item by its text; Single throws if the text is absent or repeated.
			return Ui.WithModals(() => search.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == item).PerformClick(), dialogs);
		}

		[Fact]
		public void PlayOffersTheCopiesAndDecodesToTheTempFolder()
		{
			DataGridView grid = OpenAndSearchAll();
			string[] offered = null;
			grid.ClearSelection();
			grid.Rows[0].Selected = true;
			List<string> messages = Ui.WithModals(() => Ui.Click(search, "btnPlay"), select =>
			{
				ListBox files = Ui.Find<ListBox>(select, "lbFiles");
				offered = files.Items.Cast<string>().ToArray();
				// Index 2 picks call-2.wav, and the error names that file, which shows Play opens
				// the chosen copy.
				files.SelectedIndex = 2;
				Ui.Click(select, "btnOK");
			});
			Assert.Equal(new[] { Rec("call.wav"), Rec("call-1.wav"), Rec("call-2.wav") }, offered);
			// Mono cannot hand a document to a player here; the code's own catch says which file.
			Assert.StartsWith("Error when playing file:(" + Rec("call-2.wav") + ")", messages.Single());

			// The decoded file is what is handed on. Mono's File.Exists does not map the relative
			// c:\temp\ path that the decoder wrote to, so here it is reported as missing.
			PressOnRow(grid, 1);
			// Row 1 is c2, the .wzp file, which is decoded before playing.
			messages = Menu("Play");
			Assert.Equal(new[] { "c:\\temp\\vr2\\enc.wav doesn't exist any more on the disk." }, messages);
			Assert.Equal("RIFF plain audio", File.ReadAllText("c:\\temp\\vr2\\enc.wav"));
		}

		[Fact]
		public void PlayReportsAMissingOrEmptyRecording()
		{
			DataGridView grid = OpenAndSearchAll();
			// The double-click on row 2, which is c3, reports its missing file.
			List<string> messages = Ui.WithModals(() => Ui.Invoke(search, "dataGridView1_CellContentDoubleClick", grid, new DataGridViewCellEventArgs(0, 2)));
			Assert.Equal(new[] { Rec("gone.wav") + " doesn't exist any more on the disk." }, messages);
			grid.ClearSelection();
			grid.Rows[3].Selected = true;
			Assert.Equal(new[] { "Recording file name is null." }, Ui.WithModals(() => Ui.Click(search, "btnPlay")));
		}

		[Fact]
		public void FoldersThatAreMissingAreReported()
		{
			// AudioRootFolder points at a folder that is never created.
			DataGridView grid = OpenAndSearchAll(c => c.SelectSingleNode("//AudioRootFolder").InnerText = Rec("none"));
			Assert.Equal(new[] { Rec("none") + " doesn't exist, so it can't be openned" }, Ui.WithModals(() => Ui.Click(search, "btnRecFolder")));

			// c3's path is moved into the missing folder and the search is rerun so the grid sees
			// the change. Open Folder then reports the folder, not the file.
			StandIn.Exec("UPDATE calls SET RecordPath = @p WHERE UniqueID = 'c3'", "@p", Path.Combine(Rec("none"), "x.wav"));
			Ui.WithModals(() => Ui.Click(search, "btnSearch"));
			PressOnRow(grid, 2);
			Assert.Equal(new[] { Rec("none") + " doesn't exist, so it can't be openned" }, Menu("Open Folder"));
		}

		[Fact]
		public void EmailSendsTheRecordingAsAnAttachment()
		{
			DataGridView grid = OpenAndSearchAll(c =>
			{
				c.SelectSingleNode("//SMTPServer/Server").InnerText = "127.0.0.1";
				c.SelectSingleNode("//SMTPServer/Port").InnerText = smtp.Port.ToString();
				c.SelectSingleNode("//SMTPServer/EmailAddr").InnerText = "recorder@example.com";
			});
			PressOnRow(grid, 0);
			string body = null;
			List<string> messages = Ui.WithModals(() => Ui.Click(search, "btnEmailRecording"), email =>
			{
				body = Ui.Find<TextBox>(email, "tbBody").Text;
				Ui.Find<TextBox>(email, "tbTo").Text = "boss@example.com";
				Ui.Click(email, "btnSend");
			});
			Assert.Equal(new[] { "Email sent to boss@example.com" }, messages);
			Assert.Contains("Caller: Bob-101", body);
			string mail = smtp.Received;
			Assert.Contains("MAIL FROM:<recorder@example.com>", mail);
			Assert.Contains("RCPT TO:<boss@example.com>", mail);
			Assert.Contains("call.wav", mail);
			// The attachment is checked as the base64 form of the file's four ASCII bytes.
			Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("base")), mail);
		}

		[Fact]
		public void EmailNeedsTheServerSettingsAndSaysWhenSendingFails()
		{
			DataGridView grid = OpenAndSearchAll();
			PressOnRow(grid, 0);
			Assert.Equal(new[] { "Email server config is not complete" }, Ui.WithModals(() => Ui.Click(search, "btnEmailRecording")));

			// email_set is changed in place on the open search to complete settings aimed at the
			// sink's port. The sink is then closed, so the send fails.
			VR2.EmailServerSetting unreachable = search.email_set;
			unreachable.emailServer = "127.0.0.1";
			unreachable.emailAddr = "recorder@example.com";
			unreachable.emailPort = (ushort)smtp.Port;
			smtp.Dispose();
			List<string> messages = Menu("Email Recording", email =>
			{
				Ui.Find<TextBox>(email, "tbTo").Text = "boss@example.com";
				Ui.Click(email, "btnSend");
				// The email form is closed by hand after the failed send.
				email.Close();
			});
			Assert.StartsWith("Failed to send the email: ", messages.Single());
		}

		[Fact]
		public void CopyPutsTheRowsFileOnTheClipboard()
		{
			DataGridView grid = OpenAndSearchAll();
			PressOnRow(grid, 1);
			Ui.Click(search, "btnCopyToClipboard");
			// Row 1 is c2, so its .wzp path is the single file on the clipboard.
			Assert.Equal(new[] { Rec("enc.wzp") }, Clipboard.GetFileDropList().Cast<string>());
		}

		[Fact]
		public void RowActionsNeedARowPressedFirst()
		{
			DataGridView grid = OpenAndSearchAll();
			// The last row is the grid's new row, so pressing it leaves RowIndexSelected at -1 and
			// both menu actions refuse, each with its own wording.
			PressOnRow(grid, grid.Rows.Count - 1);
			Assert.Equal(-1, search.RowIndexSelected);
			Assert.Equal(new[] { "Wrong row to operate on" }, Menu("Play"));
			Assert.Equal(new[] { "Wrong row to operate on. Please select a row." }, Menu("Copy Audio File"));
			PressOnRow(grid, 2);
			Assert.Equal(2, search.RowIndexSelected);
			Assert.True(grid.Rows[2].Selected);
			// A new search forgets the pressed row.
			Ui.Find<TextBox>(search, "tbCaller").Text = "Bob";
			Ui.WithModals(() => Ui.Click(search, "btnSearch"));
			Assert.Equal(new[] { "Wrong row to operate on. Please select a row." }, Menu("Copy Audio File"));

			// GetFileNameOnly strips the folder and the extension; getFileExtension returns the
			// extension with its dot, or an empty string when there is none.
			Assert.Equal("call", search.GetFileNameOnly("/rec/call.wzp"));
			Assert.Equal(".wzp", search.getFileExtension("/rec/call.wzp"));
			Assert.Equal("call", search.GetFileNameOnly("/rec/call"));
			Assert.Equal("", search.getFileExtension("/rec/call"));
		}
	}
}
