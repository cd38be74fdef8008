/*
 * Fills the detail views for the one row focused in itemList. The row's Tag is a '|'-separated
 * string with at least eight parts, and those parts key every query. ProcessSelectedItem opens one
 * ODBC connection, loads matching lines into ArticleListView, and, when adjacent lines repeat and
 * the user agrees, writes merged data back in a transaction. It then numbers unnumbered lines and
 * hands the still-open connection to PopulateDetails. PopulateDetails joins database rows with the
 * in-memory LookupData and dataSet tables to build DetailList rows with display text, location,
 * limit checks and a colour.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;


namespace conditie
{
    public partial class conditie : Form
    {
        /// <summary>
        /// Event handler that rebuilds ArticleListView and DetailList for the focused row of
        /// itemList. It returns without changes when nothing is focused, when the focus index is
        /// -1, or when more than one row is selected.
        /// </summary>
        private void ProcessSelectedItem(object sender, EventArgs e)
        {
            if (itemList.FocusedItem == null)
            {
                return;
            }
            if (itemList.FocusedItem.Index == -1)
            {
                return;
            }
            if (itemList.SelectedIndices.Count > 1)
            {
                return;
            }

            // ArticleListView is cleared before the zero-selection check, so a row that is focused
            // but not selected leaves the list empty.
            ListView.ListViewItemCollection cd_ow = ArticleListView.Items;
            cd_ow.Clear();
            if (itemList.SelectedItems.Count == 0)
            {
                return;
            }
            // The Tag is also shown in StatusLabel. It must split on '|' into at least eight
            // parts, because parts 0 to 7 are used below; a shorter tag throws
            // IndexOutOfRangeException.
            string regel_waarde = itemList.Items[itemList.FocusedItem.Index].Tag.ToString();
            StatusLabel.Text = regel_waarde;
            string[] listwaardes;
            OdbcConnection changeDbconn;
            string sqlclist;
            OdbcDataAdapter dalist;
            System.Data.DataView myDataViewlist;
            listwaardes = regel_waarde.Split('|');
            System.DateTime seltijd = System.DateTime.Now;
            // Console lines timestamp each stage, with the time format taken from StringTable.
            System.Console.WriteLine(seltijd.ToString(StringTable.cau(15142)) + StringTable.cau(20626));
            changeDbconn = new System.Data.Odbc.OdbcConnection();
            changeDbconn.ConnectionString = connectionString;
            // If the connection cannot open, the error text is shown and the handler ends with
            // ArticleListView already empty.
            try
            {
                changeDbconn.Open();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }

            seltijd = System.DateTime.Now;
            System.Console.WriteLine(seltijd.ToString(StringTable.cau(15142)) + StringTable.cau(20618));

            // The query is keyed by clientName and all eight tag parts. Unlike PopulateDetails,
            // the parts are concatenated here without SqlText.
            sqlclist = StringTable.cau(20640) + clientName + StringTable.cau(1863) + listwaardes[0] + StringTable.cau(1906) + listwaardes[1] + StringTable.cau(12784) + listwaardes[2] + StringTable.cau(21250) + listwaardes[3] + StringTable.cau(21299) + listwaardes[4] + StringTable.cau(21280) + listwaardes[5] + StringTable.cau(21457) + listwaardes[6] + StringTable.cau(21440) + listwaardes[7] + StringTable.cau(21503);
            dalist = CreateAdapter(sqlclist, changeDbconn);
            // CreateAdapter can return null, and the handler then stops here.
            if (dalist == null)
            {
                return;
            }
            System.Data.DataSet mydslist = new System.Data.DataSet();
            dalist.Fill(mydslist);
            System.Console.WriteLine(System.DateTime.Now.ToString(StringTable.cau(15142)) + StringTable.cau(21396));

            // Rows are ordered by the same column that becomes each item's main text. The
            // duplicate check below compares only consecutive rows in this order.
            myDataViewlist = new System.Data.DataView(mydslist.Tables[0], "", StringTable.cau(7655), System.Data.DataViewRowState.CurrentRows);
            // juist turns true when two consecutive rows share the three values that become
            // sub-items 4 to 6. It gates both the merge block and the numbering loop at the end.
            bool juist = false;
            string vorigerupsband = "";

            foreach (System.Data.DataRowView rowVieww in myDataViewlist)
            {
                System.Windows.Forms.ListViewItem myItem;
                // Each item gets seven columns: its text at index 0 and sub-items 1 to 6. The
                // later loops rely on these indexes.
                myItem = ArticleListView.Items.Add(rowVieww[StringTable.cau(7655)].ToString());
                myItem.SubItems.Add(rowVieww[StringTable.cau(7142)].ToString());
                myItem.SubItems.Add(rowVieww[StringTable.cau(7661)].ToString());
                myItem.SubItems.Add(rowVieww[StringTable.cau(7573)].ToString());
                myItem.SubItems.Add(rowVieww[StringTable.cau(7578)].ToString());
                myItem.SubItems.Add(rowVieww[StringTable.cau(7554)].ToString());
                myItem.SubItems.Add(rowVieww[StringTable.cau(7562)].ToString());
                myItem.Tag = regel_waarde;
                // The three values are joined without a separator. Rows ("A","B","C") then
                // ("A","B","C") both give "ABC" and set juist. ("A","BC","") followed by
                // ("AB","C","") also both give "ABC".
                if (vorigerupsband == rowVieww[StringTable.cau(7578)].ToString() + rowVieww[StringTable.cau(7554)].ToString() + rowVieww[StringTable.cau(7562)].ToString())
                {
                    juist = true;
                }
                vorigerupsband = rowVieww[StringTable.cau(7578)].ToString() + rowVieww[StringTable.cau(7554)].ToString() + rowVieww[StringTable.cau(7562)].ToString();
            }
            // The && short-circuits, so the Yes/No question only appears when a duplicate was
            // found.
            if ((juist == true) && (System.Windows.Forms.MessageBox.Show(StringTable.cau(21377), StringTable.cau(13820), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes))
            {
                // Three fixed statements from StringTable run first. Any exception from them is
                // swallowed, so the merge goes on.
                try
                {
                    sqlclist = StringTable.cau(21085);
                    ExecuteCommand(sqlclist, changeDbconn);
                    sqlclist = StringTable.cau(21015);
                    ExecuteCommand(sqlclist, changeDbconn);
                    sqlclist = StringTable.cau(21025);
                    ExecuteCommand(sqlclist, changeDbconn);
                }
                catch
                {
                }
                // This query uses only clientName and the first three tag parts. Its rows are
                // filtered in memory and then written back in one transaction.
                sqlclist = StringTable.cau(21243) + clientName + StringTable.cau(21125) + listwaardes[0] + StringTable.cau(21168) + listwaardes[1] + StringTable.cau(21167) + listwaardes[2] + StringTable.cau(4957);
                System.Data.Odbc.OdbcDataAdapter myDataAdapter3l = CreateAdapter(sqlclist, changeDbconn);
                System.Data.DataSet myDataSetl = new System.Data.DataSet();
                myDataAdapter3l.Fill(myDataSetl);
                myDataAdapter3l.Dispose();
                // The sort set here decides which rows are adjacent for the filtering loop.
                System.Data.DataView myDataViewl = new System.Data.DataView(myDataSetl.Tables[0], "", StringTable.cau(21852), System.Data.DataViewRowState.CurrentRows);

                // vorige_deelmeeting holds the key of the last kept row: a composite of three
                // columns, then four further column values. A row equal in all five slots is
                // deleted.
                string[] vorige_deelmeeting = new string[5];
                vorige_deelmeeting[0] = vorige_deelmeeting[1] = vorige_deelmeeting[2] = vorige_deelmeeting[3] = vorige_deelmeeting[4] = "";
                for (int rowIndex = 0; rowIndex < myDataViewl.Count; rowIndex++)
                {

                    string l_vg_dm = myDataViewl[rowIndex][StringTable.cau(5226)].ToString() + StringTable.cau(7151) + myDataViewl[rowIndex][StringTable.cau(5337)].ToString() + StringTable.cau(7151) + myDataViewl[rowIndex][StringTable.cau(5264)].ToString().Trim();
                    if ((vorige_deelmeeting[0] == l_vg_dm) && (vorige_deelmeeting[1] == myDataViewl[rowIndex][StringTable.cau(7126)].ToString()) && (vorige_deelmeeting[2] == myDataViewl[rowIndex][StringTable.cau(7578)].ToString()) && (vorige_deelmeeting[3] == myDataViewl[rowIndex][StringTable.cau(7554)].ToString()) && (vorige_deelmeeting[4] == myDataViewl[rowIndex][StringTable.cau(7562)].ToString()))
                    {
                        myDataViewl[rowIndex].Delete();
                        // Delete marks the row Deleted, and a view over CurrentRows drops it at
                        // once, so the next row moves into rowIndex. Decrementing rechecks that
                        // index. Example: row 1 is deleted, old row 2 moves to index 1, and
                        // rowIndex goes 1, 0, then 1 again.
                        rowIndex--;
                    }
                    else
                    {
                        vorige_deelmeeting[0] = l_vg_dm;
                        vorige_deelmeeting[1] = myDataViewl[rowIndex][StringTable.cau(7126)].ToString();
                        vorige_deelmeeting[2] = myDataViewl[rowIndex][StringTable.cau(7578)].ToString();
                        vorige_deelmeeting[3] = myDataViewl[rowIndex][StringTable.cau(7554)].ToString();
                        vorige_deelmeeting[4] = myDataViewl[rowIndex][StringTable.cau(7562)].ToString();
                    }
                }
                // Select with CurrentRows returns only the rows that survived the filtering loop.
                System.Data.DataRow[] ld_namen = myDataSetl.Tables[0].Select("", "", System.Data.DataViewRowState.CurrentRows);
                for (int r_test = 0; r_test < ld_namen.Length; r_test++)
                {
                    // Console listing of two columns for each remaining row.
                    System.Console.WriteLine(ld_namen[r_test][StringTable.cau(5524)].ToString().Trim() + StringTable.cau(1615) + ld_namen[r_test][StringTable.cau(7554)].ToString().Trim());
                }
                // One command object is bound to the transaction and reused for every statement.
                // Each ExecuteNonQuery therefore runs inside the same transaction.
                OdbcCommand mysqllCommand1 = changeDbconn.CreateCommand();
                System.Data.Odbc.OdbcTransaction returns2 = changeDbconn.BeginTransaction();
                mysqllCommand1.Transaction = returns2;
                try
                {
                    OdbcCommand date_update_produktie = mysqllCommand1;
                    // This statement, keyed by clientName and tag parts 0 to 2, runs before the
                    // rows are written back. A later failure rolls it back too.
                    date_update_produktie.CommandText = StringTable.cau(21790) + clientName + StringTable.cau(21125) + listwaardes[0] + StringTable.cau(21168) + listwaardes[1] + StringTable.cau(21167) + listwaardes[2] + StringTable.cau(4957);
                    mysqllCommand1.ExecuteNonQuery();

                    foreach (System.Data.DataRow row_2 in ld_namen)
                    {
                        // An empty value in this column is rebuilt from three columns joined
                        // without separators. The key in the filtering loop joins them with a
                        // StringTable separator instead.
                        if (row_2[StringTable.cau(5524)].ToString() == "")
                        {
                            row_2[StringTable.cau(5524)] = row_2[StringTable.cau(5226)].ToString() + row_2[StringTable.cau(5337)].ToString() + row_2[StringTable.cau(5264)].ToString().Trim();
                        }
                        OdbcCommand sqli = mysqllCommand1;
                        // Values are joined with the separator from StringTable. The 7142 value
                        // has ',' turned into '.', so "12,5" becomes "12.5". Four text values pass
                        // through NormalizeText.
                        sqli.CommandText = StringTable.cau(21818) + row_2[StringTable.cau(6192)] + StringTable.cau(6201) + row_2[StringTable.cau(6968)] + StringTable.cau(6201) + row_2[StringTable.cau(6945)] + StringTable.cau(6201) + row_2[StringTable.cau(865)] + StringTable.cau(6201) + row_2[StringTable.cau(5202)] + StringTable.cau(6201) + row_2[StringTable.cau(5226)] + StringTable.cau(6201) + row_2[StringTable.cau(5337)] + StringTable.cau(6201) + row_2[StringTable.cau(7126)] + StringTable.cau(6201) + row_2[StringTable.cau(5524)] + StringTable.cau(6201) + row_2[StringTable.cau(7655)] + StringTable.cau(6201) + row_2[StringTable.cau(7142)].ToString().Replace(',', '.') + StringTable.cau(6201) + NormalizeText(row_2[StringTable.cau(7661)].ToString()) + StringTable.cau(6201) + row_2[StringTable.cau(7573)] + StringTable.cau(6201) + NormalizeText(row_2[StringTable.cau(7578)].ToString()) + StringTable.cau(6201) + NormalizeText(row_2[StringTable.cau(7554)].ToString()) + StringTable.cau(6201) + NormalizeText(row_2[StringTable.cau(7562)].ToString()) + StringTable.cau(6201) + row_2[StringTable.cau(5264)] + StringTable.cau(6275);
                        mysqllCommand1.ExecuteNonQuery();
                    }
                    // Commit happens only after every row has been written.
                    returns2.Commit();
                }
                catch (Exception eoo)
                {
                    // On any exception the whole batch, including the first statement, is rolled
                    // back and the message is shown. The handler then continues with the
                    // list-based pass.
                    returns2.Rollback();
                    System.Windows.Forms.MessageBox.Show(StringTable.cau(21573) + eoo.Message, StringTable.cau(13820));
                }
                // Second pass over ArticleListView. An item whose trimmed sub-items 1 to 6, joined
                // together, equal those of the previous kept item is written out and removed. This
                // is stricter than the juist test, which used sub-items 4 to 6 only.
                string het_vorige_rndz = "";
                for (int crpt = 0; crpt < ArticleListView.Items.Count; crpt++)
                {
                    if (het_vorige_rndz == ArticleListView.Items[crpt].SubItems[1].Text.Trim() + ArticleListView.Items[crpt].SubItems[2].Text.Trim() + ArticleListView.Items[crpt].SubItems[3].Text.Trim() + ArticleListView.Items[crpt].SubItems[4].Text.Trim() + ArticleListView.Items[crpt].SubItems[5].Text.Trim() + ArticleListView.Items[crpt].SubItems[6].Text.Trim())
                    {
                        // Built from tag parts 0 to 6, the duplicate's sub-items 4 to 6 with one
                        // StringTable substring replaced by another, and tag part 7.
                        string insertsla = StringTable.cau(21790) + clientName + StringTable.cau(21125) + listwaardes[0] + StringTable.cau(21168) + listwaardes[1] + StringTable.cau(21167) + listwaardes[2] + StringTable.cau(21627) + listwaardes[3] + StringTable.cau(21608) + listwaardes[4] + StringTable.cau(21529) + listwaardes[5] + StringTable.cau(21558) + listwaardes[6] + StringTable.cau(21561) + ArticleListView.Items[crpt].SubItems[4].Text.Replace(StringTable.cau(4957), StringTable.cau(14282)).Trim() + StringTable.cau(21719) + ArticleListView.Items[crpt].SubItems[5].Text.Replace(StringTable.cau(4957), StringTable.cau(14282)).Trim() + StringTable.cau(21701) + ArticleListView.Items[crpt].SubItems[6].Text.Replace(StringTable.cau(4957), StringTable.cau(14282)).Trim() + StringTable.cau(21747) + listwaardes[7] + StringTable.cau(4957);
                        ExecuteCommand(insertsla, changeDbconn);

                        // Tag parts 4, 5 and 7 are joined into a single value. crpt is the item's
                        // position at the moment it is removed, not its original position.
                        string one_row = StringTable.cau(21818) + clientName + StringTable.cau(6201) + listwaardes[0] + StringTable.cau(6201) + listwaardes[1] + StringTable.cau(6201) + listwaardes[2] + StringTable.cau(6201) + listwaardes[3] + StringTable.cau(6201) + listwaardes[4] + StringTable.cau(6201) + listwaardes[5] + StringTable.cau(6201) + listwaardes[6] + StringTable.cau(6201)
                                         + listwaardes[4] + listwaardes[5] + listwaardes[7] + StringTable.cau(6201) + crpt.ToString() + StringTable.cau(6201)
                                         + ArticleListView.Items[crpt].SubItems[1].Text.ToString().Replace(',', '.') + StringTable.cau(6201) + NormalizeText(ArticleListView.Items[crpt].SubItems[2].Text) + StringTable.cau(6201)
                                         + ArticleListView.Items[crpt].SubItems[3].Text + StringTable.cau(6201) + NormalizeText(ArticleListView.Items[crpt].SubItems[4].Text.Trim()) + StringTable.cau(6201)
                                         + NormalizeText(ArticleListView.Items[crpt].SubItems[5].Text.Trim()) + StringTable.cau(6201) + NormalizeText(ArticleListView.Items[crpt].SubItems[6].Text.Trim()) + StringTable.cau(6201) + listwaardes[7] + StringTable.cau(6275);
                        ExecuteCommand(one_row, changeDbconn);
                        ArticleListView.Items[crpt].Remove();
                        // Remove shifts later items down by one, so crpt-- makes the loop look at
                        // the item that moved into this slot.
                        crpt--;
                    }
                    else
                    {
                        het_vorige_rndz = ArticleListView.Items[crpt].SubItems[1].Text.Trim() + ArticleListView.Items[crpt].SubItems[2].Text.Trim() + ArticleListView.Items[crpt].SubItems[3].Text.Trim() + ArticleListView.Items[crpt].SubItems[4].Text.Trim() + ArticleListView.Items[crpt].SubItems[5].Text.Trim() + ArticleListView.Items[crpt].SubItems[6].Text.Trim();
                    }
                }
            }
            // Runs whether or not the merge block ran. Any exception from it is ignored.
            string insertakkoord = StringTable.cau(6822) + clientName + StringTable.cau(1863) + listwaardes[0] + StringTable.cau(1906) + listwaardes[1] + StringTable.cau(12784) + listwaardes[2] + StringTable.cau(21250) + listwaardes[3] + StringTable.cau(21299) + listwaardes[4] + StringTable.cau(21280) + listwaardes[5] + StringTable.cau(21457) + listwaardes[6] + StringTable.cau(21742) + listwaardes[7] + StringTable.cau(4957);
            try
            {
                ExecuteCommand(insertakkoord, changeDbconn);
            }
            catch
            {
            }
            // Numbers items from the top and stops at the first item whose text is not empty. It
            // does nothing when juist is true, even if the user answered No. Example: texts "",
            // "", "7", "" become "1", "2", "7", "", and a statement is written for the first two
            // only.
            for (int itemIndex = 0; itemIndex < ArticleListView.Items.Count; itemIndex++)
            {
                if (ArticleListView.Items[itemIndex].Text != "" || juist)
                {
                    break;
                }
                ArticleListView.Items[itemIndex].Text = (itemIndex + 1).ToString();
                // Same value layout as the statement in the merge pass, with a different prefix
                // and the new number in place of crpt.
                string one_row = StringTable.cau(21687) + clientName + StringTable.cau(6201) + listwaardes[0] + StringTable.cau(6201) + listwaardes[1] + StringTable.cau(6201) + listwaardes[2] + StringTable.cau(6201) + listwaardes[3] + StringTable.cau(6201) + listwaardes[4] + StringTable.cau(6201) + listwaardes[5] + StringTable.cau(6201)
                                 + listwaardes[6] + StringTable.cau(6201) + listwaardes[4] + listwaardes[5] + listwaardes[7] + StringTable.cau(6201)
                                 + ArticleListView.Items[itemIndex].SubItems[0].Text + StringTable.cau(6201) + ArticleListView.Items[itemIndex].SubItems[1].Text.ToString().Replace(',', '.') + StringTable.cau(6201) + NormalizeText(ArticleListView.Items[itemIndex].SubItems[2].Text) + StringTable.cau(6201)
                                 + ArticleListView.Items[itemIndex].SubItems[3].Text + StringTable.cau(6201) + NormalizeText(ArticleListView.Items[itemIndex].SubItems[4].Text.Trim()) + StringTable.cau(6201) + NormalizeText(ArticleListView.Items[itemIndex].SubItems[5].Text.Trim()) + StringTable.cau(6201)
                                 + NormalizeText(ArticleListView.Items[itemIndex].SubItems[6].Text.Trim()) + StringTable.cau(6201) + listwaardes[7] + StringTable.cau(6275);

                ExecuteCommand(one_row, changeDbconn);
            }

            System.Console.WriteLine(System.DateTime.Now.ToString(StringTable.cau(15142)) + StringTable.cau(22494));
            // Only the adapter and dataset are disposed here. The connection stays open for
            // PopulateDetails.
            dalist.Dispose();
            mydslist.Dispose();
            System.Console.WriteLine(System.DateTime.Now.ToString(StringTable.cau(15142)) + StringTable.cau(22519));
            // PopulateDetails reads from this connection and from itemList.FocusedItem, so it must
            // run before the connection is disposed.
            PopulateDetails(regel_waarde, changeDbconn);
            changeDbconn.Dispose();
            Console.WriteLine(System.DateTime.Now.ToString(StringTable.cau(15142)) + StringTable.cau(22510));
            // These three calls run after the connection is disposed.
            ShowDefectPhotos();
            ShowLocationDetails();
            ShowTextDetails();
        }

        /// <summary>
        /// Rebuilds DetailList for the given tag using an open connection. The tag must split into
        /// at least eight '|' parts, and itemList.FocusedItem must be set, as ProcessSelectedItem
        /// ensures.
        /// </summary>
        private void PopulateDetails(string tag, System.Data.Odbc.OdbcConnection connection)
        {
            this.Tag = StringTable.cau(22424);
            string[] conditierapport_gegevens = tag.Split('|');
            // graad and diktemin come from the focused row. They are the fallbacks for each detail
            // row's maximum and minimum values.
            int rijcounter = itemList.FocusedItem.Index;
            string graad = itemList.Items[rijcounter].SubItems[ColumnLabel.Index].Text;
            string diktemin = itemList.Items[rijcounter].SubItems[ColumnPeriod.Index].Text;
            String sqlc;
            // Every value in this query is passed through SqlText.
            sqlc = StringTable.cau(102) + SqlText(clientName) + StringTable.cau(1863) + SqlText(conditierapport_gegevens[0]) + StringTable.cau(1906) + SqlText(conditierapport_gegevens[1]) + StringTable.cau(12784) + SqlText(conditierapport_gegevens[2]) + StringTable.cau(21250) + SqlText(conditierapport_gegevens[3]) + StringTable.cau(21299) + SqlText(conditierapport_gegevens[4]) + StringTable.cau(21280) + SqlText(conditierapport_gegevens[5]) + StringTable.cau(21457) + SqlText(conditierapport_gegevens[6]) + StringTable.cau(21440) + SqlText(conditierapport_gegevens[7]) + StringTable.cau(4957);

            System.Data.Odbc.OdbcDataAdapter dataAdapter1 = CreateAdapter(sqlc, connection);
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            dataAdapter1.Fill(myDataSet);
            // Three code tables for clientName are loaded once. Each detail row then searches them
            // linearly for a description.
            sqlc = StringTable.cau(22400) + SqlText(clientName) + StringTable.cau(4957);
            System.Data.Odbc.OdbcDataAdapter odaWpd = CreateAdapter(sqlc, connection);
            System.Data.DataTable dtWpd = new System.Data.DataTable();
            odaWpd.Fill(dtWpd);

            sqlc = StringTable.cau(22442) + SqlText(clientName) + StringTable.cau(4957);
            System.Data.Odbc.OdbcDataAdapter odaRedenafkeur = CreateAdapter(sqlc, connection);
            System.Data.DataTable dtRedenafkeur = new System.Data.DataTable();
            odaRedenafkeur.Fill(dtRedenafkeur);

            sqlc = StringTable.cau(22132) + SqlText(clientName) + StringTable.cau(4957);
            System.Data.Odbc.OdbcDataAdapter odaHerkomst = CreateAdapter(sqlc, connection);
            System.Data.DataTable dtHerkomst = new System.Data.DataTable();
            odaHerkomst.Fill(dtHerkomst);

            // DataView.Find matches against the sort column. That column must therefore hold the
            // combined key string built for dvLocatie.Find below.
            System.Data.DataView dvLocatie = new System.Data.DataView(LookupData.Tables[StringTable.cau(9684)], "", StringTable.cau(9693), System.Data.DataViewRowState.CurrentRows);

            // The sort here must span two columns, because the Find below passes a two-value key.
            System.Data.DataView dvOudeRapporten = new System.Data.DataView(dataSet.Tables[StringTable.cau(9531)], "", StringTable.cau(9505), System.Data.DataViewRowState.CurrentRows);
            DetailList.Items.Clear();

            foreach (System.Data.DataRow myDataRow in myDataSet.Tables[0].Rows)
            {
                string[] deel;
                deel = new string[5];
                string tekst;
                // Each deel entry is the trimmed raw value, a separator, and the display text
                // looked up for it.
                tekst = LookupDisplayValue(1, StringTable.cau(22046), StringTable.cau(22042) + conditierapport_gegevens[4].ToString() + StringTable.cau(12935) + conditierapport_gegevens[5].ToString() + StringTable.cau(12935) + conditierapport_gegevens[7].ToString() + StringTable.cau(4957), StringTable.cau(5547), myDataRow[StringTable.cau(5911)].ToString());
                deel[0] = myDataRow[StringTable.cau(5911)].ToString().Trim() + StringTable.cau(1615) + tekst;
                tekst = LookupDisplayValue(2, StringTable.cau(9531), StringTable.cau(22016), StringTable.cau(4411), myDataRow[StringTable.cau(6101)].ToString());
                deel[1] = myDataRow[StringTable.cau(6101)].ToString().Trim() + StringTable.cau(1615) + tekst;
                tekst = tableLookup.FindValueInDataSet(myDataRow[StringTable.cau(6051)].ToString(), dataSet, myDataRow[StringTable.cau(3201)].ToString());
                deel[2] = myDataRow[StringTable.cau(6051)].ToString().Trim() + StringTable.cau(1615) + tekst;
                tekst = LookupDisplayValue(2, StringTable.cau(9531), StringTable.cau(22050), StringTable.cau(4411), myDataRow[StringTable.cau(6122)].ToString());
                deel[3] = myDataRow[StringTable.cau(6122)].ToString().Trim() + StringTable.cau(1615) + tekst;
                tekst = LookupDisplayValue(2, StringTable.cau(9531), StringTable.cau(22229), StringTable.cau(4411), myDataRow[StringTable.cau(5752)].ToString());
                deel[4] = myDataRow[StringTable.cau(5752)].ToString().Trim() + StringTable.cau(1615) + tekst;
                bool plaatsen = true;
                // When ClearImage.Tag is set, MatchesStoredLine decides per row whether it is
                // listed. Otherwise every row is listed.
                if (ClearImage.Tag != null)
                {
                    plaatsen = MatchesStoredLine(myDataRow);
                }
                if (plaatsen)
                {
                    System.Windows.Forms.ListViewItem newItem;
                    newItem = DetailList.Items.Add("");
                    // One empty sub-item is added per column, so that SubItems[column.Index]
                    // exists for every column used below, whatever the column order.
                    for (int kolom = 1; kolom < DetailList.Columns.Count; kolom++)
                    {
                        newItem.SubItems.Add("");
                    }
                    newItem.SubItems[ColumnItemName.Index].Text = deel[0].ToString();
                    newItem.SubItems[ColumnRefA.Index].Text = deel[1].ToString();
                    newItem.SubItems[ColumnValueA.Index].Text = deel[2].ToString();
                    newItem.SubItems[ColumnRefB.Index].Text = deel[3].ToString();
                    newItem.SubItems[ColumnValueB.Index].Text = deel[4].ToString();

                    // The Tag is five trimmed values joined with a StringTable separator.
                    newItem.Tag = myDataRow[StringTable.cau(5911)].ToString().Trim() + StringTable.cau(12935) + myDataRow[StringTable.cau(6101)].ToString().Trim() + StringTable.cau(12935) + myDataRow[StringTable.cau(6051)].ToString().Trim() + StringTable.cau(12935) + myDataRow[StringTable.cau(6122)].ToString().Trim() + StringTable.cau(12935) + myDataRow[StringTable.cau(5752)].ToString().Trim();

                    string locatie = "";
                    // The key is tag parts 4, 5 and 7 plus the row's trimmed value, joined with a
                    // StringTable separator.
                    int locaindex = dvLocatie.Find(conditierapport_gegevens[4].ToString() + StringTable.cau(6227) + conditierapport_gegevens[5].ToString() + StringTable.cau(6227) + conditierapport_gegevens[7].ToString() + StringTable.cau(6227) + myDataRow[StringTable.cau(5911)].ToString().Trim());
                    if (locaindex > -1)
                    {
                        locatie = dvLocatie[locaindex][StringTable.cau(22212)].ToString().Trim();
                    }
                    // Fallback when no location is found: dvOudeRapporten is searched with a fixed
                    // first value and the untrimmed row value. A hit also rewrites the item-name
                    // column with text from that row.
                    if (locaindex == -1)
                    {
                        int oud_rapid = dvOudeRapporten.Find(new object[] { StringTable.cau(10859), myDataRow[StringTable.cau(5911)].ToString() });
                        if (oud_rapid > -1)
                        {
                            newItem.SubItems[ColumnItemName.Index].Text = myDataRow[StringTable.cau(5911)].ToString().Trim() + StringTable.cau(1615) + dvOudeRapporten[oud_rapid][StringTable.cau(5141)].ToString();
                            locatie = dvOudeRapporten[oud_rapid][StringTable.cau(4874)].ToString();
                        }

                    }
                    newItem.SubItems[ColumnGroupCode.Index].Text = locatie;
                    string cowa = "";
                    // Takes the first LookupData row whose two columns match locatie and the
                    // trimmed row value. cowa stays empty when no row matches.
                    foreach (System.Data.DataRow cowarow in LookupData.Tables[StringTable.cau(9341)].Rows)
                    {
                        if (cowarow[StringTable.cau(22222)].ToString() == locatie && cowarow[StringTable.cau(22219)].ToString() == myDataRow[StringTable.cau(6101)].ToString().Trim())
                        {
                            cowa = cowarow[StringTable.cau(9907)].ToString();
                            break;
                        }
                    }
                    newItem.SubItems[ColumnNorm.Index].Text = cowa;
                    string diktemax = myDataRow[StringTable.cau(5668)].ToString().Trim();
                    // An empty per-row maximum falls back to graad, and an empty minimum falls
                    // back to diktemin further down.
                    if (diktemax == "")
                    {
                        diktemax = graad;
                    }
                    newItem.SubItems[ColumnMaxValue.Index].Text = diktemax;
                    string diktemin1 = myDataRow[StringTable.cau(5673)].ToString().Trim();
                    if (diktemin1 == "")
                    {
                        diktemin1 = diktemin;
                    }
                    newItem.SubItems[ColumnMinValue.Index].Text = diktemin1;
                    // fout works as a bit set. It gets 1 when the row value is below the minimum
                    // and 2 when cowa exceeds the maximum. A value that fails to parse throws, the
                    // exception is caught, and that check counts as passed.
                    bool withinLimits = true;
                    int fout = 0;
                    try
                    {
                        // int.Parse is used on both sides, so a minimum such as "5.5" throws and
                        // disables this check. Example: value "3" with minimum "5" sets fout to 1.
                        if (myDataRow[StringTable.cau(6051)].ToString().Trim() != "" && int.Parse(myDataRow[StringTable.cau(6051)].ToString().Trim()) < int.Parse(diktemin1))
                        {
                            withinLimits = false; fout++;
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        // double.Parse follows the current culture. Example: cowa "7.5" with
                        // maximum "6" adds 2; if the first check also failed, fout becomes 3.
                        if (cowa != "" && double.Parse(cowa) > double.Parse(diktemax))
                        {
                            withinLimits = false; fout += 2;
                        }
                    }
                    catch (Exception) { }
                    if (withinLimits)
                    {
                        newItem.SubItems[ColumnStatus2.Index].Text = StringTable.cau(15492);
                    }
                    else
                    {
                        newItem.SubItems[ColumnStatus2.Index].Text = StringTable.cau(15210);
                    }

                    // BuildConditionStatus receives the same open connection.
                    newItem.SubItems[ColumnEvaluation.Index].Text = BuildConditionStatus(conditierapport_gegevens, myDataRow[StringTable.cau(5911)].ToString().Trim(), connection);
                    // The remark column is written only when the row has a non-empty remark.
                    if (myDataRow[StringTable.cau(3253)].ToString().Trim() != "")
                    {
                        newItem.SubItems[ColumnRemark2.Index].Text = myDataRow[StringTable.cau(3253)].ToString().Trim();
                    }
                    // fout 1 colours the item blue, 2 green and 3 red. With 0 the item keeps its
                    // default colour.
                    switch (fout)
                    {
                        case 1: newItem.ForeColor = System.Drawing.Color.Blue;
                            break;
                        case 2: newItem.ForeColor = System.Drawing.Color.Green;
                            break;
                        case 3: newItem.ForeColor = System.Drawing.Color.Red;
                            break;
                    }
                    // This block and the next two are lookups of the same form. Each takes the
                    // first code-table row whose code equals the trimmed row value and shows the
                    // code, a separator and the description. Nothing is written when the value is
                    // empty or no code matches.
                    if (myDataRow[StringTable.cau(16291)].ToString().Trim() != "")
                    {
                        foreach (System.Data.DataRow wpd_row in dtWpd.Rows)
                        {
                            if (wpd_row[StringTable.cau(4411)].ToString().Trim() == myDataRow[StringTable.cau(16291)].ToString().Trim())
                            {
                                newItem.SubItems[Column232.Index].Text = wpd_row[StringTable.cau(4411)].ToString().Trim() + StringTable.cau(1615) + wpd_row[StringTable.cau(5082)].ToString().Trim();
                                break;
                            }
                        }
                    }
                    if (myDataRow[StringTable.cau(16298)].ToString().Trim() != "")
                    {
                        foreach (System.Data.DataRow redenafkeur_row in dtRedenafkeur.Rows)
                        {
                            if (redenafkeur_row[StringTable.cau(4411)].ToString().Trim() == myDataRow[StringTable.cau(16298)].ToString().Trim())
                            {
                                newItem.SubItems[Column234.Index].Text = redenafkeur_row[StringTable.cau(4411)].ToString().Trim() + StringTable.cau(1615) + redenafkeur_row[StringTable.cau(5082)].ToString().Trim();
                                break;
                            }
                        }
                    }
                    if (myDataRow[StringTable.cau(15957)].ToString().Trim() != "")
                    {
                        foreach (System.Data.DataRow herkomst_row in dtHerkomst.Rows)
                        {
                            if (herkomst_row[StringTable.cau(4411)].ToString().Trim() == myDataRow[StringTable.cau(15957)].ToString().Trim())
                            {
                                newItem.SubItems[Column236.Index].Text = herkomst_row[StringTable.cau(4411)].ToString().Trim() + StringTable.cau(1615) + herkomst_row[StringTable.cau(5082)].ToString().Trim();
                                break;
                            }
                        }
                    }

                }
            }
            // The three code tables are disposed once all rows are built.
            dtWpd.Dispose();
            dtRedenafkeur.Dispose();
            dtHerkomst.Dispose();
        }

    }
}
