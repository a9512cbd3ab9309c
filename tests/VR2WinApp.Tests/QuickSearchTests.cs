/*
 * Tests Quick Search against calls seeded through StandIn, with recording files in a temporary
 * folder. The constructor writes two files of 100 and 250 bytes, leaves c3 pointing at a file that
 * does not exist, shows the main window and opens Quick Search from its button. Dispose closes
 * both windows and deletes the folder. Search fills the caller, callee and date boxes, runs the
 * search expecting no message box, and returns the UniqueID column of the listed rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VR2WinApp.Tests
{
	/// <summary>
	/// Quick Search as the main window opens it, on calls stored in the SQL Server stand-in.
	/// </summary>
	public class QuickSearchTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "vr2-rec-" + Guid.NewGuid().ToString("N"));
		private readonly RTListenSoftphone window;
		private readonly QuickSearch search;

		public QuickSearchTests()
		{
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(Rec("a.wav"), new byte[100]);
			File.WriteAllBytes(Rec("b.wav"), new byte[250]);
			Ui.InstallConfig();
			StandIn.Exec("DELETE FROM calls");
			StandIn.AddCall("c1", "Bob-101", "202", new DateTime(2026, 12, 1, 10, 0, 0), 30, Rec("a.wav"));
			StandIn.AddCall("c2", "103", "Ann-204", new DateTime(2026, 12, 5, 9, 0, 0), 45, Rec("b.wav"));
			StandIn.AddCall("c3", "bob-105", "206", new DateTime(2026, 11, 20, 8, 0, 0), 60, Rec("gone.wav"));
			window = new RTListenSoftphone();
			window.Show();
			Ui.Click(window, "btnQuickSearch");
			search = Application.OpenForms.OfType<QuickSearch>().Single();
		}

		public void Dispose()
		{
			search.Dispose();
			window.Dispose();
			Ui.RemoveConfig();
			Directory.Delete(folder, true);
		}

		private string Rec(string name)
		{
			return Path.Combine(folder, name);
		}

		private DataGridView Grid
		{
			get { return Ui.Find<DataGridView>(search, "dataGridView1"); }
		}

		private string[] Listed()
		{
			// Cell 7 holds UniqueID, and the grid's empty new row at the end is skipped.
			return Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[7].Value).ToArray();
		}

		private string[] Search(string caller, string callee, DateTime? from, DateTime? to)
		{
			Ui.Find<TextBox>(search, "tbCaller").Text = caller;
			Ui.Find<TextBox>(search, "tbCallee").Text = callee;
			DateTimePicker start = Ui.Find<DateTimePicker>(search, "dtPicker1");
			DateTimePicker end = Ui.Find<DateTimePicker>(search, "dtPicker2");
			// Unchecking a picker drops that bound from the search.
			start.Checked = from.HasValue;
			end.Checked = to.HasValue;
			if (from.HasValue)
				start.Value = from.Value;
			if (to.HasValue)
				end.Value = to.Value;
			Assert.Empty(Ui.WithModals(() => Ui.Click(search, "btnSearch")));
			return Listed();
		}

		private string[] Totals()
		{
			return new[] { "tbTotalFiles", "tbTotalDuration", "tbTotalSize" }.Select(n => Ui.Find<TextBox>(search, n).Text).ToArray();
		}

		[Fact]
		public void SearchesByCallerCalleeAndTimeWithTotals()
		{
			// Caller matching is case-insensitive and by substring, so BOB finds Bob-101 and
			// bob-105. The totals are 2 files, 30+60=90 seconds and 100 bytes, because the missing
			// c3 file adds no size.
			Assert.Equal(new[] { "c1", "c3" }, Search("BOB", "", null, null));
			Assert.Equal(new[] { "2", "90 Sec.", "100" }, Totals());

			Assert.Equal(new[] { "c2" }, Search("", "204", null, null));
			Assert.Equal(new[] { "1", "45 Sec.", "250" }, Totals());

			// Both bounds are inclusive: the first and last matching calls sit exactly on them.
			Assert.Equal(new[] { "c1", "c2" }, Search("", "", new DateTime(2026, 12, 1, 10, 0, 0), new DateTime(2026, 12, 5, 9, 0, 0)));

			Assert.Equal(new[] { "c1", "c2", "c3" }, Search("", "", null, null));
			Assert.Equal(new[] { "3", "135 Sec.", "350" }, Totals());
			// Column 2 holds the call's start time as a DateTime value.
			Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), Grid.Rows[0].Cells[2].Value);
		}

		[Fact]
		public void AllConditionsTogetherMustAllHold()
		{
			// Callee 20 matches 202, 204 and 206, but only c1 also has a bob caller inside the
			// range.
			Assert.Equal(new[] { "c1" }, Search("bob", "20", new DateTime(2026, 11, 30), new DateTime(2026, 12, 31)));
			// No bob caller has callee 204, so the combined conditions match nothing.
			Assert.Empty(Search("bob", "204", new DateTime(2026, 11, 1), null));
		}

		[Fact]
		public void DeleteRemovesTheSelectedRowAndDeleteAllTheListedOnes()
		{
			Search("", "", null, null);
			Grid.ClearSelection();
			Grid.Rows[0].Selected = true;
			// Delete asks once, then removes the file, the database row and the grid row.
			List<string> asked = Ui.WithModals(() => Ui.Click(search, "btnDelete"), DialogResult.Yes);
			Assert.Single(asked);
			Assert.False(File.Exists(Rec("a.wav")));
			Assert.Equal(new[] { "c2", "c3" }, Listed());
			Assert.Equal(new[] { "c2", "c3" }, StandIn.Query("SELECT UniqueID FROM calls").Select(r => (string)r[0]));

			// A refused DELETE is reported and the connection closed.
			StandIn.Exec("CREATE TRIGGER keep BEFORE DELETE ON calls BEGIN SELECT RAISE(ABORT, 'delete refused'); END");
			try
			{
				Grid.ClearSelection();
				Grid.Rows[0].Selected = true;
				asked = Ui.WithModals(() => Ui.Click(search, "btnDelete"), DialogResult.Yes);
				Assert.Contains("delete refused", asked[1]);
				Assert.Null(search.db_set.myConn);
				Assert.Equal(new[] { "c2", "c3" }, Listed());
			}
			finally
			{
				StandIn.Exec("DROP TRIGGER keep");
			}

			// Delete All removes the remaining files and rows, including c3, whose file is already
			// missing.
			Ui.WithModals(() => Ui.Click(search, "btnDeleteAll"), DialogResult.Yes);
			Assert.False(File.Exists(Rec("b.wav")));
			Assert.Empty(Listed());
			Assert.Empty(StandIn.Query("SELECT UniqueID FROM calls"));
		}
	}
}
