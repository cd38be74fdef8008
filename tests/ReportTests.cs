/*
 * Tests each report menu item of a main form made by MainForm.Create. Rows are added straight into
 * its lists, and where a report needs known data the database tables are emptied and filled
 * through MainForm.Execute first. Each test queues answers for the modal windows the job will
 * open, clicks the menu item, and reads the XML data file of the report window that the job left
 * open. The answers must be queued before the click, because the job runs inside that call and its
 * windows are answered by the timer while they are shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The reports of the main form, each from its menu item, with the report picker answered as a user would. A report
// opens the report window with a data file; the tests read that file.
public class ReportTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets its own form.
	/// </summary>
	readonly conditie.conditie form = MainForm.Create();

	public void Dispose()
	{
		// Report windows stay open after their job. Closing them here keeps Reports() in the next
		// test to that test's own window, so Single() does not fail.
		foreach (var report in Reports()) report.Close();
		form.Dispose();
	}

	static conditie.reporting[] Reports()
	{
		return Application.OpenForms.OfType<conditie.reporting>().ToArray();
	}

	// A row of a list as its loader fills it: one cell a column.
	ListViewItem Add(string list, params string[] cells)
	{
		var view = MainForm.Get<ListView>(form, list);
		// Mono's list reports its selection only once its window exists.
		view.Handle.ToString();
		// The first cell becomes the item text. Every further column gets its cell or an empty
		// string, so a row always has one subitem per column: two cells in a four-column list give
		// C1, S1, "", "".
		var item = view.Items.Add(cells[0]);
		for (var i = 1; i < view.Columns.Count; i++) item.SubItems.Add(i < cells.Length ? cells[i] : "");
		return item;
	}

	void Click(string menuItem, params Action<Form>[] answers)
	{
		MainForm.Answer(answers);
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, menuItem));
	}

	// The one report window that the job opened: the tables of its data file.
	static DataTableCollection Report()
	{
		var data = new DataSet();
		// Single() throws unless exactly one report window is open, which is what the tests rely
		// on.
		data.ReadXml(Reports().Single().sTempFileName);
		return data.Tables;
	}

	[Fact]
	public void ConditieweekstaatReportsTheSelectedObjects()
	{
		// Only the selected row, C1, may reach the report.
		Add("objectList", "C1", "S1", "dek").Selected = true;
		Add("objectList", "C2", "S2", "kolom");
		Click("menuPrintItem", MainForm.Accept);
		var row = Report()[0].Rows.Cast<DataRow>().Single();
		Assert.Equal(new object[] { "C1", "S1", "dek", "" }, row.ItemArray);
		Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Ran301.rpt"), Reports().Single().sReportName);
	}

	[Fact]
	public void AlleMetingenReportsTheCheckedObjects()
	{
		Add("objectList", "C1", "S1").Selected = true;
		Add("objectList", "C2", "S2");
		// The job opens two modal windows, and both are accepted in turn.
		Click("exportAllMeasurementsMenuItem", MainForm.Accept, MainForm.Accept);
		var row = Report()[0].Rows.Cast<DataRow>().Single();
		Assert.Equal(new[] { "C1", "S1" }, new[] { row["container"], row["soort"] });
	}

	[Fact]
	public void GeselecteerdeStructuurelementenReportsTheirConditionRows()
	{
		// Both tables are emptied so that only these rows exist. The C2 rows must be left out
		// because C2 is not selected.
		MainForm.Execute("delete from ConditieRegel");
		MainForm.Execute("delete from CONDITIEMETING");
		MainForm.Execute("insert into ConditieRegel (Klant, I600, I500, I050) values ('12', 'C1', 'S1', 'r1'), ('12', 'C2', 'S2', 'r2')");
		MainForm.Execute("insert into CONDITIEMETING (Klant, I600, I500, I050) values ('12', 'C1', 'S1', 'm1')");
		Add("objectList", "C1", "S1").Selected = true;
		Add("objectList", "C2", "S2");
		Click("exportSelectedElementsMenuItem", MainForm.Accept, MainForm.Accept);
		var tables = Report();
		Assert.Equal("r1", tables["Regel"].Rows.Cast<DataRow>().Single()["I050"]);
		Assert.Equal("m1", tables["Meting"].Rows.Cast<DataRow>().Single()["I050"]);
	}

	[Fact]
	public void StructuurelementVerwijderenReportsThePhotosOfTheElements()
	{
		var photo = Path.Combine(Path.GetTempPath(), "report-photo.png");
		// The 3 by 2 pixel size of this image comes back in the expected ResizeFactor and
		// ResizeWidth values.
		using (var image = new Bitmap(3, 2)) image.Save(photo);
		MainForm.Execute("delete from T720");
		// E2 is not put in itemList, so its row must not appear.
		MainForm.Execute("insert into T720 (i400, t720, t721, t722, t729) values ('12', 'E1', 'N1', '1', 'report-photo.png'), ('12', 'E2', 'N2', '1', 'report-photo.png')");
		Add("itemList", "E1", "N1");
		Click("removeStockElementMenuItem", MainForm.Accept);
		var row = Report()["TCM"].Rows.Cast<DataRow>().Single();
		Assert.Equal(new object[] { "E1", photo, "3", "2" }, new[] { row["I600"], row["TBLOB"], row["ResizeFactor"], row["ResizeWidth"] });
	}

	[Fact]
	public void KopiegeheugenInclusiefMetingenReportsTheFocusedCardInAWindowThatStaysOpen()
	{
		MainForm.Execute("delete from tw1500");
		MainForm.Execute("insert into tw1500 (gid, IND_KLANT, IND_OBJECT, IND_SUBOBJ, MK_NUM) values ('1', '12', 'A', 'B', '7'), ('2', '12', 'A', 'C', '7')");
		// The card is taken from the focused row, not a selected one. Only gid 1 has object A and
		// subobject B.
		Add("DetailListView", "7", "A|B").Focused = true;
		Click("copyWithMeasurementsMenuItem", MainForm.Accept);
		Assert.Equal("1", Report()["tw1500"].Rows.Cast<DataRow>().Single()["gid"]);
	}

	[Fact]
	public void SpecialeFunctiesWritesTheMenuChoiceToCmXml()
	{
		var file = Path.GetDirectoryName(Application.ExecutablePath) + "CM.xml";
		File.Delete(file);
		// With this item hidden, its entry is expected to read N while a visible one reads J.
		MainForm.Get<ToolStripMenuItem>(form, "menuPrintItem").Visible = false;
		Click("specialFunctionsMenuItem", MainForm.Accept);
		var data = new DataSet();
		data.ReadXml(file);
		File.Delete(file);
		var rows = data.Tables["cm_hoofdscherm"].Rows.Cast<DataRow>().ToDictionary(r => r["position"], r => r["zichtbaar"]);
		Assert.Equal("N", rows["afdrukkenCondweekstaatCtms"]);
		Assert.Equal("J", rows["afdrukkenContainerCtms"]);
	}

	[Fact]
	public void CancelInTheReportPickerStopsEachReport()
	{
		Add("objectList", "C1", "S1").Selected = true;
		Add("itemList", "E1", "N1");
		// One step is shared, but each Click queues its own answers.
		var cancel = MainForm.Press(DialogResult.Cancel);
		Click("menuPrintItem", cancel);
		// The first window is accepted and the second is cancelled.
		Click("exportAllMeasurementsMenuItem", MainForm.Accept, cancel);
		Click("exportSelectedElementsMenuItem", cancel);
		Click("removeStockElementMenuItem", cancel);
		// None of the four jobs may leave a report window open.
		Assert.Empty(Reports());
	}
}
