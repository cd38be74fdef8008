/*
 * Tests drive the conditie main form through the MainForm helpers. Some seed database tables
 * first, and each builds a form in a using block and fills its lists with tagged items. Each then
 * fires a menu click, a raised event or a key, and asserts on what that leaves behind: a floater's
 * bound rows, list order, selection or a form field.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using Xunit;

// Floating windows and lists of the main form, each job from its own trigger.
public class FloaterTests
{
	/// <summary>
	/// Builds the row from the cells (first cell as text, the rest as sub-items) and returns it so
	/// callers can set Focused or Selected.
	/// </summary>
	static ListViewItem Add(conditie.conditie form, string list, string tag, params string[] cells)
	{
		return MainForm.Get<ListView>(form, list).Items.Add(new ListViewItem(cells) { Tag = tag });
	}

	// The focused object, and its focused defect in itemList: a tag of nine '|' fields and sixteen cells.
	static void FocusDefect(conditie.conditie form)
	{
		Add(form, "objectList", null, "O1", "E1").Focused = true;
		Add(form, "itemList", "r|a|b|c|d|e|f|g|h", Enumerable.Repeat("", 16).ToArray()).Focused = true;
	}

	// Opens a floater from its menu item, as the user does.
	static Form Open(conditie.conditie form, string menuItem, string floater)
	{
		MainForm.Click(MainForm.Get<ToolStripItem>(form, menuItem));
		return MainForm.Get<Form>(form, floater);
	}

	static DataRow[] Rows(Form floater)
	{
		// Single expects exactly one DataGridView directly on the floater, bound to a DataTable;
		// any other layout throws instead of returning rows.
		return ((DataTable)floater.Controls.OfType<DataGridView>().Single().DataSource).Rows.Cast<DataRow>().ToArray();
	}

	[Fact]
	public void DeviationClassShowsTheLocationsOfTheFocusedDefect()
	{
		MainForm.Execute("delete from msys_gebrek_locaties");
		// The second row differs from the defect's tag only in the last key field ('x' instead of
		// 'h'), so getting a single row back shows the lookup matches all nine tag fields.
		MainForm.Execute("insert into msys_gebrek_locaties values ('12', 'r', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'L1', 'links', '7'), " +
			"('12', 'r', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'x', 'L2', 'rechts', '8')");
		using (var form = MainForm.Create())
		{
			FocusDefect(form);
			using (var floater = Open(form, "deviationClassMenuItem", "frmFloaterLocaties"))
			{
				Assert.Equal(new object[] { "L1", "links", "7" }, Rows(floater).Single().ItemArray);
			}
		}
	}

	[Fact]
	public void MountingYearShowsTheTextsOfTheFocusedDefect()
	{
		MainForm.Execute("delete from msys_gebrek_teksten");
		// Only the first row matches the tag's first eight fields; the second has 'x' where the
		// tag has 'g' and must be left out.
		MainForm.Execute("insert into msys_gebrek_teksten values ('12', 'r', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'tekst 1'), " +
			"('12', 'r', 'a', 'b', 'c', 'd', 'e', 'f', 'x', 'tekst 2')");
		using (var form = MainForm.Create())
		{
			FocusDefect(form);
			using (var floater = Open(form, "mountingYearMenuItem", "frmFloaterTeksten"))
			{
				Assert.Equal("tekst 1", Rows(floater).Single()[0]);
			}
		}
	}

	[Fact]
	public void DetailSelectionShowsTheFindingsRowsInTheTextFloater()
	{
		MainForm.Execute("delete from P12");
		// Both rows share every key column and differ only in t100, so the single row asserted
		// below can only come from the A2 in the selected finding's tag.
		MainForm.Execute("insert into P12 (t100, t200, t400, t1608, t900, t1000, t1100, t1002, t1300) values " +
			"('A1', 'r', 'a', 'b', 'c', 'd', 'e', 'f', 'g'), ('A2', 'r', 'a', 'b', 'c', 'd', 'e', 'f', 'g')");
		using (var form = MainForm.Create())
		{
			FocusDefect(form);
			using (var floater = Open(form, "mountingYearMenuItem", "frmFloaterTeksten"))
			{
				var cells = Enumerable.Repeat("", 12).ToArray();
				// The evaluation cell goes under ColumnEvaluation wherever that column sits, not
				// at a fixed position.
				cells[MainForm.Get<ColumnHeader>(form, "ColumnEvaluation").Index] = "CP 2";
				var finding = Add(form, "DetailList", "A2|x", cells);
				finding.Focused = finding.Selected = true;
				MainForm.Raise(finding.ListView, "OnSelectedIndexChanged");
				Assert.Equal("A2", Rows(floater).Single()["t100"]);
			}
		}
	}

	[Fact]
	public void FloaterFoldsUnfoldsAndCloses()
	{
		using (var form = MainForm.Create())
		{
			var floater = Open(form, "copyToMemoryMenuItem", "frmFloater");
			int height = floater.Height;
			var fold = MainForm.Get<PictureBox>(floater, "miniImage");
			MainForm.Click(fold);
			// Folding leaves a 23-pixel strip; the second click must restore the height from
			// before the fold.
			Assert.Equal(23, floater.Height);
			MainForm.Click(fold);
			Assert.Equal(height, floater.Height);
			MainForm.Click(MainForm.Get<PictureBox>(floater, "closeImage"));
			Assert.True(floater.IsDisposed);
		}
	}

	static string[] ClickColumn(ListView list, int column)
	{
		// Reads the clicked column in the list's order after the click, so two clicks on one
		// column show the sort direction flipping.
		MainForm.Raise(list, "OnColumnClick", new ColumnClickEventArgs(column));
		return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
	}

	[Fact]
	public void ColumnClickSortsObjectListAndItemListUpAndDown()
	{
		using (var form = MainForm.Create())
		{
			// the sorter that filling itemList leaves on it
			var sorter = new conditie.ListViewColumnSorter();
			MainForm.Set(form, "columnSorter", sorter);
			MainForm.Get<ListView>(form, "itemList").ListViewItemSorter = sorter;
			foreach (var name in new[] { "objectList", "itemList" })
			{
				var list = MainForm.Get<ListView>(form, name);
				// a list sorts only once it has its window, as on the shown main window
				var handle = list.Handle;
				// Column 1 holds 2, 3, 1, out of order in both directions, so each click must move
				// items.
				Add(form, name, null, "a", "2");
				Add(form, name, null, "b", "3");
				Add(form, name, null, "c", "1");
				Assert.Equal(new[] { "1", "2", "3" }, ClickColumn(list, 1));
				Assert.Equal(new[] { "3", "2", "1" }, ClickColumn(list, 1));
			}
		}
	}

	[Fact]
	public void ResultDoubleClickSelectsTheMatchingObject()
	{
		using (var form = MainForm.Create())
		{
			Add(form, "objectList", null, "O1", "E1");
			var match = Add(form, "objectList", null, "O2", "E2");
			var results = MainForm.Get<BetterListView>(form, "betterResultList");
			var result = results.Items.Add("");
			// The result's last cell joins the two cells of objectList's second row, which the
			// double-click is expected to find.
			foreach (var cell in new[] { "", "", "O2 - E2" }) result.SubItems.Add(cell);
			result.Focused = true;
			MainForm.Raise(results, "OnDoubleClick");
			Assert.True(match.Selected && match.Focused);
		}
	}

	[Fact]
	public void StatusScreenKeepsTheCodeTheValidationGivesBack()
	{
		using (var form = MainForm.Create())
		{
			MainForm.Set(form, "validationCode", "V1");
			var card = Add(form, "DetailListView", "a|b|c|d|pve", "K1", "O1|S1");
			card.Focused = true;
			// The answer is registered before the menu click, because the dialog opens during that
			// click. It appends "-2" and accepts, so "V1-2" shows the dialog started from
			// validationCode and its edited text was written back.
			MainForm.Answer(window =>
			{
				window.Controls.Find("txtValidatie", true)[0].Text += "-2";
				MainForm.Click(window.AcceptButton);
			});
			MainForm.Click(MainForm.Get<ToolStripItem>(form, "bulkStatusMenuItem"));
			Assert.Equal("V1-2", MainForm.Get<string>(form, "validationCode"));
		}
	}

	[Fact]
	public void EscapeInItemListAsksAndSetsTheCancelFlagOnYes()
	{
		using (var form = MainForm.Create())
		{
			// Registered before the key is raised, since the question is asked inside OnKeyDown.
			MainForm.Answer(MainForm.Press(DialogResult.Yes));
			MainForm.Raise(MainForm.Get<ListView>(form, "itemList"), "OnKeyDown", new KeyEventArgs(Keys.Escape));
			Assert.True(MainForm.Get<bool>(form, "cancelRequested"));
		}
	}
}
