/*
 * A user control that lists condition lines on the left and shows the focused line's fields in a
 * property panel on the right. The host sets Commands and cFilters, then calls _TableClear before
 * each _TableImport. On load, the control applies the saved column layout, loads the choice lists
 * and builds the panel items. Focusing a row copies its key and cell texts into the panel through
 * cm_details_ReLoad, and object and location lookups are cached per pair of keys. A panel edit
 * passes the length rules in _grid_PropertyValueChanged, then _cm_details_change updates the list
 * cell and saves the value through Commands against the row key. Column order, widths and
 * visibility are read from and written to an XML settings file in the user's application data
 * folder, while adding, changing, deleting and copying rows are passed to the host as events.
 */
using PropertyGridEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using conditie.commands;
using Syncfusion.Windows.Forms.Tools;

namespace conditie.usercontrols
{
    /// <summary>
    /// The host must set Commands and cFilters before the control loads, because the Load handler
    /// uses both directly. It must also attach handlers to the four row events before the context
    /// menu is used.
    /// </summary>
    public class ConditionControl : UserControl
    {
        /// <summary>
        /// Key of the row to select again after the next import, in the same format as the item
        /// Tag.
        /// </summary>
        public string sLastTag = "";
        DataSet ds = new DataSet();
        /// <summary>
        /// Raised by the add/change menu when no row is focused. It carries no data, so the host
        /// decides what a new line holds.
        /// </summary>
        public delegate void _ConditieregelNieuw();
        public event _ConditieregelNieuw ConditieRegelNieuw;
        /// <summary>
        /// Raised by the add/change menu when a row is focused. The handler gets the whole list and
        /// reads the focused row from it.
        /// </summary>
        public delegate void _ConditieregelWijzig(BetterListView bl);
        public event _ConditieregelWijzig ConditieRegelWijzig;
        /// <summary>
        /// Raised only after the user answers yes to the delete prompt.
        /// </summary>
        public delegate void _ConditieregelDelete(BetterListView bl);
        public event _ConditieregelDelete ConditieregelDelete;
        /// <summary>
        /// Raised by the copy menu, and only when a row is focused.
        /// </summary>
        public delegate void _ConditieregelKopieer(BetterListView bl);
        public event _ConditieregelKopieer ConditieregelKopieer;
        //logica property grid
        private DataTable dtRisico = new DataTable();
        /// <summary>
        /// Starts empty and is replaced on each panel edit. The revert, truncate and save steps all
        /// read the instance that _grid_PropertyValueChanged filled last.
        /// </summary>
        private ConditionState objchanged = new ConditionState();
        /// <summary>
        /// Cached object values for the current pair of keys: index 0 fills Tekening and index 1
        /// fills Opmaaktype.
        /// </summary>
        private string[] _Objectnummer = new string[] { "", "" };
        /// <summary>
        /// Location rows for the current pair of keys, refreshed together with _Objectnummer.
        /// _lResults searches it to fill the Diepte field, and it stays empty until the first row
        /// is focused.
        /// </summary>
        private DataTable dtLocaties = new DataTable();
        /// <summary>
        /// Object and location keys of the last lookup. A change in either one triggers a new
        /// query.
        /// </summary>
        private string[] _ObjLoc = new string[] { "", "" };
        /// <summary>
        /// Names looked up by _GetKolom. A name's position in this list is the number that method
        /// returns.
        /// </summary>
        public List<string> Kolommen = new List<string>();

        private IContainer components;
        /// <summary>
        /// The list of condition lines. _OpmakenRead reorders its headers at run time, so cells are
        /// always addressed through a header's Index and never through a fixed number.
        /// </summary>
        private BetterListView blv_Observatie;
        /// <summary>
        /// Each header's Tag equals its Name. The settings file, the layout dialog and _Opmaken
        /// match columns by that Tag, so changing a Tag breaks saved layouts.
        /// </summary>
        private BetterListViewColumnHeader blvnObject;
        private BetterListViewColumnHeader blvnTekening;
        private BetterListViewColumnHeader blvnRisicoklasse;
        private BetterListViewColumnHeader blvnOmschrijving;
        private BetterListViewColumnHeader blvnActief;
        private BetterListViewColumnHeader blvnTekenobject;
        private BetterListViewColumnHeader blvnConditiecode;
        private BetterListViewColumnHeader blvnTekentype;
        private BetterListViewColumnHeader blvnThema;
        private BetterListViewColumnHeader blvnVastgesteldDoor;
        private BetterListViewColumnHeader blvnAanvullend;
        private BetterListViewColumnHeader blvnConditiecodeLetter;
        private BetterListViewColumnHeader blvnRichting;
        private BetterListViewColumnHeader blvnStroomloos;
        private BetterListViewColumnHeader blvnSpanningsvrij;
        private BetterListViewColumnHeader blvnWerkplek;
        private BetterListViewColumnHeader blvnGroepnummer;
        private BetterListViewColumnHeader blvnGewogen;
        private BetterListViewColumnHeader blvnSchaalbalk;
        private BetterListViewColumnHeader blvnConditietekst;
        private BetterListViewColumnHeader blvnLocatiecode;
        private BetterListViewColumnHeader blvnLocatie;
        private BetterListViewColumnHeader blvnTekstkleur;
        private BetterListViewColumnHeader blvnColor;
        private BetterListViewColumnHeader blvnGebrekcode;
        private BetterListViewColumnHeader blvnNen1;
        private BetterListViewColumnHeader blvnOpmerking;
        private BetterListViewColumnHeader blvnKritiek;
        /// <summary>
        /// The list's context menu. DisableEdit hides every item in it.
        /// </summary>
        private ContextMenuStrip cmsConditieregels;
        private ToolStripMenuItem tsmiConditieregel;
        private ToolStripMenuItem tsmiToevoegen;
        private ToolStripMenuItem tsmiVerwijderen;
        private ToolStripMenuItem tsedtCopyMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiIndelen;
        private BetterListViewColumnHeader blvnRisico;
        /// <summary>
        /// The left panel holds the list, and the right panel holds the position label and the
        /// property grid.
        /// </summary>
        private SplitContainerAdv splitContainerAdv1;
        /// <summary>
        /// Shows the focused row's key. cm_details_ReLoad sets it, and _cm_details_change passes
        /// its text to each save call, so it also identifies the row being saved.
        /// </summary>
        private System.Windows.Forms.Label lblPosition;
        /// <summary>
        /// Property panel whose items _grid creates once at load. Item Names are the labels that
        /// cm_details_ReLoad and _cm_details_change match on.
        /// </summary>
        private PropertyGridEx.PropertyGridEx pgmcontrol;
        /// <summary>
        /// The three filter columns. Their captions come from cFilters at each import, and their
        /// cells hold Herstelkosten, Herstelbedrag and Winr.
        /// </summary>
        private BetterListViewColumnHeader blvnFilter1;
        private BetterListViewColumnHeader blvnFilter2;
        private BetterListViewColumnHeader blvnFilter3;

