/*
 * Drives the main form's element line menu items against seeded tables and checks what they store,
 * delete, copy or show. Rows go straight into the itemList, DetailList, ContextListView and
 * objectList views, carrying the tags and subitems the handlers read. The windows each click opens
 * are answered before the click, and results are read back through MainForm.Rows or from the
 * lists. Links and ContextRow set up the tw1502 links of one object and the context rows that
 * point at them. Actions turns a table's GID_ACTIE values into one string for comparison.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Jobs on the element lines (itemList), their links (DetailList, ContextListView) and photos, each started from its
// menu item on the main form (conditie.Designer.cs).
public class ElementLineTests
{
	/// <summary>
	/// One tw1502 link of card 7 of O1/S1. The parameter fills GID_ACTIE, so each Execute with
	/// another value adds another link.
	/// </summary>
	const string Link = "insert into tw1502 (IND_KLANT, IND_OBJECT, IND_SUBOBJ, MK_NUM, CD_DEEL, CD_ELEMENT, CD_COMP, CD_RISICO, CD_EVENT, GID_ACTIE) values ('12', 'O1', 'S1', '7', 'D', 'E', 'C', 'R', 'V', ?)";

	static ListViewItem Row(ListView list, params string[] texts)
	{
		return list.Items.Add(new ListViewItem(texts));
	}

	static string Actions(string table)
	{
		// Joins a table's GID_ACTIE values in sorted order with commas. An empty table gives "".
		return string.Join(",", MainForm.Rows("select GID_ACTIE from " + table + " order by GID_ACTIE").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
	}

	// The links of the object O1/S1, card 7, deel D, element E, comp C, risico R, event V, to actions G1 and G2.
	static conditie.conditie Links()
	{
		MainForm.Execute("delete from tw1502");
		MainForm.Execute("delete from twh1502");
		MainForm.Execute(Link, "G1");
		MainForm.Execute(Link, "G2");
		return MainForm.Create();
	}

	// A context row as LoadPhotoList (conditie.PhotoList.cs) lists it: card in subitem 0 and 10, key in the tag of subitem 9.
	static ListViewItem ContextRow(ListView list, string text, string action)
	{
		// Subitem 9 shows the key joined by dots, and its tag holds the same key joined by '|'.
		// For action G1 these are D.E.C.V.R.G1 and D|E|C|V|R|G1.
		var row = Row(list, "7", text, "", "", "", "", "", "", "", "D.E.C.V.R." + action, "7");
		row.SubItems[9].Tag = "D|E|C|V|R|" + action;
		row.Tag = "12|O1|S1";
		return row;
	}

	[Fact]
	public void SpecialFunctionStoresTheNewQualityAndPriorityOfThePveRowAndShowsThem()
	{
		MainForm.Execute("delete from PVE");
		MainForm.Execute("insert into PVE (PVE_Klant, PVE_SObject_ID, PVE_Attr_ID, PVE_Sleutel3, PVE_Sleutel4, PVE_Sleutel5, PVE_Sleutel6, PVE_Sleutel7, PVE_Sleutel8, PVE_PrioDef, PVE_KwalDef) values ('12', 'O1', 'A1', '3', '4', '5', '6', '7', '8', '2', 'B')");
		var form = MainForm.Create();
		var itemList = MainForm.Get<ListView>(form, "itemList");
		var details = MainForm.Get<ListView>(form, "DetailList");
		var line = Row(itemList, "O1");
		// The tag lists object, attribute and the keys 3 to 8, in the order of the PVE columns
		// seeded above.
		line.Tag = "O1|A1|3|4|5|6|7|8";
		line.Focused = true;
		// The detail row shows the old quality B in subitem 8 and priority 2 in subitem 9, the two
		// cells checked after the edit.
		Row(details, "f1.jpg", "", "", "", "", "", "", "", "B", "2");
		MainForm.Answer(window =>
		{
			MainForm.Get<TextBox>(window, "txtKwal").Text = "C";
			MainForm.Get<TextBox>(window, "txtPrio").Text = "1";
			MainForm.Click(MainForm.Get<Button>(window, "btnOk"));
		});
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "elementSpecialFunctionMenuItem"));
		var pve = MainForm.Rows("select PVE_PrioDef, PVE_KwalDef, PVE_DateUpd from PVE").Rows[0];
		Assert.Equal("1", pve[0]);
		Assert.Equal("C", pve[1]);
		// PVE_DateUpd is left null by the insert above, so a value here comes from the edit.
		Assert.NotEqual(DBNull.Value, pve[2]);
		Assert.Equal("C", details.Items[0].SubItems[8].Text);
		Assert.Equal("1", details.Items[0].SubItems[9].Text);
	}

	[Fact]
	public void CopyItemCopiesTheLinksOfTheRowsAddedOnLocationIntoHistory()
	{
		var form = Links();
		var context = MainForm.Get<ListView>(form, "ContextListView");
		ContextRow(context, "Op locatie toegevoegd", "G1");
		ContextRow(context, "foto", "G2");
		// Only the row with the text Op locatie toegevoegd is copied. twh1502 gets G1, and tw1502
		// keeps both links.
		MainForm.Answer(MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "copyItemMenuItem"));
		Assert.Equal("G1", Actions("twh1502"));
		Assert.Equal("G1,G2", Actions("tw1502"));
	}

	[Fact]
	public void ToExcelDeletesTheLinksOfTheSelectedRows()
	{
		var form = Links();
		var objects = MainForm.Get<ListView>(form, "objectList");
		Row(objects, "O1", "S1").Focused = true;
		var context = MainForm.Get<ListView>(form, "ContextListView");
		// Mono's ListView keeps a selection only once it has a handle, as the list on screen has.
		var handle = context.Handle;
		// Only G1's row is selected. After Yes, its link is deleted and its row removed, leaving
		// G2's row with its tag.
		ContextRow(context, "foto", "G1").Selected = true;
		ContextRow(context, "foto", "G2");
		MainForm.Answer(MainForm.Press(DialogResult.Yes));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "itemToExcelMenuItem"));
		Assert.Equal("G2", Actions("tw1502"));
		Assert.Equal("D|E|C|V|R|G2", context.Items.Cast<ListViewItem>().Single().SubItems[9].Tag);
	}

	[Fact]
	public void RemoveImageDeletesTheFocusedLinkOfSeveral()
	{
		var form = Links();
		var itemList = MainForm.Get<ListView>(form, "itemList");
		var line = Row(itemList, "O1");
		line.Tag = "O1|S1|7|D|E|C|R|V";
		line.Focused = true;
		var details = MainForm.Get<ListView>(form, "DetailList");
		// Each detail tag starts with its action before the '|'. The focused first row is G1, so
		// G1's link goes and f2.jpg stays.
		Row(details, "f1.jpg").Tag = "G1|x";
		Row(details, "f2.jpg").Tag = "G2|x";
		details.Items[0].Focused = true;
		MainForm.Answer(MainForm.Press(DialogResult.Yes));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "removeImageMenuItem2"));
		Assert.Equal("G2", Actions("tw1502"));
		Assert.Equal("f2.jpg", details.Items.Cast<ListViewItem>().Single().Text);
	}

	[Fact]
	public void RemoveImageDeletesTheOnlyLink()
	{
		MainForm.Execute("delete from tw1502");
		MainForm.Execute(Link, "G1");
		// The link's CD_ACTIE equals the DefaultDefect set on the form below. With that, deleting
		// the only link leaves tw1502 empty.
		MainForm.Execute("update tw1502 set CD_ACTIE = '999'");
		var form = MainForm.Create();
		// The default defect that LoadUserSettings (conditie.ConditionAndSettings.cs) sets at Load.
		MainForm.Set(form, "DefaultDefect", "999");
		var line = Row(MainForm.Get<ListView>(form, "itemList"), "O1");
		line.Tag = "O1|S1|7|D|E|C|R|V";
		line.Focused = true;
		Row(MainForm.Get<ListView>(form, "DetailList"), "f1.jpg").Tag = "G1|x";
		MainForm.Get<ListView>(form, "DetailList").Items[0].Focused = true;
		MainForm.Answer(MainForm.Press(DialogResult.Yes));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "removeImageMenuItem2"));
		Assert.Equal("", Actions("tw1502"));
	}

	[Fact]
	public void CopyImagePutsTheSelectedRowsShownColumnsOnTheClipboard()
	{
		var form = MainForm.Create();
		var itemList = MainForm.Get<ListView>(form, "itemList");
		// The column layout that Load reads shows the first two columns only.
		foreach (ColumnHeader column in itemList.Columns) column.Width = column.Index < 2 ? 60 : 0;
		foreach (var name in new[] { "A", "B", "C" })
		{
			// Rows A and C are selected and B is not. Each cell holds its row name and column
			// index, such as A0 and A1.
			Row(itemList, Enumerable.Range(0, itemList.Columns.Count).Select(i => name + i).ToArray()).Selected = name != "B";
		}
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "copyImageMenuItem"));
		// Each copied line holds the two shown cells, each followed by a tab, and ends with CR LF:
		// A0, tab, A1, tab, CR LF.
		Assert.Equal("A0\tA1\t\r\nC0\tC1\t\r\n", Clipboard.GetText());
	}

	[Fact]
	public void StatisticsCopiesTheChosenPictureIntoThePhotoFolder()
	{
		var form = MainForm.Create();
		// The GUID-named folder does not exist before the click, so finding the file in it
		// afterwards shows the copy created it.
		var folder = Path.Combine(Path.GetTempPath(), "fotomap-" + Guid.NewGuid());
		MainForm.Get<IbvUsr.cProject>(form, "Project").sMapFoto = folder;
		var picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
		// The picture holds the text jpg, which is read back from the copy.
		File.WriteAllText(picture, "jpg");
		MainForm.Answer(MainForm.ChooseFile(picture));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "statisticsMenuItem"));
		Assert.Equal("jpg", File.ReadAllText(Path.Combine(folder, Path.GetFileName(picture))));
	}

	// The line copied to the copy file (ExportPhotoData) and pasted onto a line whose object has measurements of
	// dates 0 and 1 gets date 2.
	[Fact]
	public void NaarExcelGivesTheCopiedLineTheFirstDateTheObjectHasNotUsed()
	{
		// The copy file lives in the IBVCM folder under ApplicationData, so that folder must
		// exist.
		Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IBVCM"));
		MainForm.Execute("delete from ConditieRegel");
		MainForm.Execute("delete from ConditieMeting");
		MainForm.Execute("insert into ConditieRegel (Klant, I600, I500, DEEL, I300, I150, I152, DATUM, KAST, I050) values ('12', 'O1', 'S1', 'D', '3', '4', '5', 6, '7', '1')");
		// O2/S2 already has measurements with DATUM 0 and 1. The O1 measurement has DATUM 6,
		// matching the source line's tag.
		MainForm.Execute("insert into ConditieMeting (Klant, I600, I500, DEEL, I300, I150, I152, DATUM, KAST, I050) values ('12', 'O1', 'S1', 'D', '3', '4', '5', '6', '7', '1'), ('12', 'O2', 'S2', 'D', '3', '4', '5', '0', '7', '1'), ('12', 'O2', 'S2', 'D', '3', '4', '5', '1', '7', '1')");
		var form = MainForm.Create();
		var itemList = MainForm.Get<ListView>(form, "itemList");
		var cells = Enumerable.Repeat("", itemList.Columns.Count).ToArray();
		var source = Row(itemList, cells);
		// The tag lists I600, I500, DEEL, I300, I150, I152, DATUM and KAST, in the order of the
		// seeded columns.
		source.Tag = "O1|S1|D|3|4|5|6|7";
		source.Focused = true;
		// This click copies the focused source line. The target line then takes the focus for the
		// paste.
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "printWeekStatementMenuItem"));
		var target = Row(itemList, cells);
		target.Tag = "O2|S2|D|3|4|5|0|7";
		target.Focused = true;
		// The list update after the commit needs the layout's K600/K500/Deel/Datum columns, and says so.
		MainForm.Answer(MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "elementToExcelMenuItem"));
		// The new measurement takes DATUM 2, the first value after 0 and 1, and the ConditieRegel
		// row of O2 gets the same date.
		Assert.Equal("0,1,2", string.Join(",", MainForm.Rows("select DATUM from ConditieMeting where I600 = 'O2' order by DATUM").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
		Assert.Equal("2", MainForm.Rows("select DATUM from ConditieRegel where I600 = 'O2'").Rows[0][0].ToString());
	}
}
