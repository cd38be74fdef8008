/*
 * Lets the user edit a list of inspection rows (dtItems) in a ListView. An edit panel above the
 * list writes either the focused row or all selected rows back into both the ListView item and the
 * matching DataTable row. Load fills the lookup combos from tables in dsMeetkaart, builds one
 * ListView item per row keyed by its pipe-separated "meetkaart" Tag, and starts a background load
 * of autocomplete lists. Selecting an item copies its subitems into the edit controls;
 * btnSet_Click, or Enter in the fields, copies them back, and ProductieFlits_Click can add rows
 * through a second dialog. dtItems, dsMeetkaart, sKlant, sConnection, sVrijCode and Commands have
 * to be set before the form loads; bSave, IsChanged, dtItems, iSizes and iPos hold the outcome and
 * the window layout after closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using edgelocatie;

namespace conditie
{
    public partial class inspectie_wijzig : Form
    {
        // Members
        public DataTable dtItems;
        /// <summary>
        /// Set to true by btnOK_Click, or by answering Yes to the save prompt in
        /// inspectie_wijzig_FormClosing; nothing in this class sets it back to false.
        /// </summary>
        public bool bSave;
        /// <summary>
        /// Set by btnSet_Click and SaveSelectedItems; it controls whether btnCancel_Click and
        /// inspectie_wijzig_FormClosing ask the user anything.
        /// </summary>
        public bool IsChanged;
        /// <summary>
        /// Layout slots: [0] height, [1] width, [2] to [10] the widths of columns 0 to 8, [11] top,
        /// [12] left. A zero in [0] means nothing has been captured yet.
        /// </summary>
        public int[] iSizes = new int[13];
        /// <summary>
        /// Meetkaart key of the row to select on load; if several rows match, the last one wins.
        /// </summary>
        public string sFocused = "";
        public string sKlant = "";
        public string sConnection = "";
        public DataSet dsMeetkaart;
        /// <summary>
        /// "object|subobject", taken from the first two Tag parts of the focused item;
        /// LoadItemCombos is rerun only when this changes.
        /// </summary>
        private string sFocusTag = "";

        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Both autocomplete arrays are written on the worker thread and read in
        /// _backgroundWorker_RunWorkerCompleted.
        /// </summary>
        private string[] aKeyobject;
        private string[] aKeysubobject;
		/// <summary>
		/// Caption shown in lblVrijCode and in the header of the lk column.
		/// </summary>
		public string sVrijCode = "";

        // Functions
        public global::conditie.commands.sqlcommands Commands
        {
            // Load calls i600PrioKwal on this whenever dtItems has rows, and ProductieFlits_Click
            // calls it for each added row, so it must be assigned before the form is shown.
            get
            {
                return _commands;
            }
            set
            {
                _commands = value;
            }
        }
        /// <summary>
        /// [0] X, [1] Y, [2] width, [3] height; a nonzero width makes Load switch to a manual start
        /// position.
        /// </summary>
        public int[] iPos = new int[4];
        private global::conditie.commands.sqlcommands _commands = null;

        public inspectie_wijzig()
        {
            this.InitializeComponent();
        }

        // Events
        private void txtGrootte_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected first, and only digits and backspace are let through; the
            // designer limits the box to four characters. Char.IsNumber also accepts Unicode
            // numeric characters beyond 0 to 9.
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '\r')
            {
                // Enter commits the edits and moves to the next row, as textBox_KeyDown does for
                // the third inspection box.
                btnSet_Click(null, null);
                pbDown_Click(null, null);
                e.Handled = true;
            }

        }

        /// <summary>
        /// Accepts digits, '.' and backspace (char 8), rejects ',' and every other key; Enter
        /// commits the edits and moves down.
        /// </summary>
        private void txtGebrek_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (Char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            if (e.KeyChar == '\r')
            {
                btnSet_Click(null, null);
                pbDown_Click(null, null);
                e.Handled = true;
            }
            if (e.KeyChar == '.')
                e.Handled = false;
            if ( e.KeyChar == ',')
            {
                SendKeys.Send( "" );
                e.Handled = true;
            }
            if( e.KeyChar  == 8 )
            {
                e.Handled = false;
            }
        }

		/// <summary>
		/// Restores the layout, fills the combos, creates one ListView item per dtItems row and
		/// selects the row named by sFocused, or the first row.
		/// </summary>
		private void inspectie_wijzig_Load(object sender, EventArgs e)
		{
			if (iPos[2] != 0)
			{
				StartPosition = FormStartPosition.Manual;
				this.Location = new Point(iPos[0], iPos[1]);
				this.Width = iPos[2];
				this.Height = iPos[3];
			}

			lblVrijCode.Text = sVrijCode;
			// Cbo's vullen 
			cbVrijCode.Items.Add("");
			foreach (DataRow dr in dsMeetkaart.Tables["verband"].Rows)
			{
				// Entries take the form "code-description", with the description lowercased; later
				// lookups search for "code-" in this text.
				cbVrijCode.Items.Add(dr["rubriek"].ToString().Trim() + "-" + dr["fsomschrijving"].ToString().Trim().ToLower());
			}

			// Column 11 is lk in the designer's column order, so the free-code column carries the
			// same caption as lblVrijCode.
			listView1.Columns[11].Text = sVrijCode;
			// Only the leading blank entry means the verband table had no rows, so the combo is
			// hidden.
			if (cbVrijCode.Items.Count == 1)
				cbVrijCode.Visible = false;

			cbLoop.Items.Add("");
			foreach (DataRow dr in dsMeetkaart.Tables["lusleid"].Rows)
			{
				cbLoop.Items.Add(dr["lus"].ToString().Trim() + "-" + dr["fsomschrijving"].ToString().Trim().ToLower());
			}

			cbOorzaak.Items.Add("");
			foreach (DataRow dr in dsMeetkaart.Tables["rubgebre"].Rows)
			{
				cbOorzaak.Items.Add(dr["rubriek"].ToString().Trim() + "-" + dr["fsomschrijving"].ToString().Trim().ToLower());
			}

			// Hulpje voor info
			BackgroundWorker _backgroundWorker = new BackgroundWorker();
			_backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
			_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);

			// The worker fills aKeyobject and aKeysubobject off the UI thread; its completion
			// handler attaches them as autocomplete sources.
			_backgroundWorker.RunWorkerAsync();
			_backgroundWorker.Dispose();

			// The first opening captures the designer defaults, so the assignments below change
			// nothing in that case.
			if (iSizes[0] == 0)
			{
				iSizes[0] = this.Height;
				iSizes[1] = this.Width;
				iSizes[2] = this.listView1.Columns[0].Width;
				iSizes[3] = this.listView1.Columns[1].Width;
				iSizes[4] = this.listView1.Columns[2].Width;
				iSizes[5] = this.listView1.Columns[3].Width;
				iSizes[6] = this.listView1.Columns[4].Width;
				iSizes[7] = this.listView1.Columns[5].Width;
				iSizes[8] = this.listView1.Columns[6].Width;
				iSizes[9] = this.listView1.Columns[7].Width;
				iSizes[10] = this.listView1.Columns[8].Width;
				iSizes[11] = this.Top;
				iSizes[12] = this.Left;
			}
			// These run after the iPos restore and override its bounds;
			// inspectie_wijzig_FormClosing writes the same window bounds into both arrays.
			this.Height = iSizes[0];
			this.Width = iSizes[1];
			this.Top = iSizes[11];
			this.Left = iSizes[12];
			listView1.Columns[0].Width = iSizes[2];
			listView1.Columns[1].Width = iSizes[3];
			listView1.Columns[2].Width = iSizes[4];
			listView1.Columns[3].Width = iSizes[5];
			listView1.Columns[4].Width = iSizes[6];
			listView1.Columns[5].Width = iSizes[7];
			listView1.Columns[6].Width = iSizes[8];
			listView1.Columns[7].Width = iSizes[9];
			listView1.Columns[8].Width = iSizes[10];

			// De items
			int iIndex = -1;
			string sBron = "";
			string sGebreksoort = "";
			string sLoop = "";

			foreach (DataRow dr in dtItems.Rows)
			{
				ListViewItem lvi = listView1.Items.Add("");
				// Column 0 is the item text itself, so adding one empty subitem for each remaining
				// column (14 here) makes every column index addressable below.
				for (int i = 1; i < listView1.Columns.Count; i++)
				{
					lvi.SubItems.Add("");
				}
				lvi.SubItems[o1.Index].Text = dr["insomsch"].ToString();
				lvi.SubItems[lo.Index].Text = dr["ins2"].ToString();
				lvi.SubItems[bron.Index].Text = dr["ins3"].ToString();
				lvi.SubItems[ins1.Index].Text = dr["toepasgr"].ToString();
				lvi.SubItems[i2.Index].Text = dr["reparatie"].ToString();
				lvi.SubItems[graad.Index].Text = dr["gebrafst"].ToString();
				lvi.SubItems[i3.Index].Text = dr["gebralin"].ToString();
				lvi.SubItems[i1.Index].Text = dr["inspectie"].ToString();
				lvi.SubItems[o.Index].Text = dr["fleet"].ToString();
				// The Tag holds the pipe-separated meetkaart key. Later code reads parts 0, 1, 4,
				// 5 and 7 of it, and matches rows in dtItems by comparing the whole string.
				lvi.Tag = dr["meetkaart"].ToString();
				lvi.SubItems[g.Index].Text = dr["reden"].ToString();
				lvi.SubItems[lk.Index].Text = dr["verband"].ToString();

				// Bron
				string [] keys = dr["meetkaart"].ToString().Split( '|' );
				// i600PrioKwal is queried only when the object-subobject pair differs from the
				// previous row's, so adjacent rows with the same pair share one lookup;
				// non-adjacent repeats query again.
				if (keys[0] + "-" + keys[1] != sBron)
				{
					sBron = keys[0] + "-" + keys[1];
					DataRow row = Commands.i600PrioKwal(keys[0], keys[1]);
					sGebreksoort = row["pk_prio"].ToString().Trim();
					sLoop = row["pk_lus"].ToString().Trim();
				}
				// Builds "object-subobject-defaultPrio-defaultLus"; for example keys "A" and "B"
				// with pk_prio "3" and pk_lus "L1" give "A-B-3-L1". Other handlers split this on
				// '-' and read parts 2 and 3 as the defaults, so a hyphen inside any of these
				// values shifts those parts.
				lvi.SubItems[uitval.Index].Text = keys[0] + "-" + keys[1] + "-" + sGebreksoort + "-" + sLoop;

				// Tracking
				if (dr["meetkaart"].ToString() == sFocused)
					iIndex = listView1.Items.Count - 1;
				// ins2 and g_1 hold the row's own overrides of those defaults; these may be empty.
				lvi.SubItems[ins2.Index].Text = dr["pk_prio"].ToString();
				lvi.SubItems[g_1.Index].Text = dr["pk_lus"].ToString();
			}

			// FillBronCombo only appends, so cbBron has no blank entry until a multi-selection
			// inserts one.
			FillBronCombo();
			if (sFocusTag != "")
				LoadItemCombos(listView1.FocusedItem);

			// Als er items zijn dan de eerste selecteren
			if (listView1.Items.Count > 0)
			{
				// Selecting an item raises listView1_SelectedIndexChanged, which copies the item
				// into the edit controls and loads its combos.
				listView1.Items[0].Selected = listView1.Items[0].Focused = true;
				// When sFocused matched a row, the first item is deselected again, and the matched
				// item is selected and scrolled into view.
				if (iIndex > -1)
				{
					listView1.Items[0].Selected = listView1.Items[0].Focused = false;
					listView1.Items[iIndex].Selected = listView1.Items[iIndex].Focused = true;
					listView1.Items[iIndex].EnsureVisible();
				}
				// Requires every Tag to have at least two '|' parts.
				string[] tags = listView1.FocusedItem.Tag.ToString().Split('|');
				sFocusTag = tags[0] + "|" + tags[1];
				groupBox1.Text = tags[0] + "-" + tags[1] + " (programma suppl)";

				listView1.Focus();
			}

            // The sorter is set only after the items are added, so they first appear in dtItems
            // order; listView1_ColumnClick depends on it being set.
            lvwColumnSorter = new ListViewColumnSorter();
            this.listView1.ListViewItemSorter = lvwColumnSorter;
		}

        /// <summary>
        /// Rebuilds cbInspectie from the fs_faalsoort rows of the item's object and subobject, then
        /// preselects the free code, loop and cause from the item's subitems.
        /// </summary>
        private void LoadItemCombos(ListViewItem item)
        {
            string[] tags = item.Tag.ToString().Split('|');
            // Single quotes are doubled so that a quote inside a key stays a literal in the
            // DataView filter expression; rows are sorted by fs_ident_nr.
            DataView dv = new DataView(dsMeetkaart.Tables["fs_faalsoort"],
                "fs_object = '" + tags[0].Replace("'", "''") + "' and fs_subobject = '" + tags[1].Replace("'", "''") + "'",
                "fs_ident_nr", DataViewRowState.CurrentRows);

            // Inspecties voor dit object
            cbInspectie.Items.Clear();
            int iIndex = -1;
            cbInspectie.Items.Add("");
            foreach (DataRowView drv in dv)
            {
                string sItem = drv["fs_ident_nr"].ToString().Trim() + "-" + drv["fsomschrijving"].ToString().Trim().ToLower();
                cbInspectie.Items.Add(sItem);
                // This is an exact comparison against "id-description", so only an i1 value stored
                // in that full form is preselected here; listView1_SelectedIndexChanged matches
                // prefixes afterwards.
                if (item.SubItems[i1.Index].Text == sItem)
                    iIndex = cbInspectie.Items.Count - 1;
            }
            if (iIndex != -1)
                cbInspectie.Text = cbInspectie.Items[iIndex].ToString();
            dv.Dispose();

            // Vrije code
            iIndex = -1;
            // Matching uses IndexOf, not StartsWith: code "1" becomes "1-", which also matches an
            // earlier "11-..." entry.
            string str = item.SubItems[lk.Index].Text;
            if (str != "")
            {
                str = str + "-";
                for (int i = 0; i < cbVrijCode.Items.Count; i++)
                {
                    if (cbVrijCode.Items[i].ToString().IndexOf(str) > -1)
                    {
                        iIndex = i;
                        break;
                    }
                }
            }
            if (iIndex == -1)
                cbVrijCode.Text = "";
            else
                cbVrijCode.Text = cbVrijCode.Items[iIndex].ToString();

            // Loop
            iIndex = -1;
            // StartsWith without an added hyphen: an empty subitem matches the blank entry at
            // index 0, and "1" would also match an earlier "12-..." entry.
            str = item.SubItems[g_1.Index].Text;
            for (int i = 0; i < cbLoop.Items.Count; i++)
            {
                if (cbLoop.Items[i].ToString().StartsWith(str))
                {
                    iIndex = i;
                    break;
                }
            }
            if (iIndex == -1)
                cbLoop.Text = "";
            else
                cbLoop.Text = cbLoop.Items[iIndex].ToString();

            // Oorzaak
            iIndex = -1;
            // Same prefix rule as the loop combo above.
            str = item.SubItems[ins2.Index].Text;
            for (int i = 0; i < cbOorzaak.Items.Count; i++)
            {
                if (cbOorzaak.Items[i].ToString().StartsWith(str))
                {
                    iIndex = i;
                    break;
                }
            }
            if (iIndex == -1)
                cbOorzaak.Text = "";
            else
                cbOorzaak.Text = cbOorzaak.Items[iIndex].ToString();
        }

        /// <summary>
        /// Writes the edit controls into the focused item and its dtItems row, or hands over to
        /// SaveSelectedItems when more than one item is selected. pbDown_Click and the Enter
        /// handlers call it with null arguments.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (listView1.FocusedItem == null)
                return;

            if (listView1.SelectedItems.Count > 1)
            {
                SaveSelectedItems();
                return;
            }

            this.IsChanged = true;
            ListViewItem lvi = this.listView1.FocusedItem;
            lvi.SubItems[o1.Index].Text = this.txtInspectieEen.Text;
            lvi.SubItems[lo.Index].Text = this.txtInspectieTwee.Text;
            lvi.SubItems[bron.Index].Text = this.txtInspectieDrie.Text;
            lvi.SubItems[i2.Index].Text = this.txtGrootte.Text;
            lvi.SubItems[graad.Index].Text = this.cbGebrek.Text;
            lvi.SubItems[i3.Index].Text = this.txtGebrek.Text;
            if (this.chkVerwijder.Checked)
            {
                lvi.SubItems[o.Index].Text = "X";
            }
            else
            {
                lvi.SubItems[o.Index].Text = "";
            }

            // The defect type is always stored as "OR", whatever cbGebrek shows.
            lvi.SubItems[b1.Index].Text = "OR";

            // Only the code before the first '-' is kept; "12-brand" gives "12", and blank text
            // gives "".
            string[] ins = this.cbInspectie.Text.Split('-');
            lvi.SubItems[i1.Index].Text = ins[0].Trim();
            string[] vrij = this.cbVrijCode.Text.Split('-');
            lvi.SubItems[lk.Index].Text = vrij[0].Trim();
            string[] bb = this.cbBron.Text.Split('-');
            lvi.SubItems[g.Index].Text = bb[0].Trim();

            // The Tag must have at least eight '|' parts; ss[7] is the bron code inside the key.
            // The description in the ins1 column is looked up again only when the chosen bron
            // differs from it.
            string[] ss = lvi.Tag.ToString().Split('|');
            if (ss[7] != bb[0].Trim())
            {
                // Parts 4 and 5 are concatenated with the bron code, so "A", "B" and "7" give
                // "AB7". TrimEnd with an empty char array trims trailing white space.
                string omsch = ss[4] + ss[5] + bb[0].TrimEnd("".ToCharArray());
                OdbcDataAdapter ad = this.GetODataSet("select * from faalsoort where fs_aantal_org = ? and fs_klant = ? order by fs_volgord", omsch, this.sKlant);
                DataSet ds = new DataSet();
                ad.Fill( ds );
                ad.Dispose();
                // The first faalsoort row in fs_volgord order supplies the description; without a
                // match the text ends in " - onbekend ".
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.listView1.FocusedItem.SubItems[ins1.Index].Text = omsch + "-" + ds.Tables[0].Rows[0]["fsomschrijving"].ToString().Trim().ToLower();
                }
                else
                {
                    this.listView1.FocusedItem.SubItems[ins1.Index].Text = omsch + " - onbekend ";
                }

                ds.Dispose();
            }

            string[] oorzaak = this.cbOorzaak.Text.Split(new string[] { "-" }, StringSplitOptions.None);
            // The blank entry has no hyphen, so choosing it keeps the previous override instead of
            // clearing it.
            if (oorzaak.Length > 1)
            {
                lvi.SubItems[ins2.Index].Text = oorzaak[0].Trim();
            }

            string[] loop = this.cbLoop.Text.Split(new string[] { "-" }, StringSplitOptions.None);
            if (loop.Length > 1)
            {
                lvi.SubItems[g_1.Index].Text = loop[0].Trim();
            }

            // Blue marks items edited in this session.
            lvi.ForeColor = Color.Blue;

            // A linear scan compares full keys and stops at the first matching row.
            foreach (DataRow dr in dtItems.Rows)
            {
                if (dr["meetkaart"].ToString() == listView1.FocusedItem.Tag.ToString())
                {
                    dr["insomsch"] = this.txtInspectieEen.Text;
                    dr["ins2"] = this.txtInspectieTwee.Text;
                    dr["ins3"] = this.txtInspectieDrie.Text;
                    dr["reparatie"] = this.txtGrootte.Text;
                    dr["gebrafst"] = this.cbGebrek.Text;
                    dr["gebralin"] = this.txtGebrek.Text;
                    dr["fleet"] = lvi.SubItems[o.Index].Text;
                    // The full combo text goes into inspectie, and the untrimmed code part goes
                    // into fs_aantal.
                    dr["inspectie"] = this.cbInspectie.Text;
                    dr["fs_aantal"] = ins[0];
                    dr["gebreksoort"] = "OR";
                    if (loop[0].Trim() == "")
                    {
                        dr["verband"] = System.DBNull.Value;
                    }
                    else
                    {
                        dr["verband"] = loop[0].Trim();
                    }

                    dr["verband"] = lvi.SubItems[lk.Index].Text;
                    dr["reden"] = bb[0].Trim();
                    dr["pk_prio"] = lvi.SubItems[ins2.Index].Text;
                    dr["pk_lus"] = lvi.SubItems[g_1.Index].Text;

                    // Als bron en oorzaak dezelfde zijn dan leeg maken
                    string[] bo = lvi.SubItems[uitval.Index].Text.Split(new string[] { "-" }, StringSplitOptions.None);
                    // An override equal to the default held in uitval is stored as empty. For
                    // example, with uitval "A-B-3-L1", choosing cause "3" leaves pk_prio as "", so
                    // only values that differ from the defaults are kept.
                    if (lvi.SubItems[ins2.Index].Text == bo[2])
                        dr["pk_prio"] = "";
                    if (lvi.SubItems[g_1.Index].Text == bo[3])
                        dr["pk_lus"] = "";

                    break;
                }
            }
        }

        /// <summary>
        /// Applies the edit panel to every selected item. A blank field leaves that value
        /// unchanged, because entering multi-selection clears all the controls.
        /// </summary>
        private void SaveSelectedItems()
        {
            System.Windows.Forms.Cursor _curcor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = _curcor;
            this.IsChanged = true;

            // Sla wat op 
            string sGebreksoort = "";
            string sLoop = "";
            // Cause and loop codes are parsed once, before the loop; the blank entry has no hyphen
            // and so yields "".
            string[] bs = this.cbOorzaak.Text.Split(new string[] { "-" }, StringSplitOptions.None);
            if (bs.Length > 1)
            {
                sGebreksoort = bs[0].Trim();
            }

            string[] lp = this.cbLoop.Text.Split(new string[] { "-" }, StringSplitOptions.None);
            if (lp.Length > 1)
            {
                sLoop = lp[0].Trim();
            }

            // De items
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                if (this.txtInspectieEen.Text != "")
                    item.SubItems[o1.Index].Text = this.txtInspectieEen.Text;
                if (this.txtInspectieTwee.Text != "")
                    item.SubItems[lo.Index].Text = this.txtInspectieTwee.Text;
                if (this.txtInspectieDrie.Text != "")
                    item.SubItems[bron.Index].Text = this.txtInspectieDrie.Text;
                if (this.txtGrootte.Text != "")
                    item.SubItems[i2.Index].Text = this.txtGrootte.Text;
                if (this.cbGebrek.Text != "")
                    item.SubItems[graad.Index].Text = this.cbGebrek.Text;
                if (this.txtGebrek.Text != "")
                    item.SubItems[i3.Index].Text = this.txtGebrek.Text;

                item.SubItems[b1.Index].Text = "OR";

                string sV = "";
                if (cbInspectie.Text.Trim() != "")
                {
                    string[] bo = this.cbInspectie.Text.Split('-');
                    item.SubItems[i1.Index].Text = bo[0].Trim();
                    sV = bo[0].Trim();
                }

                // The free code is applied only while the combo is enabled and not blank, and only
                // to the ListView, not to dtItems.
                if (cbVrijCode.Enabled && cbVrijCode.Text.Trim() != "")
                {
                    string[] bo = this.cbVrijCode.Text.Split('-');
                    item.SubItems[lk.Index].Text = bo[0].Trim();
                }

                string sG = "";
                if (cbBron.Text.Trim() != "")
                {
                    string[] oz = this.cbBron.Text.Split('-');
                    item.SubItems[g.Index].Text = oz[0].Trim();
                    sG = oz[0].Trim();
                }

                // Same description lookup as in btnSet_Click, done per item, and only when a bron
                // was chosen.
                if (sG != "")
                {
                    string[] ss = item.Tag.ToString().Split('|');
                    if (ss[7] != sG)
                    {
                        string omsch = ss[4] + ss[5] + sG;
                        OdbcDataAdapter ad = this.GetODataSet("select * from faalsoort where fs_aantal_org = ? and fs_klant = ? order by fs_volgord", omsch, this.sKlant);
                        DataSet ds = new DataSet();
                        ad.Fill( ds );
                        ad.Dispose();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            item.SubItems[this.ins1.Index].Text = omsch + "-" + ds.Tables[0].Rows[0]["fsomschrijving"].ToString().Trim().ToLower();
                        }
                        else
                        {
                            item.SubItems[this.ins1.Index].Text = omsch + " - onbekend ";
                        }

                        ds.Dispose();
                    }
                }

                if (sLoop != "")
                    item.SubItems[g_1.Index].Text = sLoop;
                if (sGebreksoort != "")
                    item.SubItems[ins2.Index].Text = sGebreksoort;

                item.ForeColor = Color.Blue;

                // dtItems
                foreach (DataRow dr in dtItems.Rows)
                {
                    if (dr["meetkaart"].ToString() == item.Tag.ToString())
                    {
                        if (this.txtInspectieEen.Text != "")
                            dr["insomsch"] = this.txtInspectieEen.Text;
                        if (this.txtInspectieTwee.Text != "")
                            dr["ins2"] = this.txtInspectieTwee.Text;
                        if (this.txtInspectieDrie.Text != "")
                            dr["ins3"] = this.txtInspectieDrie.Text;
                        if (this.txtGrootte.Text != "")
                            dr["reparatie"] = this.txtGrootte.Text;
                        if (this.cbGebrek.Text != "")
                            dr["gebrafst"] = this.cbGebrek.Text;
                        if (this.txtGebrek.Text != "")
                            dr["gebralin"] = this.txtGebrek.Text;
                        if (sV != "")
                            dr["inspectie"] = cbInspectie.Text;
                        if (sV != "")
                            dr["fs_aantal"] = sV;
                        if (sG != "")
                            dr["reden"] = sG;
                        dr["gebreksoort"] = "OR";
                        if (sLoop != "")
                            dr["pk_lus"] = sLoop;
                        if (sGebreksoort != "")
                            dr["pk_prio"] = sGebreksoort;

                        // Als bron en oorzaak dezelfde zijn dan leeg maken
                        string[] bo = item.SubItems[uitval.Index].Text.Split(new string[] { "-" }, StringSplitOptions.None);
                        // Same rule as in btnSet_Click: a choice equal to the item's default from
                        // uitval is stored as empty.
                        if (sGebreksoort == bo[2])
                            dr["pk_prio"] = "";
                        if (sLoop == bo[3])
                            dr["pk_lus"] = "";

                        // Ends the edit on this row before the scan stops.
                        dr.EndEdit();
                        break;
                    }
                }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Builds a select adapter for the given query and its positional parameters on a new
        /// connection to sConnection.
        /// </summary>
        private OdbcDataAdapter GetODataSet(string sSql, params object[] parameters)
        {
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = this.sConnection;
            try
            {
                // The connection is opened only as a check; on failure the message is shown and
                // null is returned.
                connection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }

            OdbcDataAdapter ao = new OdbcDataAdapter(sSql, connection);
            foreach (object parameter in parameters)
            {
                // ODBC '?' markers are positional, so the parameters must be passed in the order
                // the markers appear; the name is ignored.
                ao.SelectCommand.Parameters.AddWithValue("?", parameter);
            }
            // The adapter keeps the closed connection; DataAdapter.Fill opens and closes a closed
            // connection by itself.
            connection.Close();
            return ao;
        }

        /// <summary>
        /// With zero or one item selected, copies the focused item into the controls. With several
        /// selected, clears the controls and switches to the mode whose blank fields
        /// SaveSelectedItems skips.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selCount = listView1.SelectedItems.Count;

            if (!(selCount > 1))
            {
                // Leaving multi-selection mode: the blank cbBron entry is removed and the controls
                // disabled for that mode are enabled again.
                if (this.lblBron.Visible)
                {
                    this.lblBron.Visible = false;
                    // Assumes cbBron holds at least one entry.
                    if (this.cbBron.Items[0].ToString() == "")
                        this.cbBron.Items.RemoveAt(0);
                    this.chkVerwijder.Enabled = true;
                    this.cbVrijCode.Enabled = true;
                    this.lblVrijCode.Enabled = true;
                }

                if (listView1.FocusedItem == null)
                    return;

                this.txtGebrek.Text = listView1.FocusedItem.SubItems[this.i3.Index].Text;
                this.txtInspectieEen.Text = listView1.FocusedItem.SubItems[this.o1.Index].Text;
                this.txtInspectieTwee.Text = listView1.FocusedItem.SubItems[this.lo.Index].Text;
                this.txtInspectieDrie.Text = listView1.FocusedItem.SubItems[this.bron.Index].Text;
                this.txtGrootte.Text = listView1.FocusedItem.SubItems[this.i2.Index].Text;
                this.cbGebrek.Text = listView1.FocusedItem.SubItems[this.graad.Index].Text;
                this.chkVerwijder.Checked = false;
                if (listView1.FocusedItem.SubItems[this.o.Index].Text == "X")
                {
                    this.chkVerwijder.Checked = true;
                }

                string[] tags = listView1.FocusedItem.Tag.ToString().Split('|');

                // Combos are reloaded only when object or subobject changes, which saves
                // rebuilding cbInspectie for each neighbouring item.
                if (tags[0] + "|" + tags[1] != sFocusTag)
                {
                    sFocusTag = tags[0] + "|" + tags[1];
                    groupBox1.Text = tags[0] + "-" + tags[1] + " (programma suppl)";
                    LoadItemCombos(listView1.FocusedItem);
                }

                this.cbInspectie.Text = listView1.FocusedItem.SubItems[this.i1.Index].Text;
                this.cbVrijCode.Text = SearchCbo(this.cbVrijCode, this.lk.Index);
                this.cbOorzaak.Text = SearchCbo(this.cbOorzaak, this.ins2.Index);
                this.cbLoop.Text = SearchCbo(this.cbLoop, this.g_1.Index);
                // label10 and label9 show the default cause and loop from uitval, parts 2 and 3.
                string[] bo = listView1.FocusedItem.SubItems[this.uitval.Index].Text.Split(new string[] { "-" }, StringSplitOptions.None);
                this.label10.Text = bo[2];
                this.label9.Text = bo[3];

                // Bron zoeken
                int iIndex = -1;
                // The bron is matched by the prefix "code-": "7" matches "7-..." but not "17-...".
                string str = listView1.FocusedItem.SubItems[this.g.Index].Text;
                if (str != "")
                {
                    str = str + "-";
                    for (int i = 0; i < this.cbBron.Items.Count; i++)
                    {
                        if (this.cbBron.Items[i].ToString().StartsWith(str))
                        {
                            iIndex = i;
                            break;
                        }
                    }
                }

                // When nothing matches, a "<code> - toegevoegd" entry is appended and selected; an
                // empty code gives " - toegevoegd". Each miss appends another entry.
                if (iIndex == -1)
                {
                    cbBron.Items.Add(listView1.FocusedItem.SubItems[g.Index].Text + " - toegevoegd");
                    int iToevoeg = cbBron.Items.Count - 1;
                    cbBron.Text = cbBron.Items[iToevoeg].ToString();
                }
                else
                {
                    cbBron.Text = cbBron.Items[iIndex].ToString();
                }


                // inspectie
                iIndex = -1;
                str = listView1.FocusedItem.SubItems[this.i1.Index].Text;
                if (str != "")
                {
                    // Codes written by btnSet_Click have no hyphen, so "12" becomes "12-"; full
                    // texts such as "12-brand" loaded from dtItems are used as the prefix
                    // unchanged.
                    if (str.IndexOf('-') == -1)
                        str = str + "-";
                    for (int i = 0; i < this.cbInspectie.Items.Count; i++)
                    {
                        if (this.cbInspectie.Items[i].ToString().StartsWith(str))
                        {
                            iIndex = i;
                            break;
                        }
                    }
                }

                if (iIndex == -1)
                {
                    cbInspectie.Text = "";
                    cbInspectie.Items.Add(listView1.FocusedItem.SubItems[i1.Index].Text + " - toegevoegd");
                    int iToevoeg = cbInspectie.Items.Count - 1;
                    cbInspectie.Text = cbInspectie.Items[iToevoeg].ToString();
                }
                else
                {
                    cbInspectie.Text = cbInspectie.Items[iIndex].ToString();
                }

            }
            else
            {
                // A blank first entry lets the bron stay unchanged for all selected items.
                if (cbBron.Items[0].ToString() != "")
                {
                    cbBron.Items.Insert(0, "");
                }

                // Kan niet single controls aanpassen
                this.txtGebrek.Text = "";
                this.txtInspectieEen.Text = "";
                this.txtInspectieTwee.Text = "";
                this.txtInspectieDrie.Text = "";
                this.txtGrootte.Text = "";
                this.chkVerwijder.Checked = false;

                this.cbGebrek.Text = "";
                this.cbInspectie.Text = "";
                this.cbBron.Text = "";
                this.cbOorzaak.Text = "";
                this.cbLoop.Text = "";
                // lblBron's visibility is the flag the next single selection checks to undo this
                // mode.
                lblBron.Visible = true;
                chkVerwijder.Enabled = false;
                cbVrijCode.Enabled = false;
                lblVrijCode.Enabled = false;
            }
        }

        /// <summary>
        /// Commits the current edits, then moves the selection and focus to the next item; nothing
        /// happens on the last item.
        /// </summary>
        private void pbDown_Click(object sender, EventArgs e)
        {
            // Down
            btnSet_Click(null, null);
            if (listView1.FocusedItem == null)
                return;
            int iFoc = listView1.FocusedItem.Index;
            int iMax = listView1.Items.Count - 1;
            if (iFoc < iMax)
            {
                // The focused item is deselected before its successor is selected and focused,
                // which raises the selection handler for the new item.
                listView1.Items[listView1.FocusedItem.Index].Selected = false;
                int ix = listView1.FocusedItem.Index + 1;
                listView1.Items[ix].Selected = listView1.Items[ix].Focused = true;
            }
        }

        /// <summary>
        /// Moves the selection and focus up one item; unlike pbDown_Click it does not commit the
        /// edit panel first.
        /// </summary>
        private void pbUp_Click(object sender, EventArgs e)
        {
            // Up
            if (listView1.FocusedItem == null)
                return;
            int iFoc = listView1.FocusedItem.Index;
            int iStart = 0;
            if (iFoc > iStart)
            {
                listView1.Items[listView1.FocusedItem.Index].Selected = false;
                int ix = listView1.FocusedItem.Index - 1;
                listView1.Items[ix].Selected = listView1.Items[ix].Focused = true;
            }
        }

        /// <summary>
        /// Marks the result as saved and closes; inspectie_wijzig_FormClosing can still prompt, but
        /// a No answer there does not clear bSave.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.bSave = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Answering No keeps the form open. Otherwise Close triggers the save prompt in
            // inspectie_wijzig_FormClosing.
            if (this.IsChanged && MessageBox.Show("Venster sluiten?", "Opslaan", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                return;
            this.Close();
        }

        private void inspectie_wijzig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.IsChanged == true)
            {
                // Only Yes sets bSave; No leaves whatever value it already had.
                DialogResult _result = MessageBox.Show("Gegevens opslaan?", "Opslaan", MessageBoxButtons.YesNo);
                if (_result == System.Windows.Forms.DialogResult.Yes)
                {
                    this.bSave = true;
                }
            }
            // Stores the layout so that a later Load with these same arrays restores it.
            iSizes[0] = this.Height;
            iSizes[1] = this.Width;
            iSizes[2] = this.listView1.Columns[0].Width;
            iSizes[3] = this.listView1.Columns[1].Width;
            iSizes[4] = this.listView1.Columns[2].Width;
            iSizes[5] = this.listView1.Columns[3].Width;
            iSizes[6] = this.listView1.Columns[4].Width;
            iSizes[7] = this.listView1.Columns[5].Width;
            iSizes[8] = this.listView1.Columns[6].Width;
            iSizes[9] = this.listView1.Columns[7].Width;
            iSizes[10] = this.listView1.Columns[8].Width;
            iSizes[11] = this.Top;
            iSizes[12] = this.Left;

            iPos[0] = this.Location.X;
            iPos[1] = this.Location.Y;
            iPos[2] = this.Width;
            iPos[3] = this.Height;
        }

        /// <summary>
        /// Opens inspectie_b on the same data and, if the user accepts, adopts its table and adds
        /// ListView items for new "P" rows.
        /// </summary>
        private void ProductieFlits_Click(object sender, EventArgs e)
        {
            inspectie_b _inspectie_b = new inspectie_b();
            _inspectie_b.dtMeetkaart = this.dtItems;
            if (listView1.FocusedItem != null)
                _inspectie_b.sFromChange = listView1.FocusedItem.Tag.ToString();
            _inspectie_b.bFromChange = true;
            _inspectie_b.sKlant = this.sKlant;
            _inspectie_b.dsMeetkaart = this.dsMeetkaart;
            // sFocusTag must already hold "object|subobject"; Load sets it only when there are
            // items.
            string[] key = this.sFocusTag.Split('|');
            _inspectie_b.sObject = key[0];
            _inspectie_b.sSubObject = key[1];
            _inspectie_b.sVrijObject = sVrijCode;
            _inspectie_b.sConnection = sConnection;
            _inspectie_b.ShowDialog();
            // On cancel the dialog is disposed and nothing changes.
            if (_inspectie_b.DialogAccepted == false)
            {
                _inspectie_b.Dispose();
                return;
            }

            // dtItems now refers to the dialog's table, so later edits write to that table.
            dtItems = _inspectie_b.dtMeetkaart;

            foreach (DataRow drk in dtItems.Rows)
            {
                if (drk["gebreksoort"].ToString() == "P")
                {
                    bool bGevonden = false;
                    // A row counts as already shown when some item's Tag equals its meetkaart key
                    // exactly.
                    foreach (ListViewItem li in listView1.Items)
                    {
						if (li.Tag.ToString() == drk["meetkaart"].ToString())
						{
							bGevonden = true;
							break;
						}
					}
                    if (bGevonden == false)
                    {
                        ListViewItem li = listView1.Items.Add("");
                        for (int i = 1; i < listView1.Columns.Count; i++)
                        {
                            li.SubItems.Add("");
                        }
                        li.SubItems[this.o1.Index].Text = drk["insomsch"].ToString();
                        li.SubItems[this.lo.Index].Text = drk["ins2"].ToString();
                        li.SubItems[this.bron.Index].Text = drk["ins3"].ToString();
                        li.SubItems[this.ins1.Index].Text = drk["toepasgr"].ToString();
                        li.SubItems[this.i2.Index].Text = drk["reparatie"].ToString();
                        li.SubItems[this.graad.Index].Text = drk["gebrafst"].ToString();
                        li.SubItems[this.i3.Index].Text = drk["gebralin"].ToString();
                        li.SubItems[this.i1.Index].Text = drk["inspectie"].ToString();
                        li.SubItems[this.o.Index].Text = drk["fleet"].ToString();
                        li.SubItems[this.lk.Index].Text = drk["verband"].ToString();
                        string[] keys = drk["meetkaart"].ToString().Split( '|' );
                        // New rows get part 7 of their key as their reden, and the bron column
                        // matches it.
                        drk["reden"] = keys[7].ToString().Trim();
                        li.SubItems[this.g.Index].Text = keys[7].ToString().Trim();
                        li.Tag = drk["meetkaart"].ToString();

                        // New items get the default cause and loop directly from i600PrioKwal.
                        DataRow dr = Commands.i600PrioKwal(keys[0], keys[1]);
                        li.SubItems[this.ins2.Index].Text = dr["pk_prio"].ToString().Trim();
                        li.SubItems[this.g_1.Index].Text = dr["pk_lus"].ToString().Trim();
                        li.SubItems[this.uitval.Index].Text = key[0] + "-" + keys[1] + "-" + li.SubItems[this.ins2.Index].Text + "-" + li.SubItems[this.g_1.Index].Text;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and builds the two autocomplete lists for sKlant with
        /// ConditionLoader, "ff" for the first box and "f" for the second, logging timestamps to
        /// the console.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
			Console.WriteLine("AutoComplete Start: " + DateTime.Now.ToString("HH:mm:ss"));
			ConditionLoader loader = new ConditionLoader();
			string sSql = "AutoComplete Iniflits - Data = " + DateTime.Now.ToString("HH:mm:ss");
			Console.WriteLine(sSql);
			string[] _keyobject;
			_keyobject = loader.BuildConditionList(sKlant, sConnection, "ff");
			this.aKeyobject = _keyobject;
			Console.WriteLine("AutoComplete 1 - Data = " + DateTime.Now.ToString("HH:mm:ss"));
			_keyobject = loader.BuildConditionList(sKlant, sConnection, "f");
			this.aKeysubobject = _keyobject;
			Console.WriteLine("AutoComplete 2 - Data = " + DateTime.Now.ToString("HH:mm:ss"));
		}

        /// <summary>
        /// Runs after DoWork and attaches the lists as Suggest-mode custom sources to the first two
        /// inspection boxes.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception, such as a null list after DoWork failed, is caught and ignored,
            // leaving the boxes without suggestions.
            try
            {
                {
                    var withBlock = txtInspectieEen;
                    withBlock.AutoCompleteMode = AutoCompleteMode.Suggest;
                    withBlock.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    withBlock.AutoCompleteCustomSource.AddRange(this.aKeyobject);
                }
                {
                    var withBlock = txtInspectieTwee;
                    withBlock.AutoCompleteMode = AutoCompleteMode.Suggest;
                    withBlock.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    withBlock.AutoCompleteCustomSource.AddRange(this.aKeysubobject);
                }
				Console.WriteLine("AutoComplete Aangevuld - Data = " + DateTime.Now.ToString("HH:mm:ss"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Entries are "rubriek-fsomschrijving" without lowercasing, unlike the other combos.
        /// </summary>
        private void FillBronCombo()
        {
            foreach (DataRow dr in dsMeetkaart.Tables["bron"].Rows)
            {
                cbBron.Items.Add(dr["rubriek"].ToString().Trim() + "-" + dr["fsomschrijving"].ToString().Trim());
            }
        }

        // ListView Sort
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column again flips the order; clicking another column sorts it
            // ascending.
            int iColumn = e.Column;
            if (iColumn == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            listView1.Sort();
        }

        /// <summary>
        /// Enter in the first two inspection boxes moves on with Tab; in the third it commits the
        /// edits and moves to the next row.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Keys key_code = e.KeyCode;
            if (key_code != System.Windows.Forms.Keys.Enter)
                return;

            TextBox theTextBox = (TextBox)sender;
            if (theTextBox.Name == "txtInspectieEen"
                || theTextBox.Name == "txtInspectieTwee"
                )
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else
            {
                btnSet_Click(null, null);
                pbDown_Click(null, null);
            }

        }

		private void txtInspectieEen_TextChanged(object sender, EventArgs e)
		{
			// Strips the euro sign. Assigning Text raises TextChanged once more, and that second
			// pass finds none and stops.
			if (txtInspectieEen.Text.Contains("€"))
				txtInspectieEen.Text = txtInspectieEen.Text.Replace("€", "");
		}

		private void txtInspectieTwee_TextChanged(object sender, EventArgs e)
		{
			// Same euro-sign removal as for the first inspection box.
			if (txtInspectieTwee.Text.Contains("€"))
				txtInspectieTwee.Text = txtInspectieTwee.Text.Replace("€", "");
		}

        /// <summary>
        /// Returns the first combo entry that contains the focused item's subitem text followed by
        /// '-', or "" when the text is empty or nothing matches. For example, "3" is matched as
        /// "3-", which an earlier "13-x" also contains. Requires a focused item.
        /// </summary>
        private string SearchCbo(ComboBox cbo, int index)
        {
            int iIndex = -1;
            string search = listView1.FocusedItem.SubItems[index].Text;
            if (search != "")
            {
                search = search + "-";
                for (int i = 0; i < cbo.Items.Count; i++)
                {
                    if (cbo.Items[i].ToString().IndexOf(search) > -1)
                    {
                        iIndex = i;
                        break;
                    }
                }
            }
            if (iIndex == -1)
                return "";
            return cbo.Items[iIndex].ToString();
        }

    }
}
