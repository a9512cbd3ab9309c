using System;
using System.IO;
using System.Linq;
using VR2;
using Xunit;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// The rules under the folder import: SIP address parts, the stored caller and callee IDs,
	/// and which call files are stored and how.
	/// </summary>
	public class ImportRulesTests
	{
		[Fact]
		public void SipAddressInfoGivesDisplayUserHostAndPort()
		{
			string full = "\"Bob\" <sip:101@pbx:5070;transport=udp>";
			// Part 0 is the display name as written, with its quotes and trailing space kept;
			// parts 1 to 3 are user, host and port, and null input or any other part gives "".
			Assert.Equal("\"Bob\" ", ImportFolder.GetSIPAddressInfo(0, full));
			Assert.Equal("101", ImportFolder.GetSIPAddressInfo(1, full));
			Assert.Equal("pbx", ImportFolder.GetSIPAddressInfo(2, full));
			Assert.Equal("5070", ImportFolder.GetSIPAddressInfo(3, full));

			// A bare "sip:" address has no display name, and no port gives "".
			Assert.Equal("", ImportFolder.GetSIPAddressInfo(0, "sip:101@pbx"));
			Assert.Equal("101", ImportFolder.GetSIPAddressInfo(1, "sip:101@pbx"));
			Assert.Equal("", ImportFolder.GetSIPAddressInfo(3, "sip:101@pbx"));
			// Without '@' there is no user, and the host follows "<sip:".
			Assert.Equal("", ImportFolder.GetSIPAddressInfo(1, "<sip:pbx:5070>"));
			Assert.Equal("pbx", ImportFolder.GetSIPAddressInfo(2, "<sip:pbx:5070>"));
			Assert.Equal("", ImportFolder.GetSIPAddressInfo(2, null));
			Assert.Equal("", ImportFolder.GetSIPAddressInfo(4, full));
		}

		[Fact]
		public void AddrIdJoinsDisplayNameAndUser()
		{
			ImportFolder import = new ImportFolder();
			// Quotes are dropped and the name is joined to the user with '-'; a quote inside the
			// name becomes a space, so "Bob'Jr" gives "Bob Jr".
			Assert.Equal("Bob-101", import.GetAddrID("'Bob' <sip:101@pbx>"));
			Assert.Equal("Bob Jr-101", import.GetAddrID("\"Bob'Jr\" <sip:101@pbx>"));
			Assert.Equal("101", import.GetAddrID("<sip:101@pbx>"));
			// Text with no SIP form gives "", and a 100-character display name is cut so that the
			// whole ID is 80 characters.
			Assert.Equal("", import.GetAddrID("101"));
			Assert.Equal(80, import.GetAddrID(new string('x', 100) + " <sip:101@pbx>").Length);
		}

		[Fact]
		public void MissingNodesRejectAFileAndFailedCallsStoreNoRecording()
		{
			string dir = Path.Combine(Path.GetTempPath(), "vr2-rules-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			StandIn.Exec("DELETE FROM calls");
			DBServerSetting db = RTListenSoftphone.GetDBSetting(Ui.ShippedConfig());
			Assert.True(db.ConnectDB());
			ImportFolder import = new ImportFolder();
			import.db_set = db;
			try
			{
				string good = DatabaseOptionsTests.CallXml("r1", "sip:1@pbx", "sip:2@pbx", "false", "2026-12-01 10:00:00", "30", "/rec/r1.wav");
				File.WriteAllText(Path.Combine(dir, "nocallee.xml"), good.Replace("<NAME>sip:2@pbx</NAME>", ""));
				File.WriteAllText(Path.Combine(dir, "nopath.xml"), good.Replace("<PATH>/rec/r1.wav</PATH>", ""));
				// This file uses ID r2, so the single row checked below shows that nothing was
				// stored under its ID either.
				File.WriteAllText(Path.Combine(dir, "baddate.xml"), good.Replace("r1", "r2").Replace("2026-12-01 10:00:00", "yesterday"));
				File.WriteAllText(Path.Combine(dir, "failed.xml"), good);
				Assert.Equal(0, import.ImportXMLFileToDB(Path.Combine(dir, "nocallee.xml")));
				Assert.Equal(0, import.ImportXMLFileToDB(Path.Combine(dir, "nopath.xml")));
				Assert.Equal(0, import.ImportXMLFileToDB(Path.Combine(dir, "baddate.xml")));
				Assert.Equal(0, import.ImportXMLFileToDB(Path.Combine(dir, "missing.xml")));
				// The call is stored although its SUCCEED is false. The row then has no TimeBegin,
				// a Duration of 0, an empty RecordPath and a RecordFileNum of 0, although the
				// record gives 30 seconds, a path and FILENUM 2.
				Assert.Equal(1, import.ImportXMLFileToDB(Path.Combine(dir, "failed.xml")));

				object[] row = StandIn.Query("SELECT UniqueID, Succeed, TimeBegin, Duration, RecordPath, RecordFileNum FROM calls").Single();
				Assert.Equal(new object[] { "r1", false, DBNull.Value, 0, "", 0 }, row);
			}
			finally
			{
				db.DisconnectDB();
				Directory.Delete(dir, true);
			}
		}
	}
}
