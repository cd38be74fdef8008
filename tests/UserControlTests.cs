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
			MainForm.Answer(window =>
			{
				var columns = window.Controls.OfType<CheckedListBox>().Single();
				columns.SetItemChecked(columns.Items.IndexOf(drawing.Text), false);
				// The unchecked column is hidden even though the window closes with Cancel.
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
			// The control is never shown in these tests, so its Load is raised here.
			MainForm.Raise(analyse, "OnLoad");
			var list = MainForm.Get<Control>(analyse, "lvSection2");
			var tab = MainForm.Get<Control>(analyse, "pnlCollapsed2");
			var next = MainForm.Get<Control>(analyse, "pnlHeader3");
			int top = next.Top;
			MainForm.Click(MainForm.Get<Control>(analyse, "lblHide2"));
			// Folding moves the next header up. Unfolding puts it back at the same top.
			Assert.True(tab.Visible && !list.Visible && next.Top < top);
			MainForm.Click(MainForm.Get<Control>(analyse, "lblShow2"));
			Assert.True(!tab.Visible && list.Visible && next.Top == top);
		}
	}
}
