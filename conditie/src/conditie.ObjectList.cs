/*
 * Loads the lookup data and query results for an object-condition form from an ODBC database and
 * fills the form's lists and detail panes. LoadFilters sets the photo, report and logo settings,
 * either from client rows in the database or from an existing Project, and fills three filter
 * controls. LoadResults runs a caller-supplied query into objectList and betterResultList, adds up
 * counts and sums, and then calls ApplyRowStatuses. ApplyRowStatuses sets each objectList row's
 * status text, remark and native icon from a status table. When a row gets focus,
 * OnResultItemSelected queries that object's details, resolves descriptions through _GetInfoTable,
 * colors the detail tab and loads the preview photo.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using ComponentOwl.BetterListView;

namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        #region Load Forms/Controls

        /// <summary>
        /// Fills the category, group and status filters, and sets photoFolder, reportFilter,
        /// logoPath and IsSigned. When Project is null these settings come from the documenten
        /// table for clientName. Otherwise they are copied from the Project, and defaultFolder is
        /// not touched. At the end a Project is built from the loaded values if none existed, so
        /// any later call takes the Project branches.
        /// </summary>
        private void LoadFilters(OdbcConnection odbc)
        {
            // The filters are cleared first so that a repeated call replaces the earlier entries
            // instead of adding to them.
            this.FilterGroup.Items.Clear();
            this.FilterCategory.Items.Clear();
            this.FilterStatus.Items.Clear();

            string sSql = "";
            OdbcDataAdapter odbcAdapter = new OdbcDataAdapter();
            DataSet odbcTable = new DataSet();

            // Only a missing Project makes the method read folder settings from the database.
            if (this.Project == null)
            {
                // The single ? placeholder is bound by position to the one parameter added below;
                // the ODBC provider does not use the "@proname" name for matching.
                sSql = @"
                    SELECT * FROM 
                          documenten documenten 
                    WHERE    
                          documenten.proname=?" +
                    "\n AND documenten.d_opsnaam='FILEPATH'" +
                    "\n AND documenten.d_rap='FILEMAPFOTO'";

                odbcAdapter = new OdbcDataAdapter(sSql, odbc);
                odbcAdapter.SelectCommand.Parameters.AddWithValue("@proname", this.clientName);
                odbcTable = new DataSet();
                odbcAdapter.Fill(odbcTable);
                // Writes a timestamped trace line to the console; the date format string is taken
                // from StringTable.
                Console.WriteLine("@audit filepath conditie_octa : " + DateTime.Now.ToString(StringTable.cau(15142)));
                // Only the first matching row is read. When there is no row, Rows[0] throws and
                // the catch sets both photoFolder and reportFilter to empty.
                try
                {
                    this.photoFolder = odbcTable.Tables[0].Rows[0]["filedraai"].ToString().Trim();
                    // A backslash is added only to a non-empty folder, so a file name can be
                    // appended directly. For example, "D:\foto" becomes "D:\foto\", while an empty
                    // value stays empty.
                    if (this.photoFolder.Length > 0)
                        this.photoFolder += @"\";

                    this.reportFilter = odbcTable.Tables[0].Rows[0]["filenaam"].ToString().Trim();
                }
                catch { this.photoFolder = this.reportFilter = ""; }

                // Kijken of er een default Image Path is
                try
                {
                    // This read has its own try, so a missing row or column only puts the fallback
                    // share into defaultFolder and leaves the two values above as they were set.
                    this.defaultFolder = odbcTable.Tables[0].Rows[0]["fileserver"].ToString().Trim();
                }
                catch { this.defaultFolder = @"\\fileserver.example\share"; }
            }
            else
            {
                // The Project's values are used as they are, without trimming and without adding a
                // backslash.
                this.photoFolder = this.Project.sMapFoto;
                this.reportFilter = this.Project.sMapRep;
            }

            if (this.Project == null)
            {
                // A second lookup on the same client, this time for the logo row.
                sSql = @"
                    SELECT * FROM 
                          documenten documenten 
                    WHERE    
                          documenten.proname=?" +
                    "\n AND documenten.d_opsnaam='FILELOGO'";

                odbcAdapter = new OdbcDataAdapter(sSql, odbc);
                odbcAdapter.SelectCommand.Parameters.AddWithValue("@proname", this.clientName);
                odbcTable = new DataSet();
                odbcAdapter.Fill(odbcTable);

                Console.WriteLine("@audit filepath_open_logo : " + DateTime.Now.ToString(StringTable.cau(15142)));

                // This method only ever sets IsSigned to true. When d_path is not "y", or when the
                // row is missing and the catch clears logoPath, IsSigned keeps whatever value it
                // had before.
                try
                {
                    this.logoPath = odbcTable.Tables[0].Rows[0]["d_docnaam"].ToString().Trim();
                    if (odbcTable.Tables[0].Rows[0]["d_path"].ToString().Trim() == "y")
                        this.IsSigned = true;
                }
                catch { this.logoPath = ""; }
            }
            else
            {
                this.logoPath = this.Project.sFileLogo;
                this.IsSigned = true;
            }

            // The schema name is built from funet plus clientName. CurrentQuery ends up holding
            // the text of the last of the three filter queries.
            this.CurrentQuery = "SELECT * FROM funet." + this.clientName + ".type_gebrek";
            odbcAdapter = new OdbcDataAdapter(this.CurrentQuery, odbc);
            DataSet table = new DataSet();
            odbcAdapter.Fill(table);
            Console.WriteLine("@audit type_gebrek_octa : " + DateTime.Now.ToString(StringTable.cau(15142)));

            // Only the first column of each row is added, as it is, so duplicate values appear
            // more than once.
            foreach (DataRow dr in table.Tables[0].Rows)
            {
                this.FilterCategory.Items.Add(dr[0].ToString());
            }

            this.CurrentQuery = "SELECT * FROM funet." + this.clientName + ".gebrek";
            odbcAdapter = new OdbcDataAdapter(this.CurrentQuery, odbc);
            table = new DataSet();
            odbcAdapter.Fill(table);

            Console.WriteLine("@audit funet_conditie_gebrek : " + DateTime.Now.ToString(StringTable.cau(15142)));

            foreach (DataRow dr in table.Tables[0].Rows)
            {
                this.FilterGroup.Items.Add(dr[0].ToString());
            }

            // A group filter with no entries is disabled together with its label; the category
            // filter has no such check.
            if (this.FilterGroup.Items.Count == 0)
                this.FilterGroup.Enabled = this.FilterGroupLabel.Enabled = false;

            this.CurrentQuery = "SELECT * FROM funet." + this.clientName + ".type_opslagtabel";
            odbcAdapter = new OdbcDataAdapter(this.CurrentQuery, odbc);
            table = new DataSet();
            odbcAdapter.Fill(table);

            Console.WriteLine("@audit funet_conditie_opslagtabel: " + DateTime.Now.ToString(StringTable.cau(15142)));

            foreach (DataRow dr in table.Tables[0].Rows)
            {
                this.FilterStatus.Items.Add(dr[0].ToString());
            }

            if (this.FilterStatus.Items.Count == 0)
                this.FilterStatus.Enabled = this.FilterStatusLabel.Enabled = false;

            odbcAdapter.Dispose();
            odbcTable.Dispose();
            table.Dispose();

            // Because the new Project carries the loaded logo and photo values, a second call of
            // this method skips both documenten lookups.
            if (this.Project == null)
            {
                this.Project = new IbvUsr.cProject();
                this.Project.sFileLogo = this.logoPath;
                this.Project.sMapFoto = this.photoFolder;
                this.Project.sDecimal = this.sDecimal;
                this.Project.sDatum = this.sDateFor;
                this.Project.bNen = true;
            }
        }

        /// <summary>
        /// Runs sSql and fills objectList and betterResultList from the same rows, then sets the
        /// total, count and sum labels and calls ApplyRowStatuses. If odbc is null, the method
        /// opens its own connection from connectionString and closes it before returning. If that
        /// open fails, a message is shown and the method returns with both lists already cleared.
        /// </summary>
        private void LoadResults(string sSql, OdbcConnection odbc)
        {
            // The sorter is removed before clearing and filling, so adding items does not trigger
            // sorting; it is put back after EndUpdate.
            this.objectList.ListViewItemSorter = null;
            this.objectList.Items.Clear();
            this.betterResultList.Items.Clear();

            bool bConnectionGiven = true;
            if (odbc == null)
            {
                odbc = new OdbcConnection();
                odbc.ConnectionString = this.connectionString;
                try
                {
                    odbc.Open();
                }
                catch (Exception odbcException)
                {
                    MessageBox.Show(odbcException.Message, StringTable.cau(8381));
                    return;
                }
                // A false value means this method opened the connection itself and must close it
                // on every exit path below.
                bConnectionGiven = false;
            }

            this.objectList.BeginUpdate();
            Cursor.Current = Cursors.WaitCursor;

            OdbcDataAdapter odbcAdapter = new OdbcDataAdapter(sSql, odbc);
            DataSet odbcTable = new DataSet();
            try
            {
                // If the query fails, the message is shown and the cursor, the EndUpdate call and
                // a self-opened connection are all undone before returning, so the list is not
                // left in update mode.
                odbcAdapter.Fill(odbcTable);
            }
            catch (Exception fillException)
            {
                MessageBox.Show(fillException.Message);
                Cursor.Current = Cursors.Default;
                this.objectList.EndUpdate();
                if (!bConnectionGiven)
                {
                    odbc.Close();
                    odbc.Dispose();
                }
                return;
            }

            int sumTotal = 0;
            int sumOther = 0;
            int sumRed = 0;
            int redCount = 0;
            int value = 0;

            this.PositionProgressPanel(0, odbcTable.Tables[0].Rows.Count + 1);
            this.progressGroup.Visible = true;
            this.progressGroup.BringToFront();
            this.betterResultList.BeginUpdate();

            // Remark lookup. It is loaded into a DataView sorted on a key, so that Find can later
            // match the two key values of each row. If the query or the view fails, dvRemarks
            // stays null and every result item is treated as having no remark.
            string sLookupSql = StringTable.cau(8355) + SqlText(this.clientName) + StringTable.cau(15964);
            odbcAdapter = new OdbcDataAdapter(sLookupSql, odbc);
            DataView dvRemarks = null;
            DataTable tblRemarks = new DataTable();
            try
            {
                odbcAdapter.Fill(tblRemarks);
                odbcAdapter.Dispose();
                dvRemarks = new DataView(tblRemarks, "", StringTable.cau(9058), DataViewRowState.CurrentRows);
            }
            catch
            {
            }

            // Type lookup, sorted on the key column so that FindValueByKey can search it for each
            // row.
            sLookupSql = StringTable.cau(8976) + SqlText(this.clientName) + StringTable.cau(4957);
            odbcAdapter = new OdbcDataAdapter(sLookupSql, odbc);
            DataView dvTypes = null;
            DataTable tblTypes = new DataTable();
            odbcAdapter.Fill(tblTypes);
            dvTypes = new DataView(tblTypes, "", StringTable.cau(4411), DataViewRowState.CurrentRows);

            // sPercent starts as "geen" and keeps its last value whenever the percentage
            // calculation throws.
            string sPercent = "geen";
            foreach (DataRow dr in odbcTable.Tables[0].Rows)
            {
                this.progressBar.Value = this.objectList.Items.Count;
                try
                {
                    // Integer percentage of rows already added. For example, 25 items added out of
                    // 200 rows gives 25*100/200 = 12.
                    sPercent = (this.objectList.Items.Count * 100 / odbcTable.Tables[0].Rows.Count).ToString() + StringTable.cau(9018);
                }
                catch
                {
                }
                this.progressBar.CenterText = sPercent;
                this.progressBar.Refresh();

                // Sub-items are added in display-column order, so their positions must match the
                // objectList column indexes used elsewhere.
                ListViewItem item = this.objectList.Items.Add(dr[StringTable.cau(4411)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(6945)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(4874)].ToString().Trim());
                // The type description is found in dvTypes using the same value that fills the
                // second column.
                item.SubItems.Add(this.FindValueByKey(dvTypes, dr[StringTable.cau(6945)].ToString()));
                item.SubItems.Add(dr[StringTable.cau(9001)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(9171)].ToString().Trim());
                // This tags the sub-item at ColumnDetail3.Index, which must already exist at this
                // point (indices 0 to 5), or the indexer throws.
                item.SubItems[this.ColumnDetail3.Index].Tag = this.ExtractAfterAt(dr[StringTable.cau(9178)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(9152)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(9206)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(7573)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(9203)].ToString().Trim());
                item.SubItems.Add(dr[StringTable.cau(9209)].ToString().Trim());

                // A row whose status column equals this StringTable value is shown in red; any
                // other value, including empty, is shown in blue.
                if (dr[StringTable.cau(9209)].ToString().Trim() == StringTable.cau(15210))
                    item.ForeColor = Color.Red;
                else
                    item.ForeColor = Color.Blue;

                if (dr[StringTable.cau(9209)].ToString().Trim() == StringTable.cau(15210))
                    redCount++;

                try
                {
                    // Only values that parse as an integer add to the sums. For example, "12" adds
                    // 12 to sumTotal and to sumRed or sumOther, while "" or "1.5" adds nothing.
                    // redCount counts every red row, whether or not its value parses.
                    bool bParsed = int.TryParse(dr[StringTable.cau(9203)].ToString(), out value);
                    if (bParsed)
                    {
                        sumTotal += value;
                        if (dr[StringTable.cau(9209)].ToString().Trim() == StringTable.cau(15210))
                            sumRed += value;
                        else
                            sumOther += value;
                    }
                }
                catch
                {
                }

                // Two empty sub-items keep the last two data fields in their column positions.
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add(dr[StringTable.cau(5668)].ToString());
                item.SubItems.Add(dr[StringTable.cau(5673)].ToString());

                // The second list gets a shorter row: the key, the name, a third field, the first
                // two columns joined by a separator, and then a remark.
                BetterListViewItem resultItem = this.betterResultList.Items.Add(dr[StringTable.cau(4411)].ToString().Trim());
                resultItem.SubItems.Add(dr[StringTable.cau(6945)].ToString().Trim());
                resultItem.SubItems.Add(dr[StringTable.cau(4874)].ToString().Trim());
                resultItem.SubItems.Add(dr[StringTable.cau(4411)].ToString().Trim().Trim() + StringTable.cau(15241) + dr[StringTable.cau(6945)].ToString().Trim());

                if (dr[StringTable.cau(9209)].ToString().Trim() == StringTable.cau(15210))
                    resultItem.ForeColor = Color.Red;
                else
                    resultItem.ForeColor = Color.Blue;

                // The remark is looked up by the two-part key. On a match its text is shown and
                // the Tag is "y". With no match, or with no remark table, the text is empty, the
                // Tag is set to the red status value, and the item turns red, overriding the blue
                // chosen above. Index 4 is the remark sub-item because the item text and three
                // sub-items come before it.
                if (dvRemarks != null)
                {
                    object[] key = new object[2];
                    key[0] = dr[StringTable.cau(4411)].ToString();
                    key[1] = dr[StringTable.cau(6945)].ToString();
                    int index = dvRemarks.Find(key);
                    if (index > -1)
                    {
                        resultItem.SubItems.Add(dvRemarks[index][StringTable.cau(5547)].ToString().Trim());
                        resultItem.SubItems[4].Tag = "y";
                    }
                    else
                    {
                        resultItem.SubItems.Add("");
                        resultItem.SubItems[4].Tag = StringTable.cau(15210);
                        resultItem.ForeColor = Color.Red;
                    }
                }
                else
                {
                    resultItem.SubItems.Add("");
                    resultItem.SubItems[4].Tag = StringTable.cau(15210);
                    resultItem.ForeColor = Color.Red;
                }

                // The item Tag joins the two key values with a separator string taken from
                // StringTable.
                resultItem.Tag = dr[StringTable.cau(4411)].ToString().Trim() + StringTable.cau(12935) + dr[StringTable.cau(6945)].ToString().Trim();
            }

            this.betterResultList.SearchSettings = new BetterListViewSearchSettings(BetterListViewSearchMode.Prefix);

            if (dvRemarks != null)
            {
                tblRemarks.Dispose();
                dvRemarks.Dispose();
            }

            this.betterResultList.EndUpdate();
            tblTypes.Dispose();
            dvTypes.Dispose();
            this.progressGroup.Visible = false;

            // OtherCount is the total minus the red rows, so it includes rows with any other
            // status value, including empty ones.
            this.TotalCount.Text = this.objectList.Items.Count.ToString();
            this.SumTotal.Text = sumTotal.ToString();
            this.RedCount.Text = redCount.ToString();
            this.OtherCount.Text = (this.objectList.Items.Count - redCount).ToString();
            this.SumOther.Text = sumOther.ToString();
            this.SumRed.Text = sumRed.ToString();
            this.statusLabel.Text = StringTable.cau(9184) + this.objectList.Items.Count.ToString();
            this.statusLabel2.Text = "";

            Cursor.Current = Cursors.Default;
            this.objectList.EndUpdate();
            // The sorter is restored only after all items are in, so the list is sorted once.
            this.objectList.ListViewItemSorter = this.ResultSorter;

            // ApplyRowStatuses closes the connection it receives, so after this call a connection
            // passed in by the caller is closed as well.
            this.ApplyRowStatuses(odbc);

            if (!bConnectionGiven)
            {
                odbc.Close();
                odbc.Dispose();
            }
        }

        /// <summary>
        /// For every objectList row, finds the status rows matching its code and name and chooses
        /// status 0, 1 or 2. It then sends the matching icon to the native list control and sets
        /// the status text and the remark. A null odbc makes the method open its own connection. On
        /// that path a failed open shows a message and returns; otherwise the connection is closed
        /// at the end.
        /// </summary>
        private void ApplyRowStatuses(OdbcConnection odbc)
        {
            // Win32 list-view message for setting an item or sub-item, sent directly to the
            // control's window handle below.
            const int LVM_SETITEM = 0x1006;

            if (odbc == null)
            {
                odbc = new OdbcConnection();
                odbc.ConnectionString = this.connectionString;
                try
                {
                    odbc.Open();
                }
                catch (Exception odbcException)
                {
                    MessageBox.Show(odbcException.Message, StringTable.cau(8381));
                    return;
                }
            }

            string sSql = StringTable.cau(3793) + SqlText(this.clientName) + StringTable.cau(4957);
            OdbcDataAdapter odbcAdapter = new OdbcDataAdapter(sSql, odbc);
            DataSet odbcTable = new DataSet();
            odbcAdapter.Fill(odbcTable);

            // Sorted on the key so that FindRows with a two-value key returns every status row for
            // one code and name pair.
            DataView dv = new DataView(odbcTable.Tables[0], "", StringTable.cau(9058), DataViewRowState.CurrentRows);
            this.PositionProgressPanel(0, this.objectList.Items.Count + 1);
            this.progressGroup.Visible = true;
            this.progressGroup.BringToFront();

            string sPercent = "geen";
            for (int i = 0; i < this.objectList.Items.Count; i++)
            {
                this.progressBar.Value = i;
                try
                {
                    int percent = i * 100 / this.objectList.Items.Count;
                    sPercent = percent.ToString() + StringTable.cau(9111);
                }
                catch
                {
                }
                this.progressBar.CenterText = sPercent;
                this.progressBar.Refresh();

                // 0 means no qualifying row, 1 means a row has the red status value, and 2 means a
                // row has "y". A "y" row wins and stops the search. The first red row sets status
                // 1 and its remark, and later red rows are ignored because status is no longer 0.
                // For example, rows [red, y] give 1 and then 2, with the y row's remark.
                int status = 0;
                string remark = "";
                object[] key = new object[2];
                key[0] = this.objectList.Items[i].SubItems[this.CodeColumn.Index].Text.Trim();
                key[1] = this.objectList.Items[i].SubItems[this.ColumnName.Index].Text.Trim();

                foreach (DataRowView rv in dv.FindRows(key))
                {
                    if (rv[StringTable.cau(9209)].ToString().Trim() == "y")
                    {
                        status = 2;
                        remark = rv[StringTable.cau(5547)].ToString();
                        break;
                    }
                    if (rv[StringTable.cau(9209)].ToString().Trim() == StringTable.cau(15210) && status == 0)
                    {
                        status = 1;
                        remark = rv[StringTable.cau(5547)].ToString();
                    }
                }

                // Each status uses its own image index (3 for status 1, 1 for status 2, 2 for
                // status 0), set natively through CreateListItem. The managed sub-item text is
                // then set to match, and the remark goes into the card-number column.
                if (status == 1)
                {
                    OAKControls.OAKListView.LV_ITEM lvi = this.CreateListItem(i, this.ColumnStatus.Index, 3, "");
                    OAKControls.OAKListView.SendMessage(this.objectList.Handle, LVM_SETITEM, 0, ref lvi);
                    this.objectList.Items[i].SubItems[this.ColumnStatus.Index].Text = StringTable.cau(15210);
                    this.objectList.Items[i].SubItems[this.CardNumberColumn.Index].Text = remark;
                }

                if (status == 2)
                {
                    OAKControls.OAKListView.LV_ITEM lvi = this.CreateListItem(i, this.ColumnStatus.Index, 1, StringTable.cau(9089));
                    OAKControls.OAKListView.SendMessage(this.objectList.Handle, LVM_SETITEM, 0, ref lvi);
                    this.objectList.Items[i].SubItems[this.ColumnStatus.Index].Text = "y";
                    this.objectList.Items[i].SubItems[this.CardNumberColumn.Index].Text = remark;
                }

                if (status == 0)
                {
                    OAKControls.OAKListView.LV_ITEM lvi = this.CreateListItem(i, this.ColumnStatus.Index, 2, StringTable.cau(9089));
                    OAKControls.OAKListView.SendMessage(this.objectList.Handle, LVM_SETITEM, 0, ref lvi);
                    this.objectList.Items[i].SubItems[this.ColumnStatus.Index].Text = StringTable.cau(7728);
                    this.objectList.Items[i].SubItems[this.CardNumberColumn.Index].Text = remark;
                }
            }

            // The connection is closed here even when it came from the caller.
            dv.Dispose();
            odbcTable.Dispose();
            odbcAdapter.Dispose();
            odbc.Close();
            this.progressGroup.Visible = false;
        }

        #endregion Load Forms/Controls

        #region Methods

        /// <summary>
        /// Returns the trimmed omschrijving of the first row that the lookup query finds for
        /// sInhoud in table sTabel of the client schema, or "" when no row matches. For
        /// TYPE_AANSLUITING the middle part of the query text is different. The values are joined
        /// into the SQL text rather than passed as parameters.
        /// </summary>
        public string _GetInfoTable(OdbcConnection odbc, string sInhoud, string sTabel)
        {
            OdbcDataAdapter odbcAdapter;
            DataSet odbcTable;

            string sSql =
                StringTable.cau(8856) + sTabel + StringTable.cau(7705) + this.clientName +
                                        StringTable.cau(3608) + sInhoud + StringTable.cau(4957);

            if (sTabel == "TYPE_AANSLUITING")
            {
                sSql =
                    StringTable.cau(8856) + sTabel + StringTable.cau(7705) + this.clientName +
                                            StringTable.cau(8895) + sInhoud + StringTable.cau(4957);
            }

            odbcAdapter = new OdbcDataAdapter(sSql, odbc);
            odbcTable = new DataSet();
            odbcAdapter.Fill(odbcTable);

            if (odbcTable.Tables[0].Rows.Count > 0)
                return odbcTable.Tables[0].Rows[0]["omschrijving"].ToString().Trim();

            return "";
        }

        /// <summary>
        /// Loads the details of the focused objectList row. objectList.Tag acts as a guard:
        /// "auditstop", or the other StringTable value, makes the method return at once. "auditrun"
        /// makes the next call reset Tag to "" and return, so back-to-back calls alternate: the
        /// first loads, the second only clears the Tag, the third loads again. The Tag must not be
        /// null, or ToString throws.
        /// </summary>
        private void OnResultItemSelected(object sender, System.EventArgs e)
        {
            string auditMessage = "@audit cbeSelected ";
            Console.WriteLine(auditMessage);

            if (this.objectList.Tag.ToString() == "auditstop")
                return;

            if (this.objectList.Tag.ToString() == StringTable.cau(8784))
                return;

            // The detail tabs are enabled before the focus checks, so they become enabled even
            // when no item is focused.
            this.detailTab.Enabled = this.ExtraTabPage.Enabled = true;

            if (this.objectList.FocusedItem == null)
                return;

            if (this.objectList.FocusedItem.Index == -1)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // Kijken of we niet opnieuw doen
            if (this.objectList.Tag.ToString() == "auditrun")
            {
                this.objectList.Tag = "";
                return;
            }

            this.objectList.Tag = "auditrun";

            string objnr = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.CodeColumn.Index].Text;
            string volgnr = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnName.Index].Text;

            // The two ? placeholders are bound in order: objnr first, then volgnr.
            string sSql =
                    @"select * from " + this.clientName + @".v_objecten_gegevens where        
                            objnr = ? AND volgnr = ?";
            OdbcConnection odbc = new OdbcConnection();
            odbc.ConnectionString = this.connectionString;
            try
            {
                odbc.Open();
            }
            catch (Exception odbcException)
            {
                MessageBox.Show(odbcException.Message);
                return;
            }

            OdbcDataAdapter odbcAdapter = new OdbcDataAdapter(sSql, odbc);
            odbcAdapter.SelectCommand.Parameters.AddWithValue("@objnr", objnr);
            odbcAdapter.SelectCommand.Parameters.AddWithValue("@volgnr", volgnr);
            DataSet odbcTable = new DataSet();
            odbcAdapter.Fill(odbcTable);
            // Only the first row of the detail view is read for the seven field values.
            this.FieldValue1.Text = odbcTable.Tables[0].Rows[0]["direct_afvoer"].ToString().Trim();
            this.FieldValue2.Text = odbcTable.Tables[0].Rows[0]["huishoud_afvoer"].ToString().Trim();
            this.FieldValue7.Text = odbcTable.Tables[0].Rows[0]["hemelwater_afvoer"].ToString().Trim();
            this.FieldValue6.Text = odbcTable.Tables[0].Rows[0]["indirect_afvoer"].ToString().Trim();
            this.FieldValue5.Text = odbcTable.Tables[0].Rows[0]["afvoer_stelsel"].ToString().Trim();
            this.FieldValue4.Text = odbcTable.Tables[0].Rows[0]["relining_toestand"].ToString().Trim();
            this.FieldValue3.Text = odbcTable.Tables[0].Rows[0]["belegging"].ToString().Trim();

            this.SelectionLabel.Text = objnr + "/" + volgnr;
            this.SelectionLabel.Tag = objnr + "/" + volgnr;

            // An in-memory lookup in the first table of this.dataSet, filtered and sorted on a
            // key. On a hit, one more column is appended to the selection label.
            DataView dv = new DataView(this.dataSet.Tables[0], StringTable.cau(8734),
                    StringTable.cau(4411), DataViewRowState.CurrentRows);
            int index = dv.Find(volgnr);
            if (index > -1)
            {
                this.SelectionLabel.Text = this.SelectionLabel.Text + StringTable.cau(6227) + dv[index][StringTable.cau(5141)].ToString();
            }
            dv.Dispose();

            this.DetailField1.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail1.Index].Text;
            this.DetailField2.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail2.Index].Text;
            this.DetailField3.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail3.Index].Text;
            this.DetailField4.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail4.Index].Text;
            this.DetailField5.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail5.Index].Text;
            this.DetailField6.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail6.Index].Text;
            // The seventh detail combines the list column with the watergang value from the detail
            // query.
            this.DetailField7.Text = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnDetail7.Index].Text + " " + odbcTable.Tables[0].Rows[0]["watergang"].ToString().Trim();
            this.PhotoCaption1.Text = this.SelectionLabel.Text;
            this.PhotoCaption2.Text = this.DetailField1.Text;
            this.PhotoCaption3.Text = this.DetailField2.Text;
            this.PhotoCaption4.Text = this.DetailField3.Text;

            // Each description is a separate _GetInfoTable query on the same open connection,
            // using the code just shown in the matching value field.
            this.FieldDescription1.Text = this._GetInfoTable(odbc, this.FieldValue1.Text, StringTable.cau(8759));
            this.FieldDescription2.Text = this._GetInfoTable(odbc, this.FieldValue2.Text, StringTable.cau(8752));
            this.FieldDescription7.Text = this._GetInfoTable(odbc, this.FieldValue7.Text, StringTable.cau(8765));
            this.FieldDescription6.Text = this._GetInfoTable(odbc, this.FieldValue6.Text, StringTable.cau(8742));
            this.FieldDescription5.Text = this._GetInfoTable(odbc, this.FieldValue5.Text, "TYPE_STELSEL");
            this.FieldDescription4.Text = this._GetInfoTable(odbc, this.FieldValue4.Text, "RELTOEST");
            this.FieldDescription3.Text = this._GetInfoTable(odbc, this.FieldValue3.Text, "BELEGGING");

            this.UpdateFloaterPicture();
            this.UpdateLocatieView();

            // The key is read again from the focused item after the picture and location views
            // have been updated.
            objnr = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.CodeColumn.Index].Text;
            volgnr = this.objectList.Items[this.objectList.FocusedItem.Index].SubItems[this.ColumnName.Index].Text;

            // Kijken of ie een foto heeft
            this.detailTab.ForeColor = System.Drawing.Color.Black;
            // The tab is reset to black first. GetStatusColor then sets it to red or blue from the
            // photo query for this objnr, unless CreateAdapter returns null.
            sSql = StringTable.cau(8914) + this.clientName + StringTable.cau(1863) + objnr + StringTable.cau(8935);

            odbcAdapter = this.CreateAdapter(sSql, odbc);
            if (odbcAdapter == null)
                return;

            odbcTable = new DataSet();
            odbcAdapter.Fill(odbcTable);

            this.detailTab.ForeColor = this.GetStatusColor(odbcTable);
            this.isColorApplied = true;
            odbcAdapter.Dispose();

            this.LoadPhoto(odbc, objnr, volgnr);

            odbc.Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reacts only to items becoming selected, not deselected. Any exception from
        /// selectionChanged is swallowed, so a failure leaves the detail panes as they were.
        /// </summary>
        private void OnSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                try
                {
                    this.selectionChanged();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fotos selecteren en displayen
        /// </summary>
        /// <param name="odbc"></param>
        /// <param name="objnr"></param>
        /// <param name="volgnr"></param>
        private void LoadPhoto(OdbcConnection odbc, string objnr, string volgnr)
        {
            // The image path comes from QueryCommands._FotoObject. A missing file or a failed load
            // clears the preview image.
            string sImageFile = this.QueryCommands._FotoObject(objnr, volgnr);

            if (System.IO.File.Exists(sImageFile) == true)
            {
                try
                {
                    imagesize.imagesize imgSize = new imagesize.imagesize();

                    // _GetImageInfo returns a width and a height for a 170 by 113 box, and the
                    // preview control is sized to them.
                    int[] widthheight = imgSize._GetImageInfo(sImageFile, 170, 113);
                    this.PreviewImage.Width = widthheight[0];
                    this.PreviewImage.Height = widthheight[1];

                    // The loaded image is copied into a new Bitmap and then disposed, so the
                    // preview keeps only the copy.
                    using (Image img = Image.FromFile(sImageFile))
                        this.PreviewImage.Image = new Bitmap(img);
                }
                catch
                {
                    this.PreviewImage.Image = null;
                }
            }
            else
                this.PreviewImage.Image = null;
        }

        /// <summary>
        /// Toggles the preview and moves all four captions by 170, the preview box width. Hiding
        /// moves them 170 to the right and showing moves them back; all four take PhotoCaption3's
        /// new Left.
        /// </summary>
        private void TogglePhotoPanel(object sender, System.EventArgs e)
        {
            if (this.PreviewImage.Visible == true)
            {
                this.PreviewImage.Visible = false;

                this.PhotoCaption3.Left = this.PhotoCaption2.Left = this.PhotoCaption1.Left = this.PhotoCaption4.Left = this.PhotoCaption3.Left + 170;
                return;
            }
            else
                this.PreviewImage.Visible = true;

            this.PhotoCaption3.Left = this.PhotoCaption2.Left = this.PhotoCaption1.Left = this.PhotoCaption4.Left = this.PhotoCaption3.Left - 170;
        }

        /// <summary>
        /// The result depends only on the first row: red when there are no rows or its first column
        /// is "geen", and blue otherwise.
        /// </summary>
        private Color GetStatusColor(DataSet odbcTable)
        {
            Color col = Color.Red;
            int n = odbcTable.Tables[0].Rows.Count;
            for (int v = 0; v < n; v++)
            {
                if (odbcTable.Tables[0].Rows[0][0].ToString() != "geen")
                {
                    col = Color.Blue;
                    break;
                }
            }
            return (col);
        }

        #endregion Methods
    }
}
