/*
 * Exercises the main form's card transfer menu items against the database: copying the focused
 * card to the ModusCM.xml memory file and pasting it onto another location, writing and restoring
 * a card backup under a new number, and importing a card XML file into a building's rooms. Each
 * test clears and seeds the tables it reads, builds a form through MainForm, sets up the answers
 * for the windows the click opens, clicks the menu item and then checks rows or list items.
 * CardList, BackupOfProvinceNH, CardFile and AnswerImport prepare the form, the files and the
 * answers these tests share.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using ConditieMetingModel;
using Xunit;

// Card memory, backup and card XML import of the main form, each from its menu item (README: the window cannot open).
public class CardTransferTests
{
	// A form whose card list holds a first row and card 7 of location A|B (focused); the object list has a focused row.
	// %APPDATA% exists, as it does on Windows.
	static conditie.conditie CardList()
	{
		// CreateDirectory leaves an existing folder as it is, so every call of CardList can run
		// it.
		Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
		var form = MainForm.Create();
		var cards = MainForm.Get<ListView>(form, "DetailListView");
		// The card is the second row of the list; the first has a text and one empty subitem.
		cards.Items.Add("CASK rapport").SubItems.Add("");
		var card = cards.Items.Add("7");
		// The location subitem joins object and subobject with '|'. The copy splits it into the
		// separate A and B values that CopyToMemory checks.
		card.SubItems.Add("A|B");
		card.SubItems.Add("");
		card.Focused = true;
		var objects = MainForm.Get<ListView>(form, "objectList");
		var row = objects.Items.Add("A");
		while (row.SubItems.Count < objects.Columns.Count) row.SubItems.Add("x" + row.SubItems.Count);
		row.Focused = true;
		return form;
	}

	[Fact]
	public void CopyToMemoryWritesTheFocusedCardToModusCmXml()
	{
		// The file is deleted first, so the read below sees only what this click wrote.
		// File.Delete does not fail when the file is missing.
		var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ModusCM.xml");
		File.Delete(file);
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(CardList(), "kopierenBulkMenuItem"));
		var copied = new DataSet();
		copied.ReadXml(file);
		// The first CM row holds 12, then the location A|B split at the '|', then the card number
		// 7 taken from the focused row's text.
		Assert.Equal(new object[] { "12", "A", "B", "7" }, copied.Tables["CM"].Rows[0].ItemArray);
	}

	[Fact]
	public void PasteFromMemoryCopiesTheCardsRowsToTheFocusedLocation()
	{
		MainForm.Execute("delete from tw1500");
		MainForm.Execute("delete from conditie_hoofd");
		// Card 7 at A|B has two tw1500 rows and one conditie_hoofd row, so the paste has two rows
		// to copy.
		MainForm.Execute("insert into tw1500 (gid, IND_KLANT, IND_OBJECT, IND_SUBOBJ, MK_NUM) values ('1', '12', 'A', 'B', '7'), ('2', '12', 'A', 'B', '7')");
		MainForm.Execute("insert into conditie_hoofd (projectnr, objectc, sobjectc, meting, datum, omstandigheden, opmerkingen, actief) values (12, 'A', 'B', 7, '14-12-2026', 'Schouw', 'Droog', '1')");
		var form = CardList();
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "kopierenBulkMenuItem"));
		var cards = MainForm.Get<ListView>(form, "DetailListView");
		// A second card row at location C|D takes the focus, and the paste goes to that location.
		var target = cards.Items.Add("3");
		target.SubItems.Add("C|D");
		target.Focused = true;
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "plakkenBulkMenuItem"));
		// Both tw1500 rows of card 7 now exist a second time under object C and subobject D.
		Assert.Equal(2, MainForm.Rows("select gid from tw1500 where IND_KLANT = '12' and IND_OBJECT = 'C' and IND_SUBOBJ = 'D' and MK_NUM = '7'").Rows.Count);
		// The pasted card is appended as the last row. Its location reads "C | D" with spaces, and
		// its tag starts with the copied card's datum, omstandigheden and opmerkingen.
		var pasted = cards.Items[cards.Items.Count - 1];
		Assert.Equal("7", pasted.Text);
		Assert.Equal("C | D", pasted.SubItems[1].Text);
		Assert.StartsWith("14-12-2026 en 1 | Schouw | Droog | ", pasted.Tag.ToString());
	}

	[Fact]
	public void BackupOfACardComesBackUnderTheNumberChosen()
	{
		MainForm.Execute("delete from Conditie");
		MainForm.Execute("delete from Meetkaartjes");
		// Card 7 at A|B has two points in Meetkaartjes, so the backup must carry both.
		MainForm.Execute("insert into Conditie (Nr_provincie, Nr_gemeente, Plaats, Nummer, Inspecteur_User) values ('12', 'A', 'B', '7', '12')");
		MainForm.Execute("insert into Meetkaartjes (Nr_provincie, Nr_gemeente, Plaats, Nummer, Meetpunt) values ('12', 'A', 'B', '7', 'm1'), ('12', 'A', 'B', '7', 'm2')");
		var file = Path.Combine(Path.GetTempPath(), "backup-7.Json");
		File.Delete(file);
		var form = CardList();
		// Answers for the backup click: this file is chosen and the following message is closed
		// with OK.
		MainForm.Answer(MainForm.ChooseFile(file), MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "takeOverActualMenuItem"));
		// The restore answers three windows in turn: the same file, the number window where 8 is
		// typed into cboNummer before okButton, and OK on the closing message.
		MainForm.Answer(MainForm.ChooseFile(file), choice =>
		{
			MainForm.Get<ComboBox>(choice, "cboNummer").Text = "8";
			MainForm.Click(MainForm.Get<Button>(choice, "okButton"));
		}, MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "takeOverDefaultMenuItem"));
		// Ordering by Meetpunt makes the comparison independent of insert order; both points are
		// back under card 8.
		var rows = MainForm.Rows("select Meetpunt from Meetkaartjes where Nr_provincie = '12' and Nr_gemeente = 'A' and Plaats = 'B' and Nummer = '8' order by Meetpunt");
		Assert.Equal(new[] { "m1", "m2" }, new[] { rows.Rows[0][0], rows.Rows[1][0] });
	}

	// A backup file of card 7 of province NH, location A|B, inspected by the user 12, with points m1 and m2.
	static string BackupOfProvinceNH(conditie.conditie form)
	{
		// The backup is a DataSet written by WriteXml with its schema, under a .Json name. Its
		// tables are bestandinfo, conditie and Meetkaartjes.
		var backup = new DataSet();
		backup.Tables.Add("bestandinfo").Columns.AddRange(new[] { new DataColumn("database"), new DataColumn("aard") });
		// The database column takes the text of statusLabel3 of the same form, so the file names
		// the database the form shows.
		backup.Tables[0].Rows.Add(MainForm.Get<ToolStripItem>(form, "statusLabel3").Text, "conditiemeetkaart");
		backup.Tables.Add("conditie").Columns.AddRange(new[] { "Nr_provincie", "Nr_gemeente", "Plaats", "Eigenaar", "Nummer", "Inspecteur_User" }.Select(name => new DataColumn(name)).ToArray());
		backup.Tables[1].Rows.Add("NH", "A", "B", "E", "7", "12");
		backup.Tables.Add("Meetkaartjes").Columns.AddRange(new[] { "Nr_provincie", "Nr_gemeente", "Plaats", "Nummer", "Meetpunt" }.Select(name => new DataColumn(name)).ToArray());
		backup.Tables[2].Rows.Add("NH", "A", "B", "7", "m1");
		backup.Tables[2].Rows.Add("NH", "A", "B", "7", "m2");
		var file = Path.Combine(Path.GetTempPath(), "backup-NH-7.Json");
		backup.WriteXml(file, XmlWriteMode.WriteSchema);
		return file;
	}

	[Fact]
	public void BackupOfACardOfAnotherProvinceComesBackUnderTheNumberChosen()
	{
		MainForm.Execute("delete from Conditie");
		MainForm.Execute("delete from Meetkaartjes");
		// Only the Conditie row of the card exists, under province NH. The points come from the
		// file alone.
		MainForm.Execute("insert into Conditie (Nr_provincie, Nr_gemeente, Plaats, Nummer, Inspecteur_User) values ('NH', 'A', 'B', '7', '12')");
		var form = CardList();
		MainForm.Answer(MainForm.ChooseFile(BackupOfProvinceNH(form)), choice =>
		{
			MainForm.Get<ComboBox>(choice, "cboNummer").Text = "8";
			MainForm.Click(MainForm.Get<Button>(choice, "okButton"));
		}, MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "takeOverDefaultMenuItem"));
		var rows = MainForm.Rows("select Meetpunt from Meetkaartjes where Nr_provincie = 'NH' and Nr_gemeente = 'A' and Plaats = 'B' and Nummer = '8' order by Meetpunt");
		Assert.Equal(new[] { "m1", "m2" }, new[] { rows.Rows[0][0], rows.Rows[1][0] });
	}

	[Fact]
	public void BackupOfACardThatIsNotInTheDatabaseSaysSoAndImportsNothing()
	{
		MainForm.Execute("delete from Conditie");
		MainForm.Execute("delete from Meetkaartjes");
		var form = CardList();
		// The message starts empty, so the assert below fails if no message window opened.
		var message = "";
		// The window's msgbox_text field is read, and the window is closed with OK in place of a
		// user.
		MainForm.Answer(MainForm.ChooseFile(BackupOfProvinceNH(form)), window =>
		{
			message = MainForm.Get<string>(window, "msgbox_text");
			window.DialogResult = DialogResult.OK;
		});
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "takeOverDefaultMenuItem"));
		// The message joins the file's Nr_provincie, Nr_gemeente, Plaats and Eigenaar values (NH,
		// A, B, E) with " - ".
		Assert.Equal("Er bestaat geen conditiemeetkaart voor : NH - A - B - E", message);
		Assert.Equal(0, MainForm.Rows("select Meetpunt from Meetkaartjes").Rows.Count);
	}

	// A card file of building 12/5/3 with these values, for ImportCard; the building is known (eb634) and has no
	// rooms yet.
	static void CardFile(VastgoedObject building)
	{
		MainForm.Execute("delete from eb634");
		MainForm.Execute("delete from eb639");
		MainForm.Execute("delete from CMCA");
		// The same three codes are set on the VastgoedObject below, so the file points at this
		// eb634 row.
		MainForm.Execute("insert into eb634 (i400code, i600code, i500code) values (12, 5, 3)");
		building.i400code = "12";
		building.i600code = "5";
		building.i500code = "3";
		// The file goes to the temp folder as card-5-3.xml, the name AnswerImport chooses.
		using (var writer = new StreamWriter(Path.Combine(Path.GetTempPath(), "card-5-3.xml")))
		{
			new XmlSerializer(typeof(Meetkaart)).Serialize(writer, new Meetkaart { vgo = building });
		}
	}

	// The answers of an import: the card file chosen, card number 7 (or the one given) typed and OK pressed, then the
	// answers that follow.
	static void AnswerImport(params Action<Form>[] then)
	{
		// Delegates with card number "7", the number that the import tests look up in eb639 and
		// CMCA.
		AnswerImport("7", then);
	}

	static void AnswerImport(string cardNumber, params Action<Form>[] then)
	{
		Action<Form> number = import =>
		{
			MainForm.Get<TextBox>(import, "txtKaartNr").Text = cardNumber;
			MainForm.Click(MainForm.Get<Button>(import, "okButton"));
		};
		// The answers run in this order: the file name, the number window, then the given answers.
		// The temp folder loses its trailing '/' and is joined with a backslash, so a temp path of
		// /tmp/ gives /tmp\card-5-3.xml.
		MainForm.Answer(new[] { MainForm.ChooseFile(Path.GetTempPath().TrimEnd('/') + "\\card-5-3.xml"), number }.Concat(then).ToArray());
	}

	// The card's condition text is longer than its column, so the insert into CMCA fails. The file's path holds a
	// backslash, as a Windows path does: ImportCard cuts the path at the first one.
	[Fact]
	public void CardImportWhoseInsertFailsIsNotReportedAsDone()
	{
		CardFile(new VastgoedObject { inspecteur = "", inspectiedatum = "", omstandigheid = new string('x', 101) });
		var form = MainForm.Create();
		// Only the file and the number are answered, because no closing message is expected once
		// the insert fails.
		AnswerImport();
		// The failure reaches the caller as a TargetInvocationException, with the OdbcException of
		// the insert inside it.
		var error = Assert.Throws<TargetInvocationException>(() => MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "checkBulkMenuItem")));
		Assert.IsType<OdbcException>(error.InnerException);
		// The failed import leaves no CMCA row.
		Assert.Equal(0, MainForm.Rows("select i220code from CMCA").Rows.Count);
	}

	[Fact]
	public void CardImportAddsTheRoomWithItsConditionAndImportedAgainClearsIt()
	{
		CardFile(new VastgoedObject { inspecteur = "Jan", inspectiedatum = "1-2-2020", omstandigheid = "droog" });
		var form = MainForm.Create();
		AnswerImport(MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "checkBulkMenuItem"));
		// The first import adds room 7 to eb639 under i600code 5, and a CMCA row with the file's
		// omstandigheid and inspecteur.
		Assert.Equal("7", MainForm.Rows("select I220CODE from eb639 where i600code = 5").Rows[0][0]);
		Assert.Equal(new object[] { "droog", "Jan" }, MainForm.Rows("select VTEKST, IDENTIF from CMCA where i220code = '7'").Rows[0].ItemArray);
		AnswerImport(MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "checkBulkMenuItem"));
		// Importing the same card again keeps the CMCA row, but with VTEKST null and IDENTIF
		// "test".
		Assert.Equal(new object[] { DBNull.Value, "test" }, MainForm.Rows("select VTEKST, IDENTIF from CMCA where i220code = '7'").Rows[0].ItemArray);
	}

	// The card number goes into the room's rows as typed, an apostrophe too.
	[Fact]
	public void CardImportOfACardNumberWithAnApostropheAddsAndClearsItsRoom()
	{
		CardFile(new VastgoedObject { inspecteur = "Jan", inspectiedatum = "1-2-2020", omstandigheid = "droog" });
		var form = MainForm.Create();
		AnswerImport("7'A", MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "checkBulkMenuItem"));
		// The apostrophe is doubled only in this query's SQL literal; the stored code is 7'A.
		Assert.Equal(new object[] { "droog", "Jan" }, MainForm.Rows("select VTEKST, IDENTIF from CMCA where i220code = '7''A'").Rows[0].ItemArray);
		AnswerImport("7'A", MainForm.Press(DialogResult.OK));
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, "checkBulkMenuItem"));
		Assert.Equal(new object[] { DBNull.Value, "test" }, MainForm.Rows("select VTEKST, IDENTIF from CMCA where i220code = '7''A'").Rows[0].ItemArray);
	}
}
