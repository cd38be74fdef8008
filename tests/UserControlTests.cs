/*
 * Tests jobs of the user controls inside the main form. Each test works on a fresh form from
 * MainForm.Create, disposed by its using block, and sets off each job through its trigger with
 * MainForm.Click or Raise. Modal windows are answered with MainForm.Answer, queued before the
 * trigger. Tests that read the database reset the tables they use first.
 */
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using conditie.usercontrols;
using Xunit;

// The user controls that the main form's constructor makes, each job from its own trigger.
public class UserControlTests
{
	[Fact]
	public void ColumnLayoutHidesTheColumnTheUserUnchecks()
	{
		using (var form = MainForm.Create())
		{
			var grid = MainForm.Get<ConditionControl>(form, "classicGrid");
			var drawing = MainForm.Get<BetterListViewColumnHeader>(grid, "blvnTekening");
			// The column window shows one checked list of captions. The drawing column is
			// unchecked and the window is left through its Cancel button, yet the column is still
			// expected to be hidden.
			MainForm.Answer(window =>
			{
				var columns = window.Controls.OfType<CheckedListBox>().Single();
				columns.SetItemChecked(columns.Items.IndexOf(drawing.Text), false);
				MainForm.Click(window.CancelButton);
			});
			MainForm.Click(MainForm.Get<ToolStripItem>(grid, "tsmiIndelen"));
			Assert.False(drawing.Visible);
		}
	}

	[Fact]
	public void AnalyseFoldsASectionAndUnfoldsItInItsPlace()
	{
		using (var form = MainForm.Create())
		{
			var analyse = MainForm.Get<analyse>(form, "analyseControl");
			// The control's load handler is raised by hand because its window never opens.
			MainForm.Raise(analyse, "OnLoad");
			var list = MainForm.Get<Control>(analyse, "lvSection2");
			var tab = MainForm.Get<Control>(analyse, "pnlCollapsed2");
			var next = MainForm.Get<Control>(analyse, "pnlHeader3");
			// The next header's position is kept so the test can check that it moves up while
			// section 2 is folded and comes back to the same place.
			int top = next.Top;
			MainForm.Click(MainForm.Get<Control>(analyse, "lblHide2"));
			Assert.True(tab.Visible && !list.Visible && next.Top < top);
			MainForm.Click(MainForm.Get<Control>(analyse, "lblShow2"));
			Assert.True(!tab.Visible && list.Visible && next.Top == top);
		}
	}

	[Fact]
	public void ConditionRowFocusedAfterImportLooksUpItsObject()
	{
		MainForm.Execute("delete from I600");
		MainForm.Execute("delete from I231");
		MainForm.Execute("insert into I600 (I600, I241, I231) values ('O1', 'T1', 'C1')");
		MainForm.Execute("insert into I231 (I400, I231) values ('12', 'C1')");
		using (var form = MainForm.Create())
		{
			var grid = MainForm.Get<ConditionControl>(form, "classicGrid");
			grid.cFilters = new IbvUsr.cFilterNaam();
			var rows = new System.Data.DataTable();
			foreach (var column in ("Volgorde Objectnummer Tekening Risicoklasse Tekenobject Conditiecode Tekentype Thema Omschrijving Vastgesteldnaam Aanvullend Conditiesymbool Richting Stroomloos Locatie ColorRGB TekstkleurRGB Risico Gebrekcode Conditietekst Opmerking Kritiek Spanningsvrij Werkplek Groepnummer Gewogen Schaalbalk Herstelkosten Herstelbedrag Winr").Split(' '))
				rows.Columns.Add(column);
			var row = rows.Rows.Add();
			row["Objectnummer"] = "O1";
			row["Tekening"] = "T1";
			// The grid is cleared first, so the imported row is the only one.
			grid._TableClear();
			grid._TableImport(rows, "", "ok");
			// The object is expected with its I231 code, and the drawing with the client 12.
			Assert.Equal(new[] { "O1-C1", "T1-12" }, MainForm.Get<string[]>(grid, "_Objectnummer"));
		}
	}

	[Fact]
	public void KlassiekNextFindsTheStoredElementWhoseCodeHasAnApostrophe()
	{
		MainForm.Execute("delete from bPads");
		MainForm.Execute("insert into bPads values (12, 1, 2, 3, 'S1', 'M1', 'F1', 'L1', 'O''Brien', 'R1')");
		using (var form = MainForm.Create())
		using (var edit = new klassiek_wijzig { sKlant = "12", sConnection = MainForm.Database, Commands = MainForm.Get<conditie.commands.sqlcommands>(form, "QueryCommands") })
		{
			foreach (var box in edit.Controls.OfType<TextBox>()) box.Tag = "";
			MainForm.Get<ComboBox>(edit, "cbbScheding").Tag = MainForm.Get<ComboBox>(edit, "cbbBegKode").Tag = "-1";
			// Pairs of control name and text, set two at a time by the loop below.
			var texts = new[] { "lblLocat", "1", "lblSubValue", "2", "lblMtypeValue", "3", "lblRecIndex", "0", "txtSerial", "S1", "txtMatNrCode", "M1", "txtMetCoaCode", "F1", "txtLocDetCode", "L1", "txtRefTemp", "O'Brien", "txtRissiCode", "R1" };
			for (var i = 0; i < texts.Length; i += 2) MainForm.Get<Control>(edit, texts[i]).Text = texts[i + 1];
			string shown = null;
			// The title of the next modal window is captured, and the window is closed with OK.
			MainForm.Answer(window => { shown = window.Text; window.DialogResult = DialogResult.OK; });
			MainForm.Click(MainForm.Get<Button>(edit, "btnNext"));
			Assert.Equal("Сохранение измерения", shown);
		}
	}
}