        /// <summary>
        /// Data access used for the risk rows, choice lists, object and location lookups, and every
        /// save.
        /// </summary>
        public sqlcommands Commands { get; set; }
        // sourcecode column filter
        public IbvUsr.cFilterNaam cFilters { get; set; }
        /// <summary>
        /// Only builds the controls. Data is read later in the Load handler, after the host has set
        /// its properties.
        /// </summary>
        public ConditionControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Runs when the control is first loaded, and it needs Commands and cFilters to be set by
        /// then.
        /// </summary>
        private void ConditionControl_Load(object sender, EventArgs e)
        {
            // The column layout is applied first so the header indexes are final before any rows
            // are imported.
            _OpmakenRead();
            // The choice lists must be loaded before _grid, because _lstChoices reads them.
            filters = Commands.propertyCmCombos();
            // Empty captions get defaults because they become property names in the grid and
            // column headers. They are also compared with edited labels to decide which field gets
            // saved.
            if (cFilters.t232nr == "")
            {
                cFilters.t232nr = "Tekentype";
            }
            if (cFilters.t234nr == "")
            {
                cFilters.t234nr = "Thema";
            }
            if (cFilters.t236nr == "")
            {
                cFilters.t236nr = "Tekenobject";
            }
            // Item labels are taken from cFilters only once, here. _cm_details_change later
            // compares edited labels with the current captions, so the captions must not change
            // after load.
            _grid();
        }
        // form elements and functions
        public void _TableClear()
        {
            // Columns are made unsortable, and a natural comparer is set for the refill.
            blv_Observatie.BeginUpdate();
            // Only rows are removed. Column order, widths and visibility stay as they were.
            blv_Observatie.Items.Clear();
            foreach (BetterListViewColumnHeader colh in blv_Observatie.Columns)
            {
                colh.Style = BetterListViewColumnHeaderStyle.Unsortable;
            }
            blv_Observatie.ItemComparer = new BetterListViewNaturalItemComparer();
            // dtRisico is loaded here and read by _TableImport, so this method must run before
            // each import.
            dtRisico = Commands._Risico();
            blv_Observatie.EndUpdate();
        }
        /// <summary>
        /// Adds one item per current row of dt, sorted on Volgorde, to the items already in the
        /// list, so _TableClear must run first to empty it and load dtRisico. The sort uses the
        /// column's own type: a numeric Volgorde puts 2 before 10, while a text one puts "10"
        /// before "2". sActief is written unchanged into the Actief cell of every added row. dt
        /// must contain every column read below, or the indexer throws.
        /// </summary>
        public void _TableImport(DataTable dt, string Tag, string sActief)
        {
            // Start and stop times are written to the console around the import.
            string st = "start   " + System.DateTime.Now.ToString("HH:mm:ss.ffff");
            Console.WriteLine(st);
            // Position of the item whose key matches sLastTag, or -1 when none has matched.
            int lastTag = -1;
            // Redrawing is held back until EndUpdate below, so the many cell writes cause one
            // redraw.
            blv_Observatie.BeginUpdate();

            // create DataView for sort
            DataView dataView = new DataView(dt, "",
               "Volgorde", DataViewRowState.CurrentRows);
            //loop through DataView
            foreach (DataRowView rowView in dataView)
            {
                // Every item gets one empty subitem per column before any text is set. The cells
                // are then addressed through each header's current Index, so the fill stays
                // correct after the columns have been reordered.
                BetterListViewItem blvi = blv_Observatie.Items.Add("");
                // The loop starts at 1 because Add("") already created the first subitem. This
                // gives exactly one subitem per column, so every header Index is a valid cell
                // position.
                for (int i = 1; i < blv_Observatie.Columns.Count; i++)
                {
                    blvi.SubItems.Add("");
                }
                // Every cell is trimmed. Keys and later prefix matches in the panel therefore
                // compare trimmed text.
                blvi.SubItems[blvnObject.Index].Text = rowView["Objectnummer"].ToString().Trim();
                blvi.SubItems[blvnTekening.Index].Text = rowView["Tekening"].ToString().Trim();
                blvi.SubItems[blvnRisicoklasse.Index].Text = rowView["Risicoklasse"].ToString().Trim();
                blvi.SubItems[blvnTekenobject.Index].Text = rowView["Tekenobject"].ToString().Trim();
                blvi.SubItems[blvnConditiecode.Index].Text = rowView["Conditiecode"].ToString().Trim();
                blvi.SubItems[blvnTekentype.Index].Text = rowView["Tekentype"].ToString().Trim();
                blvi.SubItems[blvnThema.Index].Text = rowView["Thema"].ToString().Trim();
                blvi.SubItems[blvnOmschrijving.Index].Text = rowView["Omschrijving"].ToString().Trim();
                blvi.SubItems[blvnVastgesteldDoor.Index].Text = rowView["Vastgesteldnaam"].ToString().Trim();
                blvi.SubItems[blvnAanvullend.Index].Text = rowView["Aanvullend"].ToString().Trim();
                blvi.SubItems[blvnConditiecodeLetter.Index].Text = rowView["Conditiesymbool"].ToString().Trim();
                blvi.SubItems[blvnRichting.Index].Text = rowView["Richting"].ToString().Trim();
                blvi.SubItems[blvnStroomloos.Index].Text = rowView["Stroomloos"].ToString().Trim();
                // Locatiecode holds the whole trimmed Locatie field, and the Locatie column gets a
                // single character of it below.
                blvi.SubItems[blvnLocatiecode.Index].Text = rowView["Locatie"].ToString().Trim();
                blvi.SubItems[blvnLocatie.Index].Text = "";
                // Locatie gets the fourth character of the untrimmed location code, and only when
                // the trimmed code is longer than five characters. For example, "ABCDEF" gives
                // "D".
                if (rowView["Locatie"].ToString().Trim().Length > 5)
                {
                    blvi.SubItems[blvnLocatie.Index].Text = rowView["Locatie"].ToString().Substring(3, 1);
                }
                blvi.SubItems[blvnColor.Index].Text = rowView["ColorRGB"].ToString().Trim();
                blvi.SubItems[blvnTekstkleur.Index].Text = rowView["TekstkleurRGB"].ToString().Trim();
                blvi.SubItems[blvnRisico.Index].Text = "";
                if (rowView["Risico"].ToString().Trim() != "")
                {
                    try
                    {
                        // Only one- or two-character Risico values are used, as a row number into
                        // dtRisico. For example, "3" shows row 3's Omschrijving, two spaces, then
                        // its Cconditiecode. A non-numeric value or a row number out of range is
                        // swallowed and leaves the cell empty.
                        if (rowView["Risico"].ToString().Length < 3)
                        {
                            int nr = int.Parse(rowView["Risico"].ToString());
                            blvi.SubItems[blvnRisico.Index].Text = dtRisico.Rows[nr]["Omschrijving"].ToString().Trim() + "  " + dtRisico.Rows[nr]["Cconditiecode"].ToString().Trim();
                        }
                    }
                    catch
                    {
                    }
                }
                blvi.SubItems[blvnGebrekcode.Index].Text = rowView["Gebrekcode"].ToString().Trim();
                // The NEN value is computed from the Locatie and Kleur cells filled above, so this
                // line must stay after them.
                int nen1 = Commands._Nen1Gebrek(blvi.SubItems[blvnLocatie.Index].Text, blvi.SubItems[blvnColor.Index].Text);
                // The number is stored as text. The panel's Conditiecode field later shows this
                // NEN cell.
                blvi.SubItems[blvnNen1.Index].Text = nen1.ToString();
                blvi.SubItems[blvnConditietekst.Index].Text = rowView["Conditietekst"].ToString().Trim();
                blvi.SubItems[blvnOpmerking.Index].Text = rowView["Opmerking"].ToString().Trim();
                blvi.SubItems[blvnKritiek.Index].Text = rowView["Kritiek"].ToString().Trim();
                blvi.SubItems[blvnSpanningsvrij.Index].Text = rowView["Spanningsvrij"].ToString().Trim();
                blvi.SubItems[blvnWerkplek.Index].Text = rowView["Werkplek"].ToString().Trim();
                blvi.SubItems[blvnGroepnummer.Index].Text = rowView["Groepnummer"].ToString().Trim();
                blvi.SubItems[blvnGewogen.Index].Text = rowView["Gewogen"].ToString().Trim();
                blvi.SubItems[blvnSchaalbalk.Index].Text = rowView["Schaalbalk"].ToString().Trim();
                blvi.SubItems[blvnActief.Index].Text = sActief;
                // The key joins nine fields with '|' and becomes the item's Tag. It is
                // compared with sLastTag so the previously chosen row can be selected again. When
                // several rows match, the last one wins.
                string key = blvi.SubItems[blvnObject.Index].Text + "|"
                           + blvi.SubItems[blvnTekening.Index].Text + "|"
                           + blvi.SubItems[blvnOmschrijving.Index].Text + "|"
                           + blvi.SubItems[blvnRisicoklasse.Index].Text + "|"
                           + blvi.SubItems[blvnTekenobject.Index].Text + "|"
                           + blvi.SubItems[blvnConditiecode.Index].Text + "|"
                           + blvi.SubItems[blvnTekentype.Index].Text + "|"
                           + blvi.SubItems[blvnLocatiecode.Index].Text + "|"
                           + rowView["Vastgesteldnaam"].ToString().Trim();
                // The Tag is also read in cm_details_ReLoad, where it becomes the text of
                // lblPosition, and its first two parts become the object and location keys.
                blvi.Tag = key;
                if (key == sLastTag)
                    lastTag = (blv_Observatie.Items.Count - 1);

                // The chained assignment gives these four cells the same centred alignment.
                blvi.SubItems[blvnConditiecodeLetter.Index].AlignHorizontal =
                      blvi.SubItems[blvnNen1.Index].AlignHorizontal =
                      blvi.SubItems[blvnSpanningsvrij.Index].AlignHorizontal =
                      blvi.SubItems[blvnGebrekcode.Index].AlignHorizontal =
                      TextAlignmentHorizontal.Center;
                // _cm_details_change saves edits of these three cells under the same field names
                // read here.
                blvi.SubItems[blvnFilter1.Index].Text = rowView["Herstelkosten"].ToString().Trim();
                blvi.SubItems[blvnFilter2.Index].Text = rowView["Herstelbedrag"].ToString().Trim();
                blvi.SubItems[blvnFilter3.Index].Text = rowView["Winr"].ToString().Trim();
            }

            // The filter headers show the captions from cFilters, which Load fills with defaults
            // when empty.
            blv_Observatie.Columns[blvnFilter1.Index].Text = cFilters.t232nr ;
            blv_Observatie.Columns[blvnFilter2.Index].Text = cFilters.t234nr ;
            blv_Observatie.Columns[blvnFilter3.Index].Text = cFilters.t236nr ;
            blv_Observatie.EndUpdate();
            // The first row is selected by default. A row matching sLastTag then takes focus and
            // selection after it.
            if (blv_Observatie.Items.Count > 0) 
            {
                // Selected is assigned first and Focused second, both true, because the chained
                // assignment evaluates from right to left.
                blv_Observatie.Items[0].Focused = blv_Observatie.Items[0].Selected = true ;
            }
            if (lastTag > -1)
            {
                // lastTag came from Items.Count at the moment that item was added, so it is a
                // valid index into the items added in this import.
                blv_Observatie.Items[lastTag].Focused = blv_Observatie.Items[lastTag].Selected = true;
            }
            Console.WriteLine("stop    " + System.DateTime.Now.ToString("HH:mm:ss.ffff"));
        }
        private void _AddMenu_Click(object sender, EventArgs e)
        {
            // With a focused row, this raises the change event, and otherwise the new event. Both
            // are raised without a null check, so the host must attach handlers.
            if (blv_Observatie.FocusedItem != null)
            {
                ConditieRegelWijzig(blv_Observatie);
            }
            else
            {
                ConditieRegelNieuw();
            }
        }
        private void _DelMenu_Click(object sender, EventArgs e)
        {
            // The count shown is the number of selected rows. The delete event receives the whole
            // list so the handler can read that selection.
            if (MessageBox.Show("Weet u zeker dat u de selectie van " + blv_Observatie.SelectedItems.Count + " allemaal wilt verwijderen?", "Verwijderen", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            ConditieregelDelete(blv_Observatie);
        }
        private void tsedtCopyMenu_Click(object sender, EventArgs e)
        {
            // Copying needs a focused row and otherwise does nothing.
            if (blv_Observatie.FocusedItem == null)
            {
                return;
            }
            ConditieregelKopieer(blv_Observatie);
        }
        /// <summary>
        /// Applies the saved column order, widths and hidden columns to the list. Load runs it
        /// before any rows exist. If the file is missing in both the settings folder and the
        /// program folder, File.Copy throws.
        /// </summary>
        public void _OpmakenRead()
        {
            // The settings path is a fixed subfolder of the user's application data folder.
            // _Opmaken reads and writes the same file.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string path = System.IO.Path.Combine(appData, @"Galvonix\Defectenbeheer");
            // On first use the default settings file is copied from the program folder. File.Copy
            // does not create the target folder, so that folder must already exist.
            if (!System.IO.File.Exists(path + @"\InstellingenClassic.xml"))
            {
                System.IO.File.Copy(Application.StartupPath + @"\InstellingenClassic.xml", path + @"\InstellingenClassic.xml");
            }
            if (System.IO.File.Exists(path + @"\InstellingenClassic.xml"))
            {
                DataSet dsXML = new DataSet();
                dsXML.ReadXml(path + @"\InstellingenClassic.xml");
                // A settings table of exactly 29 rows gets three rows added for the filter
                // columns, which makes 32, one per column. Rows added here are not written back,
                // so this repeats on every read until the layout is saved.
                if (dsXML.Tables[0].Rows.Count == 29)
                {
                    _XMLToClassic(dsXML);
                }
                // Headers are set to unsortable again before the reorder, in the same way as in
                // _TableClear.
                blv_Observatie.BeginUpdate();
                for (int i = 0; i < blv_Observatie.Columns.Count; i++)
                {
                    blv_Observatie.Columns[i].Style = BetterListViewColumnHeaderStyle.Unsortable;
                }
                // Volgnr is sorted as text. This is why _Opmaken stores it as two right-aligned
                // characters: for example, " 7" then sorts before "12", and the display order
                // stays numeric.
                DataView dataView = new DataView(dsXML.Tables[0], "", "Volgnr", DataViewRowState.CurrentRows);
                for (int i = 0; i < dataView.Count; i++)
                {
                    for (int j = 0; j < blv_Observatie.Columns.Count; j++)
                    {
                        // Columns are matched by Tag against Naam in Volgnr order. Removing a
                        // column and inserting it at i places it physically at i, so the header
                        // Index values change here. Columns with no matching row end up after the
                        // placed ones. A Width that is not an integer throws.
                        if (blv_Observatie.Columns[j].Tag.ToString() == dataView[i]["Naam"].ToString())
                        {
                            BetterListViewColumnHeader blhGgachtelist = blv_Observatie.Columns[j];
                            blv_Observatie.Columns.Remove(blhGgachtelist);
                            blv_Observatie.Columns.Insert(i, blhGgachtelist);
                            blv_Observatie.Columns[i].Width = int.Parse(dataView[i]["Width"].ToString());
                            break;
                        }
                    }
                }
                // A second view of the same rows keeps only those whose Zichtbaar equals false.
                // Columns that are not listed keep the visibility they already had.
                DataView dataView2 = new DataView(dsXML.Tables[0], "Zichtbaar = false", "Volgnr", DataViewRowState.CurrentRows);
                for (int i = 0; i < dataView2.Count; i++)
                {
                    // Volgnr is read as a column position here, after the reorder above, so the
                    // column hidden is the one now at that position.
                    blv_Observatie.Columns[int.Parse(dataView2[i]["Volgnr"].ToString())].Visible = false;
                }
                blv_Observatie.EndUpdate();
            }
        }
        /// <summary>
        /// Writes the list's current column order, widths and visibility into the existing settings
        /// file. Only rows already in the file are updated, and if the file is missing nothing is
        /// written. Nothing in this control calls it, so the layout is saved only when the host
        /// does.
        /// </summary>
        public void _Opmaken()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string path = System.IO.Path.Combine(appData, @"Galvonix\Defectenbeheer");
            if (System.IO.File.Exists(path + @"\InstellingenClassic.xml"))
            {
                DataSet dsXML = new DataSet();
                dsXML.ReadXml(path + @"\InstellingenClassic.xml");
                // The same 29-row top-up is applied before saving, so the file written below holds
                // all 32 columns and later reads no longer take this branch.
                if (dsXML.Tables[0].Rows.Count == 29)
                {
                    _XMLToClassic(dsXML);
                }
                DataView dataView = new DataView(dsXML.Tables[0], "", "Naam", DataViewRowState.CurrentRows);
                for (int i = 0; i < blv_Observatie.Columns.Count; i++)
                {
                    // The view is sorted on Naam so Find can look each column up by Tag. Columns
                    // with no row in the file return -1 and are not saved.
                    int layoutIndex = dataView.Find(blv_Observatie.Columns[i].Tag.ToString());
                    if (layoutIndex > -1)
                    {
                        string test = "     " + blv_Observatie.Columns[i].DisplayIndex;
                        // Volgnr is stored as two right-aligned characters because the read side
                        // sorts on it as text. For example, DisplayIndex 7 becomes "     7" and
                        // then " 7", which sorts before "12". Indexes above 99 would keep only
                        // their last two digits.
                        dataView[layoutIndex]["Volgnr"] = test.Substring(test.Length - 2, 2);
                        // Width is stored as plain decimal text, which _OpmakenRead reads back
                        // with int.Parse.
                        int x = blv_Observatie.Columns[i].Width;
                        dataView[layoutIndex]["Width"] = x.ToString();
                        // A width of 0 is stored as hidden. Visible is "1" and hidden is five
                        // spaces.
                        if (blv_Observatie.Columns[i].Width > 0)
                            dataView[layoutIndex]["Zichtbaar"] = "1";
                        else
                            dataView[layoutIndex]["Zichtbaar"] = "     ";
                    }
                }
                // The whole DataSet is written back, including any rows whose Naam matches no
                // column in this list.
                dsXML.WriteXml(path + @"\InstellingenClassic.xml");
                dsXML.Dispose();
            }
        }
        /// <summary>
        /// Passes the caption, tag and visibility of every column to the layout dialog. Visibility
        /// is "1" or five spaces. Changes come back one column at a time through kiScherm_SendInfo,
        /// and nothing is written to the settings file here.
        /// </summary>
        private void _Arrange(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Kolomnaam");
            dt.Columns.Add("Tag");
            dt.Columns.Add("Zichtbaar");
            foreach (BetterListViewColumnHeader columnHeader in blv_Observatie.Columns)
            {
                DataRow dr = dt.NewRow();
                dr["Kolomnaam"] = columnHeader.Text;
                dr["Tag"] = columnHeader.Tag.ToString();
                if (columnHeader.Visible)
                    dr["Zichtbaar"] = "1";
                else
                    dr["Zichtbaar"] = "     ";
                dt.Rows.Add(dr);
            }
            // The table and the handler are attached before _Load and ShowDialog are called on the
            // dialog.
            klassiek_indeling kiScherm = new klassiek_indeling();
            kiScherm.dtBlv = dt;
            kiScherm._SendInfo += new klassiek_indeling.SendInfo(kiScherm_SendInfo);
            kiScherm._Load();
            // ShowDialog blocks until the dialog closes. Column changes arrive through
            // kiScherm_SendInfo.
            kiScherm.ShowDialog();
        }
        /// <summary>
        /// Only "Verborgen" hides the column. Any other value shows it. An unknown tag changes
        /// nothing.
        /// </summary>
        private void kiScherm_SendInfo(string sTag, string sZichtbaar)
        {
            bool visible = true;
            if (sZichtbaar == "Verborgen")
            {
                visible = false;
            }
            // The Tags set in InitializeComponent are all different, so stopping at the first
            // match changes exactly one column.
            foreach (BetterListViewColumnHeader columnHeader in blv_Observatie.Columns)
            {
                if (columnHeader.Tag.ToString() == sTag)
                {
                    columnHeader.Visible = visible;
                    break;
                }
            }
        }
        /// <summary>
        /// Choice rows loaded in the Load handler. Each row has Filter, Waarde and Omschrijving,
        /// and _cm_details_change also reads a fourth column by position for Risico.
        /// </summary>
        public DataTable filters { get; set; }
        /// <summary>
        /// Label of the free text field. It can be set before load, or _grid gives it a default.
        /// </summary>
        public string sVrij { get; set; }
        /// <summary>
        /// The row the panel shows and edits. The focus handler sets it, and cm_details_ReLoad and
        /// _cm_details_change read it.
        /// </summary>
        public BetterListViewItem CurrentItem { get; set; }
        private string[] _lstChoices(string fl)
        {
            // The filter is built by concatenation, so fl must not contain a quote. CCD is ordered
            // by description, all others by value.
            DataView dv = new DataView(filters, "Filter='" + fl + "'", "Waarde", DataViewRowState.CurrentRows);
            // A second view replaces the first only for CCD. Both use the same filter and differ
            // only in sort order.
            if (fl == "CCD")
            {
                dv = new DataView(filters, "Filter='" + fl + "'", "Omschrijving", DataViewRowState.CurrentRows);
            }
            if (dv.Count > 0)
            {
                string[] values = new string[dv.Count + 1];
                values[0] = "";
                for (int i = 1; i < dv.Count + 1; i++)
                {
                    // Each choice is "Waarde  Omschrijving" with two spaces, for example "A  Los".
                    // Saving cuts the text at the first double space to keep only the code. Index
                    // 0 is an empty entry. The method returns null when the filter has no rows.
                    values[i] = dv[i - 1]["Waarde"].ToString().Trim() + "  " + dv[i - 1]["Omschrijving"].ToString().Trim();
                }
                return values;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Builds the panel items once, in the order shown, under the categories Tekening, Object
        /// and Observatie. Renaming an item here needs the same change in the Name switch of
        /// cm_details_ReLoad and the label switch of _cm_details_change.
        /// </summary>
        private void _grid()
        {
            if (this.sVrij == null)
            {
                this.sVrij = "Vrij veld";
            }
            // The third argument marks a field read-only. Fields that get no choice list are added
            // read-only, and list fields are editable through their choices.
            pgmcontrol.Item.Add("Tekening", "", true, "Tekening", "", true);
            pgmcontrol.Item.Add("Opmaaktype", "", true, "Tekening", "", true);
            pgmcontrol.Item.Add("Diepte", "", true, "Tekening", "", true);
            pgmcontrol.Item.Add("NediToolX", "", false, "Tekening", "", true);
            pgmcontrol.Item.Add("NediToolY", "", false, "Tekening", "", true);
            pgmcontrol.Item.Add("Schaalbalk", "", false, "Tekening", "", true);
            pgmcontrol.Item.Add("LinkerObject", 0, false, "Tekening", "", true);
            pgmcontrol.Item.Add("X_UhfRuimte", 0.0, false, "Tekening", "", true);
            pgmcontrol.Item.Add("Y_RichtingMeter", 0.0, false, "Tekening", "", true);
            String[] x = new String[3] { "", "Aan", "Uit" };
            pgmcontrol.Item.Add("Stroomloos", "", false, "Tekening", "", true);
            pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(x, true);

            pgmcontrol.Item.Add("Locatie", "", true, "Object", "", true);
            pgmcontrol.Item.Add("Object", "", true, "Object", "", true);
            // The RKL list is fetched here. The Risicoklasse item is added without it, and the
            // same list becomes the choices of Kleur below.
            string[] values = _lstChoices("RKL");
            pgmcontrol.Item.Add("Risicoklasse", "", false,
                        "Object", "", true);
            pgmcontrol.Item.Add("Conditiecode", "", true, "Object", "", true);
            if (values == null)
            {
                pgmcontrol.Item.Add("Kleur", "", true, "Object", "", true);
            }
            else
            {
                pgmcontrol.Item.Add("Kleur", "", true, "Object", "", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            pgmcontrol.Item.Add("Richting", "", true, "Object", "", true);
            // CCD is the only list whose CustomChoices gets false as its second argument.
            values = _lstChoices("CCD");
            if (values == null)
            {
                pgmcontrol.Item.Add("Vastgesteld", "", true, "Object", "", true);
            }
            else
            {
                pgmcontrol.Item.Add("Vastgesteld", "", false, "Object", "", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, false);
            }
            // Lists are looked up under the codes 67, 37, TXT8, FIL1, FIL2 and FIL3. A code with
            // no rows leaves its field read-only and without choices.
            values = _lstChoices("67");
            if (values == null)
            {
                pgmcontrol.Item.Add("Opmerking", "", true, "Object", "", true);
            }
            else
            {
                pgmcontrol.Item.Add("Opmerking", "", false, "Object", "", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            values = _lstChoices("37");
            if (values == null)
            {
                pgmcontrol.Item.Add("Kritiek", "", true, "Object", "", true);
            }
            else
            {
                pgmcontrol.Item.Add("Kritiek", "", false, "Object", "", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            values = _lstChoices("TXT8");
            if (values == null)
            {
                // Fields whose name comes from sVrij or a filter caption carry a fixed
                // Description. cm_details_ReLoad uses it to find them when no fixed name matches.
                pgmcontrol.Item.Add(this.sVrij, "", true, "Observatie", "Conditietekst", true);
            }
            else
            {
                pgmcontrol.Item.Add(this.sVrij, "", false, "Observatie", "Conditietekst", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            // The three filter fields take their labels from cFilters, so they match the column
            // headers that _TableImport sets.
            values = _lstChoices("FIL1");
            if (values == null)
            {
                pgmcontrol.Item.Add(this.cFilters.t232nr, "", true, "Observatie", "Tekentype", true);
            }
            else
            {
                pgmcontrol.Item.Add(this.cFilters.t232nr, "", false, "Observatie", "Tekentype", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            values = _lstChoices("FIL2");
            if (values == null)
            {
                pgmcontrol.Item.Add(this.cFilters.t234nr, "", true, "Observatie", "Thema", true);
            }
            else
            {
                pgmcontrol.Item.Add(this.cFilters.t234nr, "", false, "Observatie", "Thema", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            values = _lstChoices("FIL3");
            if (values == null)
            {
                pgmcontrol.Item.Add(this.cFilters.t236nr, "", true, "Observatie", "Tekenobject", true);
            }
            else
            {
                pgmcontrol.Item.Add(this.cFilters.t236nr, "", false, "Observatie", "Tekenobject", true);
                pgmcontrol.Item[pgmcontrol.Item.Count - 1].Choices = new CustomChoices(values, true);
            }
            // Display the contents of the property grid
            pgmcontrol.Refresh();
        }
        /// <summary>
        /// Returns -1 when the name is not in Kolommen.
        /// </summary>
        public int _GetKolom(string sKolom)
        {
            return Kolommen.IndexOf(sKolom);
        }
        /// <summary>
        /// Each added row ties a filter column, through Naam, to width 25 and visible.
        /// </summary>
        private void _XMLToClassic(DataSet dsXML)
        {
            // Rows.Add() with no values adds an empty row to the table at once. The fields are
            // then filled on that row, and EndEdit closes the edit.
            DataRow dr = dsXML.Tables[0].Rows.Add();
            // Volgnr here holds text instead of a number. Letters sort after two-character
            // numbers, so when the other rows hold numbers 0 to 28, _OpmakenRead reads these rows
            // last in the order blvnAanvullend, blvnRichting, blvnRisico. This places blvnFilter3,
            // blvnFilter1 and blvnFilter2 at positions 29, 30 and 31.
            dr["Tag"] = "blvnRichting";
            dr["Volgnr"] = "blvnRichting";
            dr["Zichtbaar"] = "1";
            dr["Naam"] = "blvnFilter1";
            dr["Width"] = "25";
            dr.EndEdit();
            dr = dsXML.Tables[0].Rows.Add();
            dr["Tag"] = "blvnRisico";
            dr["Volgnr"] = "blvnRisico";
            dr["Zichtbaar"] = "1";
            dr["Naam"] = "blvnFilter2";
            dr["Width"] = "25";
            dr.EndEdit();
            dr = dsXML.Tables[0].Rows.Add();
            dr["Tag"] = "blvnAanvullend";
            dr["Volgnr"] = "blvnAanvullend";
            dr["Zichtbaar"] = "1";
            dr["Naam"] = "blvnFilter3";
            dr["Width"] = "25";
            dr.EndEdit();
        }
        /// <summary>
        /// When focus leaves every row, the handler returns at once and the panel keeps showing the
        /// last row.
        /// </summary>
        private void _blv_Observatie_FocusedItemChanged(object sender, BetterListViewFocusedItemChangedEventArgs e)
        {
            if (blv_Observatie.FocusedItem == null)
            {
                return;
            }
            System.Console.WriteLine("SelectedItems(0) =" + blv_Observatie.FocusedItem.SubItems[8].DisplayText);
            List<string> lst = new List<string> { };
            for (int x = 0; x < blv_Observatie.Columns.Count; x++)
            {
                lst.Add(blv_Observatie.Columns[x].Tag.ToString());
            }
            // CurrentItem must be set before the reload, which reads every field from it.
            this.CurrentItem = blv_Observatie.FocusedItem;

            cm_details_ReLoad();
        }
        /// <summary>
        /// Copies the cells of CurrentItem into the panel items, first by Name and then by
        /// Description for the fields named at run time. Several items show cells of other names:
        /// Conditiecode shows the NEN cell and Risicoklasse the Gebrekcode cell. Each editable item
        /// reads the same cell that _cm_details_change saves to. CurrentItem must be set before the
        /// call.
        /// </summary>
        public void cm_details_ReLoad()
        {
            lblPosition.Text = CurrentItem.Tag as string;
            // The position tag must contain at least one '|'. Its first two parts are the keys for
            // the object and location lookups.
            string[] strItem = lblPosition.Text.Split('|');
            // Location and object data are queried again only when that pair of keys changes.
            // Otherwise the cached values are reused.
            if (strItem[0] != _ObjLoc[0] || strItem[1] != _ObjLoc[1])
            {
                dtLocaties = Commands.propertyLocatie(strItem[0], strItem[1]);
                _Objectnummer = Commands.propertyObject(strItem[0], strItem[1]);
                // The keys are stored only after both lookups return. If a lookup throws, the old
                // pair stays, and the next focus change queries again.
                _ObjLoc[0] = strItem[0];
                _ObjLoc[1] = strItem[1];
            }
            string choice = "";
            for (int i = 0; i < pgmcontrol.Item.Count; i++)
            {
                // b stays true when the Name matched a fixed case. The default case clears it, so
                // that the Description switch below runs.
                bool b = true;
                switch (pgmcontrol.Item[i].Name)
                {
                    case "NediToolX":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnGroepnummer.Index].Text;
                        break;
                    case "NediToolY":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnGewogen.Index].Text;
                        break;
                    case "Schaalbalk":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnSchaalbalk.Index].Text;
                        break;
                    case "LinkerObject":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnAanvullend.Index].Text;
                        break;
                    case "X_UhfRuimte":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnConditiecodeLetter.Index].Text;
                        break;
                    case "Y_RichtingMeter":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnRichting.Index].Text;
                        break;
                    case "Stroomloos":
                        // The cell text plus two spaces is matched as a prefix of each choice, the
                        // same "code  text" layout as the other lists. With no match the field
                        // shows "-".
                        choice = CurrentItem.SubItems[blvnStroomloos.Index].Text + "  ";
                        string sTekst = "-";
                        for (int j = 0; j < (pgmcontrol.Item[i].Choices as ArrayList).Count; j++)
                        {
                            string keuze = (string)(pgmcontrol.Item[i].Choices as ArrayList)[j];
                            if (keuze.StartsWith(choice))
                            {
                                sTekst = keuze;
                                break;
                            }
                        }
                        pgmcontrol.Item[i].Value = sTekst;
                        break;
                    // Vastgesteld shows the Tekstkleur cell, turned into a full choice text by
                    // _choice.
                    case "Vastgesteld":
                        choice = CurrentItem.SubItems[blvnTekstkleur.Index].Text;
                        pgmcontrol.Item[i].Value = _choice(i, choice);
                        break;
                    case "Opmerking":
                        choice = CurrentItem.SubItems[blvnOpmerking.Index].Text;
                        pgmcontrol.Item[i].Value = _choice(i, choice);
                        break;
                    case "Kritiek":
                        choice = CurrentItem.SubItems[blvnKritiek.Index].Text;
                        pgmcontrol.Item[i].Value = _choice(i, choice);
                        break;
                    case "Locatie":
                        // Locatie shows the code, two spaces, then the text that propertyGebrek
                        // returns. This is not cached, so the call runs on every reload.
                        choice = CurrentItem.SubItems[blvnLocatiecode.Index].Text + "  "
                                + Commands.propertyGebrek(CurrentItem.SubItems[blvnLocatiecode.Index].Text);
                        pgmcontrol.Item[i].Value = choice;
                        break;
                    case "Conditiecode":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnNen1.Index].Text;
                        break;
                    case "Risicoklasse":
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnGebrekcode.Index].Text;
                        break;
                    case "Diepte":
                        // Diepte shows the Risicoklasse cell, two spaces, then the matching
                        // Cconditiecode from dtLocaties. With no matching location row, the value
                        // ends in the two spaces.
                        choice = CurrentItem.SubItems[blvnRisicoklasse.Index].Text + "  "
                                + _lResults(CurrentItem.SubItems[blvnRisicoklasse.Index].Text);
                        pgmcontrol.Item[i].Value = choice;
                        break;
                    case "Tekening":
                        pgmcontrol.Item[i].Value = _Objectnummer[0];
                        break;
                    case "Opmaaktype":
                        pgmcontrol.Item[i].Value = _Objectnummer[1];
                        break;
                    case "Kleur":
                        choice = CurrentItem.SubItems[blvnColor.Index].Text;
                        pgmcontrol.Item[i].Value = _choice(i, choice);
                        break;
                    case "Richting":
                        string mydesc = "Waar";
                        // The first character of the Kleur cell chooses the text: 1, 2 and 3 give
                        // their own texts, and anything else gives "Waar". The cell must not be
                        // empty, or Substring throws.
                        if (CurrentItem.SubItems[blvnColor.Index].Text.Substring(0, 1) == "1")
                        {
                            mydesc = "Onwaar";
                        }
                        if (CurrentItem.SubItems[blvnColor.Index].Text.Substring(0, 1) == "2")
                        {
                            mydesc = "Zeker";
                        }
                        if (CurrentItem.SubItems[blvnColor.Index].Text.Substring(0, 1) == "3")
                        {
                            mydesc = "Niet zeker";
                        }
                        pgmcontrol.Item[i].Value = mydesc;
                        break;
                    case "Object":
                        // Object shows the single Locatie character taken in _TableImport.
                        pgmcontrol.Item[i].Value = CurrentItem.SubItems[blvnLocatie.Index].Text;
                        break;
                    default:
                        b = false;
                        break;
                }
                if (!b)
                {
                    // Items added with an empty Description match no case below and keep their
                    // value. Only the free text field and the three filter fields carry one.
                    if (pgmcontrol.Item[i].Description != null)
                    {
                        switch (pgmcontrol.Item[i].Description)
                        {
                            case "Conditietekst":
                                choice = CurrentItem.SubItems[blvnConditietekst.Index].Text;
                                pgmcontrol.Item[i].Value = _choice(i, choice);
                                break;
                            case "Tekentype":
                                choice = CurrentItem.SubItems[blvnFilter1.Index].Text;
                                pgmcontrol.Item[i].Value = _choice(i, choice);
                                break;
                            case "Thema":
                                choice = CurrentItem.SubItems[blvnFilter2.Index].Text;
                                pgmcontrol.Item[i].Value = _choice(i, choice);
                                break;
                            case "Tekenobject":
                                choice = CurrentItem.SubItems[blvnFilter3.Index].Text;
                                pgmcontrol.Item[i].Value = _choice(i, choice);
                                break;
                        }
                    }
                }
            }
            pgmcontrol.Refresh();
        }
        private string _choice(int i, string choice)
        {
            // An empty code gives an empty value. Otherwise the first choice that starts with the
            // code wins, so with codes "1" and "12" the list order decides.
            string sReturn = "";
            if (choice == "")
            {
                return sReturn;
            };
            for (int j = 0; j < (pgmcontrol.Item[i].Choices as ArrayList).Count; j++)
            {
                string keuze = (string)(pgmcontrol.Item[i].Choices as ArrayList)[j];
                if (keuze.StartsWith(choice))
                {
                    sReturn = keuze;
                    break;
                }
            }
            return sReturn;
        }
        /// <summary>
        /// Returns the Cconditiecode of the first location row whose Condtietxnr equals the given
        /// text. It returns empty when nothing matches.
        /// </summary>
        private string _lResults(string sOmschrijving)
        {
            // An empty table returns at once. The loop would give the same empty result.
            if (dtLocaties.Rows.Count == 0)
            {
                return "";
            }
            string sReturn = "";
            foreach (DataRow dr in dtLocaties.Rows)
            {
                if (dr["Condtietxnr"].ToString().Trim() == sOmschrijving)
                {
                    sReturn = dr["Cconditiecode"].ToString().Trim();
                    break;
                }
            }
            return sReturn;
        }
        /// <summary>
        /// Every panel edit is recorded in a new ConditionState, and then iLength chooses one path:
        /// 0 saves the value unchanged, 1 reverts it, 2 cuts it to 40 characters and 3 cuts it to 2
        /// before saving. For example, a 45-character NediToolX gives 2, and only its first 40
        /// characters are saved.
        /// </summary>
        private void _grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            objchanged = new ConditionState();
            // The label is the item's name. For the run-time fields it is sVrij or a cFilters
            // caption, and _cm_details_change matches on it.
            objchanged.PropertyLabel = e.ChangedItem.Label.ToString();
            // Old and new values are kept as text, so every later comparison is a string
            // comparison.
            objchanged.OldValue = e.OldValue.ToString();
            objchanged.NewValue = e.ChangedItem.Value.ToString();
            objchanged.Note = "";
            int iLength = 0;
            // Length rules: the NediTool fields and Schaalbalk are cut to 40 characters, and
            // Y_RichtingMeter is cut to 2. A Risicoklasse over 2 characters or a LinkerObject over
            // 4 is reset to the old value and not saved.
            switch (objchanged.PropertyLabel)
            {
                case "NediToolX":
                    if (objchanged.NewValue.Length > 40)
                    {
                        iLength = 2;
                    }
                    break;
                case "NediToolY":
                    if (objchanged.NewValue.Length > 40)
                    {
                        iLength = 2;
                    }
                    break;
                case "Schaalbalk":
                    if (objchanged.NewValue.Length > 40)
                    {
                        iLength = 2;
                    }
                    break;
                case "Risicoklasse":
                    if (objchanged.NewValue.Length > 2)
                    {
                        iLength = 1;
                    }
                    break;
                case "LinkerObject":
                    if (objchanged.NewValue.Length > 4)
                    {
                        iLength = 1;
                    }
                    break;
                case "Y_RichtingMeter":
                    if (objchanged.NewValue.Length > 2)
                    {
                        iLength = 3;
                    }
                    break;
            }
            if (iLength == 0)
            {
                _cm_details_change();
                return;
            }
            if (iLength == 1)
            {
                _cm_details_change_xtra();
                return;
            }
            if (iLength == 2)
            {
                _cm_details_change_length(40);
                return;
            }
            if (iLength == 3)
            {
                _cm_details_change_length(2);
                return;
            }
        }
        /// <summary>
        /// Puts the old value back in the grid without saving anything.
        /// </summary>
        private void _cm_details_change_xtra()
        {
            for (int i = 0; i < pgmcontrol.Item.Count; i++)
            {
                // Items are found by Name, which equals the edited label for these fixed fields.
                if (pgmcontrol.Item[i].Name == objchanged.PropertyLabel)
                {
                    pgmcontrol.Item[i].Value = objchanged.OldValue;
                    break;
                }
            }
            pgmcontrol.Refresh();
        }
        /// <summary>
        /// Only reached when NewValue is longer than length, so Substring never runs past the end.
        /// </summary>
        private void _cm_details_change_length(int length)
        {
            for (int i = 0; i < pgmcontrol.Item.Count; i++)
            {
                if (pgmcontrol.Item[i].Name == objchanged.PropertyLabel)
                {
                    pgmcontrol.Item[i].Value = objchanged.NewValue.Substring(0, length);
                    objchanged.NewValue = objchanged.NewValue.Substring(0, length);
                    break;
                }
            }
            pgmcontrol.Refresh();
            // Truncation can bring the value back to the old one. For example, with old "AB" and
            // typed "ABX", the result is "AB" again and nothing is saved.
            if (objchanged.NewValue != objchanged.OldValue)
            {
                _cm_details_change();
            }
        }
        /// <summary>
        /// Turns the last edit into a save. The label picks the data field name str and the column
        /// index, and some values are reduced before use. For labels with no field, such as the
        /// read-only items, index stays -1 and nothing is saved.
        /// </summary>
        private void _cm_details_change()
        {
            string psString2 = "PropLabel=" + objchanged.PropertyLabel;
            System.Console.WriteLine(psString2);
            string psString1 = "PropValue=" + objchanged.OldValue;
            System.Console.WriteLine(psString1);
            string psString3 = "PropchangedValue=" + objchanged.NewValue;
            System.Console.WriteLine(psString3);
            string str = "";
            string value = objchanged.NewValue;
            // -1 means no field was found, which the check after the switch relies on.
            int index = -1;
            switch (objchanged.PropertyLabel)
            {
                case "NediToolX":
                    str = "Groepnummer";
                    index = blvnGroepnummer.Index;
                    break;
                case "NediToolY":
                    str = "Gewogen";
                    index = blvnGewogen.Index;
                    break;
                case "Schaalbalk":
                    str = "Schaalbalk";
                    index = blvnSchaalbalk.Index;
                    break;
                case "LinkerObject":
                    str = "Aanvullend";
                    index = blvnAanvullend.Index;
                    break;
                case "X_UhfRuimte":
                    str = "Conditiesymbool";
                    // Decimal commas are stored as dots, so "1,5" is saved as "1.5".
                    value = value.Replace(',', '.');
                    index = blvnConditiecodeLetter.Index;
                    break;
                case "Y_RichtingMeter":
                    str = "Richting";
                    index = blvnRichting.Index;
                    break;
                case "Risicoklasse":
                    str = "Gebrekcode";
                    index = blvnGebrekcode.Index;
                    break;
                case "Vastgesteld":
                    str = "TekstkleurRGB";
                    // Only the code before the first double space is stored. For example, "A  Los"
                    // saves "A".
                    value = value.Substring(0, value.IndexOf("  "));
                    index = blvnTekstkleur.Index;
                    break;
                case "Stroomloos":
                    str = "Stroomloos";
                    value = value.Substring(0, value.IndexOf("  "));
                    index = blvnStroomloos.Index;
                    break;
                case "Opmerking":
                    str = "Opmerking";
                    value = value.Substring(0, value.IndexOf("  "));
                    index = blvnOpmerking.Index;
                    break;
                case "Kritiek":
                    str = "Kritiek";
                    value = value.Substring(0, value.IndexOf("  "));
                    index = blvnKritiek.Index;
                    break;
                default:
                    // Labels set at run time are matched here, so sVrij and the three filter
                    // captions must differ from each other and from the fixed labels. A label that
                    // matches nothing returns below without saving.
                    if (objchanged.PropertyLabel == this.sVrij)
                    {
                        str = "Conditietekst";
                        value = value.Substring(0, value.IndexOf("  "));
                        index = blvnConditietekst.Index;
                    }
                    else
                    {
                        if (objchanged.PropertyLabel == this.cFilters.t232nr)
                        {
                            str = "Herstelkosten";
                            value = value.Substring(0, value.IndexOf("  "));
                            index = blvnFilter1.Index;
                        }
                        else
                        {
                            if (objchanged.PropertyLabel == this.cFilters.t234nr)
                            {
                                str = "Herstelbedrag";
                                value = value.Substring(0, value.IndexOf("  "));
                                index = blvnFilter2.Index;
                            }
                            else
                            {
                                if (objchanged.PropertyLabel == this.cFilters.t236nr)
                                {
                                    str = "Winr";
                                    value = value.Substring(0, value.IndexOf("  "));
                                    index = blvnFilter3.Index;
                                }
                            }
                        }
                    }
                    break;
            }
            if (index == -1)
            {
                return;
            }
            // The list cell is updated first, then the change is saved to the row identified by
            // the position tag.
            CurrentItem.SubItems[index].Text = value;
            Commands.propertygrid(str, value, lblPosition.Text, false);
            // A text colour change also saves Risico, taken from the fourth column of the choice
            // row whose Waarde is the chosen code.
            if (str == "TekstkleurRGB")
            {
                // The filter is built from the code, so the code must not contain a quote. At
                // least one choice row must match, because row 0 is read.
                DataRow[] dataRows = filters.Select("Waarde='" + value + "'");
                str = "Risico";
                // Column 3 is read by position, so the column order of the choice table matters
                // here.
                value = dataRows[0][3].ToString().Trim();
                Commands.propertygrid(str, value, lblPosition.Text, false);
            }
            pgmcontrol.Refresh();
        }
        private void _blv_Observatie_SelectedItemsChanged(object sender, BetterListViewSelectedItemsChangedEventArgs e)
        {
            // Edits apply only to CurrentItem, so the panel is disabled while more than one row is
            // selected.
            if (blv_Observatie.SelectedItems.Count > 1)
            {
                pgmcontrol.Enabled = false;
            }
            else
            {
                pgmcontrol.Enabled = true;
            }
        }
        /// <summary>
        /// All context menu items are hidden, including column layout, and the panel can no longer
        /// be edited.
        /// </summary>
        public void DisableEdit()
        {
            for (int i = 0; i < cmsConditieregels.Items.Count; i++)
            {
                var menuItem = cmsConditieregels.Items[i];
                menuItem.Visible = false;
            }
            // _blv_Observatie_SelectedItemsChanged also sets the panel's Enabled flag, and it
            // turns the panel back on when one row or none is selected.
            pgmcontrol.Enabled = false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the list with its 32 columns in a fixed order, each with a Tag equal to its
        /// Name. It also sets up the context menu, the split panels, the position label and the
        /// property grid, and connects their events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionControl));
            this.blv_Observatie = new BetterListView();
            this.blvnObject = new BetterListViewColumnHeader();
            this.blvnTekening = new BetterListViewColumnHeader();
            this.blvnRisicoklasse = new BetterListViewColumnHeader();
            this.blvnOmschrijving = new BetterListViewColumnHeader();
            this.blvnActief = new BetterListViewColumnHeader();
            this.blvnTekenobject = new BetterListViewColumnHeader();
            this.blvnConditiecode = new BetterListViewColumnHeader();
            this.blvnTekentype = new BetterListViewColumnHeader();
            this.blvnThema = new BetterListViewColumnHeader();
            this.blvnVastgesteldDoor = new BetterListViewColumnHeader();
            this.blvnAanvullend = new BetterListViewColumnHeader();
            this.blvnConditiecodeLetter = new BetterListViewColumnHeader();
            this.blvnRichting = new BetterListViewColumnHeader();
            this.blvnStroomloos = new BetterListViewColumnHeader();
            this.blvnLocatiecode = new BetterListViewColumnHeader();
            this.blvnLocatie = new BetterListViewColumnHeader();
            this.blvnColor = new BetterListViewColumnHeader();
            this.blvnGebrekcode = new BetterListViewColumnHeader();
            this.blvnNen1 = new BetterListViewColumnHeader();
            this.blvnTekstkleur = new BetterListViewColumnHeader();
            this.blvnRisico = new BetterListViewColumnHeader();
            this.blvnConditietekst = new BetterListViewColumnHeader();
            this.blvnOpmerking = new BetterListViewColumnHeader();
            this.blvnKritiek = new BetterListViewColumnHeader();
            this.blvnSpanningsvrij = new BetterListViewColumnHeader();
            this.blvnWerkplek = new BetterListViewColumnHeader();
            this.blvnGroepnummer = new BetterListViewColumnHeader();
            this.blvnGewogen = new BetterListViewColumnHeader();
            this.blvnSchaalbalk = new BetterListViewColumnHeader();
            this.blvnFilter1 = new BetterListViewColumnHeader();
            this.blvnFilter2 = new BetterListViewColumnHeader();
            this.blvnFilter3 = new BetterListViewColumnHeader();
            this.cmsConditieregels = new ContextMenuStrip(this.components);
            this.tsmiConditieregel = new ToolStripMenuItem();
            this.tsmiToevoegen = new ToolStripMenuItem();
            this.tsmiVerwijderen = new ToolStripMenuItem();
            this.tsedtCopyMenu = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmiIndelen = new ToolStripMenuItem();
            this.splitContainerAdv1 = new SplitContainerAdv();
            this.lblPosition = new System.Windows.Forms.Label();
            this.pgmcontrol = new PropertyGridEx.PropertyGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.blv_Observatie)).BeginInit();
            this.cmsConditieregels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAdv1)).BeginInit();
            this.splitContainerAdv1.Panel1.SuspendLayout();
            this.splitContainerAdv1.Panel2.SuspendLayout();
            this.splitContainerAdv1.SuspendLayout();
            this.SuspendLayout();
            // 
            // blv_Observatie
            // 
            this.blv_Observatie.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.blv_Observatie.ColumnReorderMode = BetterListViewColumnReorderMode.Custom;
            this.blv_Observatie.Columns.Add(this.blvnObject);
            this.blv_Observatie.Columns.Add(this.blvnTekening);
            this.blv_Observatie.Columns.Add(this.blvnRisicoklasse);
            this.blv_Observatie.Columns.Add(this.blvnOmschrijving);
            this.blv_Observatie.Columns.Add(this.blvnActief);
            this.blv_Observatie.Columns.Add(this.blvnTekenobject);
            this.blv_Observatie.Columns.Add(this.blvnConditiecode);
            this.blv_Observatie.Columns.Add(this.blvnTekentype);
            this.blv_Observatie.Columns.Add(this.blvnThema);
            this.blv_Observatie.Columns.Add(this.blvnVastgesteldDoor);
            this.blv_Observatie.Columns.Add(this.blvnAanvullend);
            this.blv_Observatie.Columns.Add(this.blvnConditiecodeLetter);
            this.blv_Observatie.Columns.Add(this.blvnRichting);
            this.blv_Observatie.Columns.Add(this.blvnStroomloos);
            this.blv_Observatie.Columns.Add(this.blvnLocatiecode);
            this.blv_Observatie.Columns.Add(this.blvnLocatie);
            this.blv_Observatie.Columns.Add(this.blvnColor);
            this.blv_Observatie.Columns.Add(this.blvnGebrekcode);
            this.blv_Observatie.Columns.Add(this.blvnNen1);
            this.blv_Observatie.Columns.Add(this.blvnTekstkleur);
            this.blv_Observatie.Columns.Add(this.blvnRisico);
            this.blv_Observatie.Columns.Add(this.blvnConditietekst);
            this.blv_Observatie.Columns.Add(this.blvnOpmerking);
            this.blv_Observatie.Columns.Add(this.blvnKritiek);
            this.blv_Observatie.Columns.Add(this.blvnSpanningsvrij);
            this.blv_Observatie.Columns.Add(this.blvnWerkplek);
            this.blv_Observatie.Columns.Add(this.blvnGroepnummer);
            this.blv_Observatie.Columns.Add(this.blvnGewogen);
            this.blv_Observatie.Columns.Add(this.blvnSchaalbalk);
            this.blv_Observatie.Columns.Add(this.blvnFilter1);
            this.blv_Observatie.Columns.Add(this.blvnFilter2);
            this.blv_Observatie.Columns.Add(this.blvnFilter3);
            this.blv_Observatie.ContextMenuStrip = this.cmsConditieregels;
            this.blv_Observatie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.blv_Observatie.HideSelectionMode = BetterListViewHideSelectionMode.Disable;
            this.blv_Observatie.Location = new System.Drawing.Point(0, 0);
            this.blv_Observatie.Name = "blv_Observatie";
            this.blv_Observatie.Size = new System.Drawing.Size(1000, 251);
            this.blv_Observatie.TabIndex = 1;
            this.blv_Observatie.FocusedItemChanged += new BetterListViewFocusedItemChangedEventHandler(this._blv_Observatie_FocusedItemChanged);
            this.blv_Observatie.SelectedItemsChanged += new BetterListViewSelectedItemsChangedEventHandler(this._blv_Observatie_SelectedItemsChanged);
            // 
            // blvnObject
            // 
            this.blvnObject.Name = "blvnObject";
            this.blvnObject.Tag = "blvnObject";
            this.blvnObject.Text = "Object";
            this.blvnObject.Width = 58;
            // 
            // blvnTekening
            // 
            this.blvnTekening.Name = "blvnTekening";
            this.blvnTekening.Tag = "blvnTekening";
            this.blvnTekening.Text = "Tekening";
            this.blvnTekening.Width = 76;
            // 
            // blvnRisicoklasse
            // 
            this.blvnRisicoklasse.Name = "blvnRisicoklasse";
            this.blvnRisicoklasse.Tag = "blvnRisicoklasse";
            this.blvnRisicoklasse.Text = "Risicoklasse";
            this.blvnRisicoklasse.Width = 72;
            // 
            // blvnOmschrijving
            // 
            this.blvnOmschrijving.Name = "blvnOmschrijving";
            this.blvnOmschrijving.Tag = "blvnOmschrijving";
            this.blvnOmschrijving.Text = "Omschrijving";
            this.blvnOmschrijving.Width = 59;
            // 
            // blvnActief
            // 
            this.blvnActief.Name = "blvnActief";
            this.blvnActief.Tag = "blvnActief";
            this.blvnActief.Text = "Actief";
            this.blvnActief.Width = 44;
            // 
            // blvnTekenobject
            // 
            this.blvnTekenobject.Name = "blvnTekenobject";
            this.blvnTekenobject.Tag = "blvnTekenobject";
            this.blvnTekenobject.Text = "Tekenobject";
            this.blvnTekenobject.Width = 47;
            // 
            // blvnConditiecode
            // 
            this.blvnConditiecode.Name = "blvnConditiecode";
            this.blvnConditiecode.Tag = "blvnConditiecode";
            this.blvnConditiecode.Text = "Conditiecode";
            this.blvnConditiecode.Width = 40;
            // 
            // blvnTekentype
            // 
            this.blvnTekentype.Name = "blvnTekentype";
            this.blvnTekentype.Tag = "blvnTekentype";
            this.blvnTekentype.Text = "Tekentype";
            this.blvnTekentype.Width = 34;
            // 
            // blvnThema
            // 
            this.blvnThema.Name = "blvnThema";
            this.blvnThema.Tag = "blvnThema";
            this.blvnThema.Text = "Thema";
            this.blvnThema.Width = 68;
            // 
            // blvnVastgesteldDoor
            // 
            this.blvnVastgesteldDoor.Name = "blvnVastgesteldDoor";
            this.blvnVastgesteldDoor.Tag = "blvnVastgesteldDoor";
            this.blvnVastgesteldDoor.Text = "Vastgesteld door";
            this.blvnVastgesteldDoor.Width = 35;
            // 
            // blvnAanvullend
            // 
            this.blvnAanvullend.Name = "blvnAanvullend";
            this.blvnAanvullend.Tag = "blvnAanvullend";
            this.blvnAanvullend.Text = "Aanvullend";
            this.blvnAanvullend.Width = 75;
            // 
            // blvnConditiecodeLetter
            // 
            this.blvnConditiecodeLetter.Name = "blvnConditiecodeLetter";
            this.blvnConditiecodeLetter.Tag = "blvnConditiecodeLetter";
            this.blvnConditiecodeLetter.Text = "X_UhfRuimte";
            this.blvnConditiecodeLetter.Width = 85;
            // 
            // blvnRichting
            // 
            this.blvnRichting.Name = "blvnRichting";
            this.blvnRichting.Tag = "blvnRichting";
            this.blvnRichting.Text = "Richting";
            this.blvnRichting.Width = 35;
            // 
            // blvnStroomloos
            // 
            this.blvnStroomloos.Name = "blvnStroomloos";
            this.blvnStroomloos.Tag = "blvnStroomloos";
            this.blvnStroomloos.Text = "Stroomloos";
            this.blvnStroomloos.Width = 35;
            // 
            // blvnLocatiecode
            // 
            this.blvnLocatiecode.Name = "blvnLocatiecode";
            this.blvnLocatiecode.Tag = "blvnLocatiecode";
            this.blvnLocatiecode.Text = "Locatiecode";
            this.blvnLocatiecode.Width = 100;
            // 
            // blvnLocatie
            // 
            this.blvnLocatie.Name = "blvnLocatie";
            this.blvnLocatie.Tag = "blvnLocatie";
            this.blvnLocatie.Text = "Locatie";
            this.blvnLocatie.Width = 25;
            // 
            // blvnColor
            // 
            this.blvnColor.Name = "blvnColor";
            this.blvnColor.Tag = "blvnColor";
            this.blvnColor.Text = "Kleur";
            this.blvnColor.Width = 35;
            // 
            // blvnGebrekcode
            // 
            this.blvnGebrekcode.Name = "blvnGebrekcode";
            this.blvnGebrekcode.Tag = "blvnGebrekcode";
            this.blvnGebrekcode.Text = "Gebrekcode";
            this.blvnGebrekcode.Width = 60;
            // 
            // blvnNen1
            // 
            this.blvnNen1.Name = "blvnNen1";
            this.blvnNen1.Tag = "blvnNen1";
            this.blvnNen1.Text = "NEN";
            this.blvnNen1.Width = 40;
            // 
            // blvnTekstkleur
            // 
            this.blvnTekstkleur.Name = "blvnTekstkleur";
            this.blvnTekstkleur.Tag = "blvnTekstkleur";
            this.blvnTekstkleur.Text = "Tekstkleur";
            this.blvnTekstkleur.Width = 40;
            // 
            // blvnRisico
            // 
            this.blvnRisico.Name = "blvnRisico";
            this.blvnRisico.Tag = "blvnRisico";
            this.blvnRisico.Text = "Risico";
            this.blvnRisico.Width = 40;
            // 
            // blvnConditietekst
            // 
            this.blvnConditietekst.Name = "blvnConditietekst";
            this.blvnConditietekst.Tag = "blvnConditietekst";
            this.blvnConditietekst.Text = "Conditietekst";
            this.blvnConditietekst.Width = 40;
            // 
            // blvnOpmerking
            // 
            this.blvnOpmerking.Name = "blvnOpmerking";
            this.blvnOpmerking.Tag = "blvnOpmerking";
            this.blvnOpmerking.Text = "Opmerking";
            this.blvnOpmerking.Width = 40;
            // 
            // blvnKritiek
            // 
            this.blvnKritiek.Name = "blvnKritiek";
            this.blvnKritiek.Tag = "blvnKritiek";
            this.blvnKritiek.Text = "Kritiek";
            this.blvnKritiek.Width = 40;
            // 
            // blvnSpanningsvrij
            // 
            this.blvnSpanningsvrij.Name = "blvnSpanningsvrij";
            this.blvnSpanningsvrij.Tag = "blvnSpanningsvrij";
            this.blvnSpanningsvrij.Text = "Spanningsvrij";
            this.blvnSpanningsvrij.Width = 57;
            // 
            // blvnWerkplek
            // 
            this.blvnWerkplek.Name = "blvnWerkplek";
            this.blvnWerkplek.Tag = "blvnWerkplek";
            this.blvnWerkplek.Text = "Werkplek";
            this.blvnWerkplek.Width = 35;
            // 
            // blvnGroepnummer
            // 
            this.blvnGroepnummer.Name = "blvnGroepnummer";
            this.blvnGroepnummer.Tag = "blvnGroepnummer";
            this.blvnGroepnummer.Text = "Groepnummer";
            this.blvnGroepnummer.Width = 150;
            // 
            // blvnGewogen
            // 
            this.blvnGewogen.Name = "blvnGewogen";
            this.blvnGewogen.Tag = "blvnGewogen";
            this.blvnGewogen.Text = "Gewogen";
            this.blvnGewogen.Width = 150;
            // 
            // blvnSchaalbalk
            // 
            this.blvnSchaalbalk.Name = "blvnSchaalbalk";
            this.blvnSchaalbalk.Tag = "blvnSchaalbalk";
            this.blvnSchaalbalk.Text = "Schaalbalk";
            this.blvnSchaalbalk.Width = 150;
            // 
            // blvnFilter1
            // 
            this.blvnFilter1.Name = "blvnFilter1";
            this.blvnFilter1.Tag = "blvnFilter1";
            this.blvnFilter1.Text = "blvnFilter1";
            // 
            // blvnFilter2
            // 
            this.blvnFilter2.Name = "blvnFilter2";
            this.blvnFilter2.Tag = "blvnFilter2";
            this.blvnFilter2.Text = "blvnFilter2";
            // 
            // blvnFilter3
            // 
            this.blvnFilter3.Name = "blvnFilter3";
            this.blvnFilter3.Tag = "blvnFilter3";
            this.blvnFilter3.Text = "blvnFilter3";
            // 
            // cmsConditieregels
            // 
            this.cmsConditieregels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmsConditieregels.Items.AddRange(new ToolStripItem[] {
            this.tsmiConditieregel,
            this.tsmiToevoegen,
            this.tsmiVerwijderen,
            this.tsedtCopyMenu,
            this.toolStripSeparator1,
            this.tsmiIndelen});
            this.cmsConditieregels.Name = "cmsConditieregels";
            this.cmsConditieregels.Size = new System.Drawing.Size(150, 120);
            // 
            // tsmiConditieregel
            // 
            this.tsmiConditieregel.Name = "tsmiConditieregel";
            this.tsmiConditieregel.Size = new System.Drawing.Size(149, 22);
            this.tsmiConditieregel.Text = "Conditieregel";
            // 
            // tsmiToevoegen
            // 
            this.tsmiToevoegen.Name = "tsmiToevoegen";
            this.tsmiToevoegen.Size = new System.Drawing.Size(149, 22);
            this.tsmiToevoegen.Text = "Toevoegen / wijzigen";
            this.tsmiToevoegen.Click += new System.EventHandler(this._AddMenu_Click);
            // 
            // tsmiVerwijderen
            // 
            this.tsmiVerwijderen.Name = "tsmiVerwijderen";
            this.tsmiVerwijderen.Size = new System.Drawing.Size(149, 22);
            this.tsmiVerwijderen.Text = "Verwijderen";
            this.tsmiVerwijderen.Click += new System.EventHandler(this._DelMenu_Click);
            // 
            // tsedtCopyMenu
            // 
            this.tsedtCopyMenu.Name = "tsedtCopyMenu";
            this.tsedtCopyMenu.Size = new System.Drawing.Size(149, 22);
            this.tsedtCopyMenu.Text = "Kopiëren";
            this.tsedtCopyMenu.Click += new System.EventHandler(this.tsedtCopyMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            // 
            // tsmiIndelen
            // 
            this.tsmiIndelen.Name = "tsmiIndelen";
            this.tsmiIndelen.Size = new System.Drawing.Size(149, 22);
            this.tsmiIndelen.Text = "Kolommen indelen";
            this.tsmiIndelen.Click += new System.EventHandler(this._Arrange);
            // 
            // splitContainerAdv1
            // 
            this.splitContainerAdv1.BackColor = System.Drawing.Color.Black;
            this.splitContainerAdv1.BeforeTouchSize = 7;
            this.splitContainerAdv1.Dock = DockStyle.Fill;
            this.splitContainerAdv1.HotExpandLine = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(220)))));
            this.splitContainerAdv1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerAdv1.Name = "splitContainerAdv1";
            // 
            // splitContainerAdv1.Panel1
            // 
            this.splitContainerAdv1.Panel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(235))))), System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(214)))), ((int)(((byte)(233))))));
            this.splitContainerAdv1.Panel1.Controls.Add(this.blv_Observatie);
            // 
            // splitContainerAdv1.Panel2
            // 
            this.splitContainerAdv1.Panel2.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(235))))), System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(214)))), ((int)(((byte)(233))))));
            this.splitContainerAdv1.Panel2.Controls.Add(this.lblPosition);
            this.splitContainerAdv1.Panel2.Controls.Add(this.pgmcontrol);
            this.splitContainerAdv1.Size = new System.Drawing.Size(1255, 251);
            this.splitContainerAdv1.SplitterDistance = 1004;
            this.splitContainerAdv1.Style = Syncfusion.Windows.Forms.Tools.Enums.Style.Office2016Colorful;
            this.splitContainerAdv1.TabIndex = 2;
            this.splitContainerAdv1.Text = "splitContainerAdv1";
            this.splitContainerAdv1.ThemeName = "Office2016Colorful";
            // 
            // lblPosition
            // 
            this.lblPosition.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPosition.AutoSize = true;
            this.lblPosition.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPosition.Location = new System.Drawing.Point(9, 229);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(38, 13);
            this.lblPosition.TabIndex = 1;
            this.lblPosition.Text = "lblPosition";
            // 
            // pgmcontrol
            // 
            // 
            // 
            // 
            this.pgmcontrol.DocCommentDescription.AccessibleName = "";
            this.pgmcontrol.DocCommentDescription.AutoEllipsis = true;
            this.pgmcontrol.DocCommentDescription.Cursor = Cursors.Default;
            this.pgmcontrol.DocCommentDescription.Location = new System.Drawing.Point(3, 20);
            this.pgmcontrol.DocCommentDescription.Name = "";
            this.pgmcontrol.DocCommentDescription.Size = new System.Drawing.Size(238, 35);
            this.pgmcontrol.DocCommentDescription.TabIndex = 1;
            this.pgmcontrol.DocCommentImage = null;
            // 
            // 
            // 
            this.pgmcontrol.DocCommentTitle.Cursor = Cursors.Default;
            this.pgmcontrol.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.pgmcontrol.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
            this.pgmcontrol.DocCommentTitle.Name = "";
            this.pgmcontrol.DocCommentTitle.Size = new System.Drawing.Size(238, 17);
            this.pgmcontrol.DocCommentTitle.TabIndex = 0;
            this.pgmcontrol.DocCommentTitle.UseMnemonic = false;
            this.pgmcontrol.Dock = DockStyle.Fill;
            this.pgmcontrol.Location = new System.Drawing.Point(0, 0);
            this.pgmcontrol.Name = "pgmcontrol";
            this.pgmcontrol.PropertySort = PropertySort.Categorized;
            this.pgmcontrol.SelectedObject = ((object)(resources.GetObject("pgmcontrol.SelectedObject")));
            this.pgmcontrol.ShowCustomProperties = true;
            this.pgmcontrol.Size = new System.Drawing.Size(244, 251);
            this.pgmcontrol.TabIndex = 0;
            // 
            // 
            // 
            this.pgmcontrol.ToolStrip.AccessibleName = "ToolBar";
            this.pgmcontrol.ToolStrip.AccessibleRole = AccessibleRole.ToolBar;
            this.pgmcontrol.ToolStrip.AllowMerge = false;
            this.pgmcontrol.ToolStrip.AutoSize = false;
            this.pgmcontrol.ToolStrip.CanOverflow = false;
            this.pgmcontrol.ToolStrip.Dock = DockStyle.None;
            this.pgmcontrol.ToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.pgmcontrol.ToolStrip.Location = new System.Drawing.Point(0, 1);
            this.pgmcontrol.ToolStrip.Name = "";
            this.pgmcontrol.ToolStrip.Padding = new Padding(2, 0, 1, 0);
            this.pgmcontrol.ToolStrip.Size = new System.Drawing.Size(244, 25);
            this.pgmcontrol.ToolStrip.TabIndex = 1;
            this.pgmcontrol.ToolStrip.TabStop = true;
            this.pgmcontrol.ToolStrip.Text = "PropertyGridToolBar";
            this.pgmcontrol.PropertyValueChanged += new PropertyValueChangedEventHandler(this._grid_PropertyValueChanged);
            // 
            // ConditionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerAdv1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "ConditionControl";
            this.Size = new System.Drawing.Size(1255, 251);
            this.Load += new System.EventHandler(this.ConditionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.blv_Observatie)).EndInit();
            this.cmsConditieregels.ResumeLayout(false);
            this.splitContainerAdv1.Panel1.ResumeLayout(false);
            this.splitContainerAdv1.Panel2.ResumeLayout(false);
            this.splitContainerAdv1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAdv1)).EndInit();
            this.splitContainerAdv1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Holds the latest grid edit. A new instance is created for every change, and the save and
        /// revert steps read it.
        /// </summary>
        private class ConditionState
        {
            /// <summary>
            /// Label of the edited item. It is used to find the item again and to pick the data
            /// field.
            /// </summary>
            public string PropertyLabel { get; set; }
            /// <summary>
            /// Text before the edit. The revert path writes it back, and the truncate path compares
            /// against it.
            /// </summary>
            public string OldValue { get; set; }
            /// <summary>
            /// Text after the edit. The truncate path shortens it in place before saving.
            /// </summary>
            public string NewValue { get; set; }
            public string Note { get; set; }
        }
    }
}
