/*
 * Each test uses its own object code, 601 to 604, so it clears and seeds only its own rows.
 * FormWithObject builds a form whose object list holds one selected, focused row, and Run clicks a
 * menu item. The dialog answers are set before each Run. Cell and Value then read back a list cell
 * and the first field of a query.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// The bulk jobs on measurement cards (menu "bulk-bewerkingen" of the object list), each started from its menu item on
// objects the user has selected in the list, client 12.
public class MeasurementCardTests
{
	// Puts one object in the list (code, name and card number in their columns), selects all with Ctrl+A as the
	// user does, and gives the object the focus.
	static conditie.conditie FormWithObject(string code, string card)
	{
		var form = MainForm.Create();
		var list = MainForm.Get<ListView>(form, "objectList");
		// Every column starts empty, so the row has one subitem per column. Cells are placed by
		// header index, whatever the column order.
		var cells = Enumerable.Repeat("", list.Columns.Count).ToArray();
		cells[MainForm.Get<ColumnHeader>(form, "CodeColumn").Index] = code;
		cells[MainForm.Get<ColumnHeader>(form, "ColumnName").Index] = "1";
		cells[MainForm.Get<ColumnHeader>(form, "CardNumberColumn").Index] = card;
		list.Items.Add(new ListViewItem(cells));
		var handle = list.Handle; // Mono's list keeps a selection only once it has its window
		// Ctrl+A is raised through the list's OnKeyDown, so the selection comes from the key
		// handling, as when the user presses it.
		MainForm.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
		list.Items[0].Focused = true;
		return form;
	}

	static void Run(conditie.conditie form, string menuItem)
	{
		MainForm.Click(MainForm.Get<ToolStripMenuItem>(form, menuItem));
	}

	static string Cell(conditie.conditie form, string column)
	{
		// Reads the first row's cell under the named header, located by that header's index.
		return MainForm.Get<ListView>(form, "objectList").Items[0].SubItems[MainForm.Get<ColumnHeader>(form, column).Index].Text;
	}

	static string Value(string sql, params object[] values)
	{
		// Returns the first field of the first row as text; a query that returns no rows throws
		// here.
		return MainForm.Rows(sql, values).Rows[0][0].ToString();
	}

	[Fact]
	public void BulkMetingToevoegenWritesTheObjectsCardAsXml()
	{
		foreach (var table in new[] { "eb639", "eb634", "ebt727", "eb629" })
		{
			// Clears object 601 from each of the four tables the card XML is built from.
			MainForm.Execute("delete from " + table + " where i600code = 601");
		}
		MainForm.Execute("insert into eb639 (i400code, i600code, i500code, I220CODE, I220OMSCHR) values (12, 601, 1, '7', 'jaarmeting')");
		MainForm.Execute("insert into eb634 (i400code, i600code, i500code, i600naam) values (12, 601, 1, 'kantoor')");
		MainForm.Execute("insert into ebt727 (i400code, i600code, i500code, I220CODE, t220code, k210omschr1) values (12, 601, 1, '7', 3, 'scheur')");
		MainForm.Execute("insert into eb629 (i400code, i600code, i500code, i220code, i220omschr) values (12, 601, 1, '3', 'hal')");
		var form = FormWithObject("601", "7");
		var file = Path.Combine(Path.GetTempPath(), "meetkaart601.xml");
		File.Delete(file);
		// The file dialog gets the path, and the dialog after it is closed with OK.
		MainForm.Answer(MainForm.ChooseFile(file), MainForm.Press(DialogResult.OK));
		Run(form, "bulkmetingtoevoegenCtms");
		// Checks one value per source table: the description from eb639, the object name under vgo
		// from eb634, a line under regels from ebt727 and a room under ruimtes from eb629.
		var card = XDocument.Load(file).Root;
		Assert.Equal("jaarmeting", card.Element("omschrijving").Value);
		Assert.Equal("kantoor", card.Element("vgo").Element("i600naam").Value);
		Assert.Equal("scheur", card.Element("regels").Element("MeetkaartRegel").Element("t711omschr1").Value);
		Assert.Equal("hal", card.Element("ruimtes").Element("Ruimte").Element("omschrijving").Value);
	}

	[Fact]
	public void BulkMetingWijzigenMakesTheChosenCardTheActiveOne()
	{
		// Card 2 is active already: its UPDATE changes nothing but matches, so the object still has the card.
		MainForm.Execute("delete from conditie_hoofd where objectc = '602'");
		MainForm.Execute("insert into conditie_hoofd (projectnr, objectc, sobjectc, meting, actief) values (12, '602', '1', 1, '0'), (12, '602', '1', 2, '0')");
		var form = FormWithObject("602", "1");
		// Sets the field labelled "actieve meetkaart" to 2 and presses OK.
		MainForm.Answer(MainForm.Fill("OK", "actieve meetkaart", "2"));
		Run(form, "changeBulkMenuItem");
		// Each card gives "meting:actief". So "1:,2:0" means card 1 ends with an empty actief and
		// card 2 keeps "0".
		Assert.Equal("1:,2:0", Value("select group_concat(meting, ':', actief order by meting) from conditie_hoofd where objectc = '602'"));
		Assert.Equal("2", Cell(form, "CardNumberColumn"));
		Assert.Equal("Artikel", Cell(form, "ColumnStatus"));
	}

	[Fact]
	public void BulkMetingVerwijderenDeletesTheCardFromAllItsTables()
	{
		// The eight tables that hold a card's rows. Each table gets cards 3 and 4 for object 603.
		var tables = new[] { "conditie_hoofd", "conditie_tekst", "conditie_foto", "conditie_schade", "conditie_fotometen", "conditie_heeft_cob", "conditie_actiehv", "conditie_actiestrat" };
		foreach (var table in tables)
		{
			MainForm.Execute("delete from " + table + " where objectc = '603'");
			MainForm.Execute("insert into " + table + " (projectnr, objectc, sobjectc, meting) values (12, '603', '1', 3), (12, '603', '1', 4)");
		}
		var form = FormWithObject("603", "3");
		MainForm.Answer(MainForm.Fill("Verwijderen", "meetkaart", "3"));
		Run(form, "deleteBulkMenuItem");
		foreach (var table in tables)
		{
			// Only card 4 must remain in every table: card 3 is deleted everywhere and card 4 is
			// left alone.
			Assert.Equal("4", Value("select group_concat(meting) from " + table + " where objectc = '603'"));
		}
	}

	[Fact]
	public void BulkBewerkingOproepenCopiesTheCardWithItsLines()
	{
		MainForm.Execute("delete from conditie_hoofd where objectc = '604'");
		MainForm.Execute("delete from conditie_tekst where objectc = '604'");
		MainForm.Execute("insert into conditie_hoofd (projectnr, objectc, sobjectc, meting, datum, omstandigheden, opmerkingen, actief) values (12, '604', '1', 1, '3-2-2020', 'droog', 'dak', '0')");
		MainForm.Execute("insert into conditie_tekst (projectnr, objectc, sobjectc, meting, regelid, opmerking, soort) values (12, '604', '1', 1, 'a', 'scheur', 0), (12, '604', '1', 1, 'b', 'lek', 0)");
		var form = FormWithObject("604", "1");
		// Copies card 1 to card 5 through the fields "van meetkaart" and "naar meetkaart".
		MainForm.Answer(MainForm.Fill("OK", "van meetkaart", "1", "naar meetkaart", "5"));
		Run(form, "recallBulkMenuItem");
		// concat_ws joins the header fields with spaces, so an exact copy reads "3-2-2020 droog
		// dak 0". The copied lines are compared by regelid and opmerking.
		Assert.Equal("3-2-2020 droog dak 0", Value("select concat_ws(' ', datum, omstandigheden, opmerkingen, actief) from conditie_hoofd where objectc = '604' and meting = 5"));
		Assert.Equal("a scheur,b lek", Value("select group_concat(regelid, ' ', opmerking order by regelid) from conditie_tekst where objectc = '604' and meting = 5"));
		Assert.Equal("5", Cell(form, "CardNumberColumn"));
	}
}
