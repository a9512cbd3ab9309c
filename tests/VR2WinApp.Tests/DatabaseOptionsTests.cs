using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// Options' Test Connection and Import Folder, opened from the main window on the shipped
	/// VR2Config.xml pointed at the SQL Server stand-in.
	/// </summary>
	public class DatabaseOptionsTests : IDisposable
	{
		/// <summary>
		/// A new GUID per instance keeps each test's import folder apart. Only the import test
		/// creates it, which is why Dispose checks that it exists.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "vr2-import-" + Guid.NewGuid().ToString("N"));
		private readonly RTListenSoftphone window;

		public DatabaseOptionsTests()
		{
			Ui.InstallConfig();
			StandIn.Exec("DELETE FROM calls");
			window = new RTListenSoftphone();
			window.Show();
		}

		public void Dispose()
		{
			window.Dispose();
			Ui.RemoveConfig();
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>
		/// Opens Options from the main window, runs steps on it, then cancels it. Returns the
		/// messages shown after the TAPI stand-in's refusal.
		/// </summary>
		private List<string> OnOptions(Action<Form> steps, params Action<Form>[] dialogs)
		{
			List<string> messages = Ui.OnOptions(window, steps, "btnCancel", dialogs);
			Assert.StartsWith("AddTapi is not licensed", messages[0]);
			return messages.Skip(1).ToList();
		}

		/// <summary>
		/// Caller and callee are XML-escaped so that forms such as "&lt;sip:...&gt;" stay text.
		/// extra defaults to a FILENUM of 2, and passing "" leaves FILENUM out.
		/// </summary>
		public static string CallXml(string id, string caller, string callee, string succeed, string init, string duration, string path, string extra = "<FILENUM>2</FILENUM>")
		{
			return "<CALL><ID>" + id + "</ID><SIP-ID>sip-" + id + "</SIP-ID><SUCCEED>" + succeed + "</SUCCEED>"
				+ "<CALLER><IPADDR>127.0.0.1</IPADDR><NAME>" + System.Security.SecurityElement.Escape(caller) + "</NAME><AUDIO>a</AUDIO></CALLER>"
				+ "<CALLEE><IPADDR>127.0.0.2</IPADDR><NAME>" + System.Security.SecurityElement.Escape(callee) + "</NAME><AUDIO>b</AUDIO></CALLEE>"
				+ "<TIME><INIT>" + init + "</INIT><BEGIN>" + init + "</BEGIN><END>2026-12-01 10:05:00</END><DURATION>" + duration + "</DURATION></TIME>"
				+ "<RECORD><PATH>" + path + "</PATH>" + extra + "</RECORD><DTMF>12#</DTMF></CALL>";
		}

		[Fact]
		public void TestConnectionTriesTheFieldsAsTyped()
		{
			// The first click uses the password as loaded and is expected to connect; the second,
			// after "wrong" is typed, is expected to fail, so the test reads the fields at click
			// time.
			List<string> messages = OnOptions(options =>
			{
				Ui.Click(options, "tbnTestDBConnection");
				Ui.Find<TextBox>(options, "tbDBPassword").Text = "wrong";
				Ui.Click(options, "tbnTestDBConnection");
			});
			Assert.Equal(new[] { "Successfully connected to DB", "Failed to connect" }, messages);
		}

		[Fact]
		public void ImportFolderAddsNewCallsOnceAndCountsThem()
		{
			// a.xml is new, and sub/b.xml checks that subfolders are searched. stored.xml repeats
			// call-old, which is already in the table, and broken.xml stops mid-record, so only
			// two files should be imported.
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "a.xml"), CallXml("call-a", "'Bob' <sip:101@pbx>", "<sip:202@pbx>", "true", "2026-12-01 10:00:00", "30", "/rec/a.wav"));
			File.WriteAllText(Path.Combine(folder, "sub", "b.xml"), CallXml("call-b", "sip:103@pbx", "\"Ann\" <sip:204@pbx>", "TRUE", "2026-12-02 11:00:00", "45", "/rec/b.wav", ""));
			File.WriteAllText(Path.Combine(folder, "sub", "stored.xml"), CallXml("call-old", "sip:105@pbx", "sip:206@pbx", "true", "2026-12-03 12:00:00", "5", "/rec/old.wav"));
			File.WriteAllText(Path.Combine(folder, "sub", "broken.xml"), "<CALL><ID>call-x</ID>");
			StandIn.AddCall("call-old", "105", "206", new DateTime(2026, 12, 3, 12, 0, 0), 5, "/rec/old.wav");

			Action<Form> import = importForm =>
			{
				// A folder that does not exist comes first, and its message must name it. Then the
				// real folder is imported twice; the second pass finds both calls already stored
				// and counts 0.
				Ui.Find<TextBox>(importForm, "tbFolder").Text = Path.Combine(folder, "none");
				Ui.Click(importForm, "btnImport");
				Ui.Find<TextBox>(importForm, "tbFolder").Text = folder;
				Ui.Click(importForm, "btnImport");
				Ui.Click(importForm, "btnImport");
				importForm.Close();
			};
			List<string> messages = OnOptions(options => Ui.Click(options, "btnImportFolder"), import);

			Assert.Contains(Path.Combine(folder, "none"), messages[0]);
			Assert.Equal(new[] { "2 records imported", "0 records imported" }, messages.Skip(1));
			List<object[]> rows = StandIn.Query("SELECT UniqueID, CallerID, CalleeID, TimeInit, Duration, RecordPath, RecordFileNum, Succeed, ChanID, CallerIP, DTMF FROM calls ORDER BY UniqueID");
			Assert.Equal(new[] { "call-a", "call-b", "call-old" }, rows.Select(r => (string)r[0]));
			// "'Bob' <sip:101@pbx>" is stored as "Bob-101" and a bare "sip:103@pbx" as "103". b's
			// record has no FILENUM, so its RecordFileNum is 0, and its Succeed of "TRUE" still
			// reads as true.
			Assert.Equal(new object[] { "call-a", "Bob-101", "202", new DateTime(2026, 12, 1, 10, 0, 0), 30, "/rec/a.wav", 2, true, 1, "127.0.0.1", "12#" }, rows[0]);
			Assert.Equal(new object[] { "call-b", "103", "Ann-204", new DateTime(2026, 12, 2, 11, 0, 0), 45, "/rec/b.wav", 0, true, 1, "127.0.0.1", "12#" }, rows[1]);
		}
	}
}
