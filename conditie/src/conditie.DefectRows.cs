/*
 * Handles defect rows in itemList: duplicates a defect and its detail rows under the next free
 * position, and adds rows from DataRows with lookup labels appended. It also colours rows by
 * comparing two numeric columns, hides menu items when their ini files are missing, and opens the
 * default-defects dialog. Each row's Tag is a '|'-separated string of 15 parts (indices 0–14).
 * Those parts form the record key in queries and are rebuilt when a row is duplicated or added.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;



using OAKControls;



namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Duplicates the focused defect. It finds the first free position from 100 among rows that
        /// share the key, and inserts a new defect row from the focused row's columns. It then
        /// copies every detail row of the original position to the new position. Finally it inserts
        /// a cloned list item with a rebuilt Tag right after the focused row.
        /// </summary>
        private void DuplicateSelectedItem(object sender, System.EventArgs e)
        {
            if (this.itemList.FocusedItem == null)
                return;


            string Gebrek = this.itemList.FocusedItem.Tag.ToString();

            string[] Gebreksplit = Gebrek.Split(new char[] { '|' });

            string query;
            System.Data.Odbc.OdbcDataAdapter cmd;
            DataSet dsid;

            // Selects the rows that share Tag parts 0–5, 7 and 13. If none are returned, nothing
            // is inserted.
            query = StringTable.Get(102) + clientName +
                    StringTable.Get(1863) + Gebreksplit[0].ToString() +
                    StringTable.Get(1906) + Gebreksplit[1].ToString() +
                    StringTable.Get(12784) + Gebreksplit[2].ToString() +
                    StringTable.Get(21250) + Gebreksplit[3].ToString() +
                    StringTable.Get(21299) + Gebreksplit[4].ToString() +
                    StringTable.Get(21280) + Gebreksplit[5].ToString() +
                    StringTable.Get(21440) + Gebreksplit[7].ToString() +
                    StringTable.Get(24149) + Gebreksplit[13].ToString() +
                    StringTable.Get(4957);
            // The query text is written to the console for tracing.
            System.Console.WriteLine("****************************");
            System.Console.WriteLine(query);

            cmd = OpenAdapter(query);
            dsid = new System.Data.DataSet();
            cmd.Fill(dsid);
            cmd.Dispose();

            if (dsid.Tables[0].Rows.Count == 0)
                return;

            dsid.Tables[0].TableName = StringTable.Get(4762);

            // The view is sorted on "Pos", and the search counts up from 100 until Find fails. For
            // example, existing positions 100, 101 and 103 give 102.
            int pos = 100;
            bool a = true;

            DataView dv1 = new DataView(dsid.Tables[0],
                                     "", "Pos", DataViewRowState.CurrentRows);
            while (a == true)
            {
                int reco = dv1.Find(pos.ToString());
                if (reco > -1)
                {
                    pos++;
                }
                else
                {
                    a = false;
                }

            }


            Cursor.Current = Cursors.WaitCursor;
            // The new defect row takes the value kind, amount, unit and remark from the focused
            // row. Text passes through NormalizeText and the amount through
            // ConvertDecimalSeparator. The key uses the new position and DefaultDefect.
            query = StringTable.Get(26517) +
                   NormalizeText(itemList.FocusedItem.SubItems[ColumnValueKind.Index].Text) + StringTable.Get(6201) +
                   ConvertDecimalSeparator(itemList.FocusedItem.SubItems[ColumnAmount.Index].Text) + StringTable.Get(6201) +
                   NormalizeText(itemList.FocusedItem.SubItems[ColumnUnit.Index].Text) + StringTable.Get(6201) +
                   NormalizeText(itemList.FocusedItem.SubItems[ColumnRemark.Index].Text) + StringTable.Get(6201) +
                   clientName + StringTable.Get(29247) +
                   Gebreksplit[0].ToString() + StringTable.Get(29247) +
                   Gebreksplit[1].ToString() + StringTable.Get(29247) +
                   Gebreksplit[2].ToString() + StringTable.Get(29247) +
                   Gebreksplit[3].ToString() + StringTable.Get(29247) +
                   Gebreksplit[4].ToString() + StringTable.Get(29247) +
                   Gebreksplit[5].ToString() + StringTable.Get(29247) +
                   pos.ToString() + StringTable.Get(29247) +
                   Gebreksplit[7].ToString() + StringTable.Get(29247) +
                   Gebreksplit[13].ToString() + StringTable.Get(29247) +
                   DefaultDefect +
                   StringTable.Get(32372);
            System.Console.WriteLine(query);
            ExecuteSql(query);

            // Unlike the first query, this one also filters on part 6, the original position, so
            // it returns only the detail rows of the copied defect.
            query = StringTable.Get(17384) + clientName +
                    StringTable.Get(1863) + Gebreksplit[0].ToString() +
                    StringTable.Get(1906) + Gebreksplit[1].ToString() +
                    StringTable.Get(12784) + Gebreksplit[2].ToString() +
                    StringTable.Get(21250) + Gebreksplit[3].ToString() +
                    StringTable.Get(21299) + Gebreksplit[4].ToString() +
                    StringTable.Get(21280) + Gebreksplit[5].ToString() +
                    StringTable.Get(21440) + Gebreksplit[7].ToString() +
                    StringTable.Get(21457) + Gebreksplit[6].ToString() +
                    StringTable.Get(4957);

            System.Console.WriteLine(query);

            cmd = OpenAdapter(query);
            DataSet dsklant = new System.Data.DataSet();
            cmd.Fill(dsklant);
            cmd.Dispose();

            if (dsklant.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow dvlangte in dsklant.Tables[0].Rows)

                {
                    // Each detail row is inserted again with the same key but the new position.
                    // One numeric column has its comma replaced by a point.
                    query = StringTable.Get(26163) +
                        NormalizeText(dvlangte[StringTable.Get(7578)].ToString()) + StringTable.Get(6201) +
                        NormalizeText(dvlangte[StringTable.Get(7554)].ToString()) + StringTable.Get(6201) +
                        NormalizeText(dvlangte[StringTable.Get(7562)].ToString()) + StringTable.Get(6201) +
                        dvlangte[StringTable.Get(7655)].ToString().Trim() + StringTable.Get(6201) +
                        dvlangte[StringTable.Get(7142)].ToString().Replace(',', '.') + StringTable.Get(6201) +
                        dvlangte[StringTable.Get(7661)].ToString().Trim() + StringTable.Get(6201) +
                        dvlangte[StringTable.Get(7573)].ToString().Trim() + StringTable.Get(6201) +
                        clientName + StringTable.Get(29247) +
                        Gebreksplit[0].ToString() + StringTable.Get(29247) +
                        Gebreksplit[1].ToString() + StringTable.Get(29247) +
                        Gebreksplit[2].ToString() + StringTable.Get(29247) +
                        Gebreksplit[3].ToString() + StringTable.Get(29247) +
                        Gebreksplit[4].ToString() + StringTable.Get(29247) +
                        Gebreksplit[5].ToString() + StringTable.Get(29247) +
                        pos.ToString() + StringTable.Get(29247) +
                        Gebreksplit[7].ToString() + StringTable.Get(29247) +
                        Gebreksplit[13].ToString() +
                        StringTable.Get(6275);

                    System.Console.WriteLine(query);

                    ExecuteSql(query);

                }
            }


            {
                // The Tag is rebuilt: part 8 becomes DefaultDefect, part 6 the new position, and
                // part 9 a fixed string. Parts 10–12 and 14 are emptied, and part 13 is parts 4, 5
                // and 7 joined together. The join keeps the same part count with no trailing
                // separator.
                Gebreksplit[8] = DefaultDefect;
                Gebreksplit[6] = pos.ToString();
                Gebreksplit[9] = StringTable.Get(14403);
                Gebreksplit[10] = Gebreksplit[11] = Gebreksplit[12] = Gebreksplit[14] = "";
                Gebreksplit[13]
                    =
                    Gebreksplit[4].ToString() +
                    Gebreksplit[5].ToString() +
                    Gebreksplit[7].ToString();

                string scote = "";
                for (int i = 0; i < Gebreksplit.Length - 1; i++)
                {
                    if (i != 6)
                        scote = scote + Gebreksplit[i] + "|";
                    else
                        scote = scote + pos.ToString() + "|";

                }
                scote = scote + Gebreksplit[Gebreksplit.Length - 1];
                ListViewItem item, itemnew;
                item = itemList.FocusedItem;
                // The clone copies every column of the focused row; only the type column and the
                // Tag differ.
                itemnew = (ListViewItem)item.Clone();

                itemnew.SubItems[TypeColumn.Index].Text = pos.ToString();
                itemnew.Tag = scote;



                // The sorter is detached before the insert so the new item goes directly after the
                // focused row. A new ListViewColumnSorter is attached afterwards, replacing the
                // previous sorter object.
                columnSorter = new ListViewColumnSorter();
                this.itemList.ListViewItemSorter = null;
                itemList.Items.Insert(itemList.FocusedItem.Index + 1, itemnew);

            }

            this.itemList.ListViewItemSorter = columnSorter;

            System.Console.WriteLine("einde");
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Hides two menu items when their ini files are missing from the bin_ibv folder beside the
        /// executable. This handler only hides items and never makes them visible.
        /// </summary>
        private void UpdateMenuVisibility(object sender, CancelEventArgs e)
        {

            if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) +
                @"\bin_ibv\a600sql.ini") == false)
            {
                alleTotaalPrisMenuItem.Visible = false;
            }

            if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) +
                @"\bin_ibv\a50sql.ini") == false)
            {
                menuPrintItem.Visible = false;
            }


        }
        private void OpenDefaultDefects(object sender, System.EventArgs e)
        {
            Cm_DefaultGebrek();
        }

        /// <summary>
        /// Opens the default-defects dialog modally with the current connection string and client,
        /// and disposes it after it closes.
        /// </summary>
        public void Cm_DefaultGebrek()
        {
            bron_gebreken.gebreken bron = new bron_gebreken.gebreken();
            bron.sConnection = connectionString;
            bron.sKlant = clientName;
            bron.ShowDialog();
            bron.Dispose();
        }
        /// <summary>
        /// Every mouse click is forwarded to OnEditClick with null for both sender and arguments.
        /// </summary>
        private void HandleMouseClick(object sender, MouseEventArgs e)
        {
            OnEditClick(null, null);
        }
        /// <summary>
        /// Adds one list item per DataRow. Each item is inserted at the focused index plus one, so
        /// the rows end up in reverse order below the focused item. Without a focused item, rows
        /// are appended at the end.
        /// </summary>
        private void AddItemsFromRows(System.Data.DataRow[] foundrows)
        {
            // The client text comes from the focused row when there is one; otherwise a fixed
            // default is used.
            string sClient = StringTable.Get(15210);
            if (this.itemList.FocusedItem != null)
            {
                sClient = this.itemList.FocusedItem.SubItems[colClient.Index].Text.Trim();
            }



            //ophalen tabellen in dataview
            DataView dvPrioKwal = new DataView(dataSet.Tables[StringTable.Get(9531)],
                                     "", StringTable.Get(9505), DataViewRowState.CurrentRows);

            DataView dvEenheid = new DataView(ObjectDataSet.Tables[StringTable.Get(9482)],
                                    "", StringTable.Get(9526), DataViewRowState.CurrentRows);
            DataView dvAfwSoort = new DataView(ObjectDataSet.Tables[StringTable.Get(9525)],
                                       "", StringTable.Get(9521), DataViewRowState.CurrentRows);

            DataView dvLeidAfw = new DataView(LookupData.Tables[StringTable.Get(9666)],
                                       "", StringTable.Get(9521), DataViewRowState.CurrentRows);

            foreach (System.Data.DataRow dr in foundrows)
            {
                ListViewItem itemnew = new ListViewItem("");

                if (this.itemList.FocusedItem != null)
                {
                    this.itemList.Items.Insert(this.itemList.FocusedItem.Index + 1, itemnew);
                }
                else
                {
                    itemnew = this.itemList.Items.Add("");
                }



                // The new item is padded with empty subitems up to the column count, so every
                // column index below exists.
                for (int i = 1; i < itemList.Columns.Count; i++)
                {
                    itemnew.SubItems.Add("");
                }

                itemnew.SubItems[ColumnValueKind.Index].Text = dr[StringTable.Get(28940)].ToString();
                itemnew.SubItems[ColumnAmount.Index].Text = dr[StringTable.Get(28982)].ToString();
                itemnew.SubItems[ColumnUnit.Index].Text = dr[StringTable.Get(28979)].ToString();

                itemnew.SubItems[ColumnRemark.Index].Text = dr[StringTable.Get(28988)].ToString();

                string Sgebreksplits = dr[StringTable.Get(9521)].ToString();
                char[] separator = new char[] { '|' };
                // The row's key column must split into at least 15 parts, since parts up to index
                // 14 are used.
                string[] Gebreksplit = Sgebreksplits.Split(separator);

                // A part 3 made of ten zero characters is shown and stored as empty, and the
                // dvLeidAfw lookup key then uses an empty third part.
                if (Gebreksplit[3] == "0000000000")
                {
                    Gebreksplit[3] = "";
                }
                Gebreksplit[14] = dr[StringTable.Get(29150)].ToString();

                itemnew.SubItems[DetailCodeColumn.Index].Text = Gebreksplit[0].ToString();
                itemnew.SubItems[DetailNameColumn.Index].Text = Gebreksplit[1].ToString();
                itemnew.SubItems[ColumnObjectRef.Index].Text = Gebreksplit[2].ToString();
                itemnew.SubItems[ColumnMeeting.Index].Text = Gebreksplit[3].ToString();

                itemnew.SubItems[colPriority.Index].Text = Gebreksplit[4].ToString();
                itemnew.SubItems[colCategory.Index].Text = Gebreksplit[5].ToString();
                itemnew.SubItems[TypeColumn.Index].Text = Gebreksplit[6].ToString();
                itemnew.SubItems[colSeverity.Index].Text = Gebreksplit[7].ToString();
                itemnew.SubItems[colSource.Index].Text = DefaultDefect;
                itemnew.SubItems[ColumnItemCode.Index].Text = Gebreksplit[13].ToString();
                itemnew.SubItems[colRank.Index].Text = dr[StringTable.Get(29150)].ToString();
                itemnew.SubItems[colClient.Index].Text = sClient;
                itemnew.SubItems[colInfo1.Index].Text = dr[StringTable.Get(28987)].ToString();

                itemnew.SubItems[colInfo2.Index].Text = dr[StringTable.Get(28964)].ToString();
                itemnew.SubItems[colInfo3.Index].Text = dr[StringTable.Get(28961)].ToString();
                // Columns 0 and 1 of the row returned by QueryCommands.i600PrioKwal fill the
                // maximum and minimum value columns.
                DataRow gebreksrow = QueryCommands.i600PrioKwal(Gebreksplit[0], Gebreksplit[1]);

                itemnew.SubItems[ColumnMaxValue.Index].Text = gebreksrow[0].ToString();
                itemnew.SubItems[ColumnMinValue.Index].Text = gebreksrow[1].ToString();

                // For each layout row whose soort is "recor", the sGescode picks which column gets
                // a label. The lowercased, trimmed soort from the matching lookup view is appended
                // after a space, and a failed Find leaves the column text unchanged.
                foreach (DataRow gebrekrow in LayoutDataSet.Tables["i600gebreken"].Rows)
                {
                    string sGescode = gebrekrow["sGescode"].ToString();

                    if (sGescode == StringTable.Get(26985))
                    {
                        if (gebrekrow["soort"].ToString() == "recor")
                        {
                            int reco = dvLeidAfw.Find(Gebreksplit[0].ToString() + StringTable.Get(6227) +
                                                      Gebreksplit[1].ToString() + StringTable.Get(6227) +
                                                      Gebreksplit[3].ToString().Trim());
                            if (reco > -1)
                            {
                                itemnew.SubItems[ColumnMeeting.Index].Text = itemnew.SubItems[ColumnMeeting.Index].Text + " " +
                                    dvLeidAfw[reco]["soort"].ToString().ToLower().Trim();
                            }
                        }
                    }
                    else if (sGescode == StringTable.Get(26908))
                    {
                        if (gebrekrow["soort"].ToString() == "recor")
                        {
                            int reco = dvPrioKwal.Find(new object[] { StringTable.Get(9958), Gebreksplit[13].ToString() });
                            if (reco > -1)
                            {
                                itemnew.SubItems[ColumnItemCode.Index].Text = itemnew.SubItems[ColumnItemCode.Index].Text + " " +
                                    dvPrioKwal[reco]["soort"].ToString().ToLower().Trim();
                            }
                        }
                    }
                    else if (sGescode == StringTable.Get(26883))
                    {
                        if (gebrekrow["soort"].ToString() == "recor")
                        {
                            int reco = dvEenheid.Find(Gebreksplit[4].ToString());
                            if (reco > -1)
                            {
                                itemnew.SubItems[colPriority.Index].Text = itemnew.SubItems[colPriority.Index].Text + " " +
                                    dvEenheid[reco]["soort"].ToString().ToLower().Trim();
                            }
                        }
                    }
                    else if (sGescode == StringTable.Get(26890))
                    {
                        if (gebrekrow["soort"].ToString() == "recor")
                        {
                            int reco = dvAfwSoort.Find(Gebreksplit[4].ToString() + StringTable.Get(6227) + Gebreksplit[5].ToString());
                            if (reco > -1)
                            {
                                itemnew.SubItems[colCategory.Index].Text = itemnew.SubItems[colCategory.Index].Text + " " +
                                    dvAfwSoort[reco]["soort"].ToString().ToLower().Trim();
                            }
                        }
                    }
                    else if (sGescode == StringTable.Get(26933))
                    {
                        if (gebrekrow["soort"].ToString() == "recor")
                        {
                            int reco = dvPrioKwal.Find(new object[] { StringTable.Get(9878), Gebreksplit[7].ToString() });
                            if (reco > -1)
                            {
                                itemnew.SubItems[colSeverity.Index].Text = itemnew.SubItems[colSeverity.Index].Text + " " +
                                    dvPrioKwal[reco]["soort"].ToString().ToLower().Trim();
                            }
                        }
                    }
                    else if (sGescode == StringTable.Get(26941))
                    {
                        if (gebrekrow["soort"].ToString() == "recor")
                        {
                            int reco = dvPrioKwal.Find(new object[] { StringTable.Get(9875), Gebreksplit[14].ToString() });
                            if (reco > -1)
                            {
                                itemnew.SubItems[colRank.Index].Text = itemnew.SubItems[colRank.Index].Text + " " +
                                    dvPrioKwal[reco]["soort"].ToString().ToLower().Trim();
                            }
                        }
                    }

                }


                // The Tag is rebuilt from the edited parts, so the emptied part 3 and the replaced
                // part 14 are stored. Part 14 is written last.
                string Gebrek = "";
                for (int i = 0; i < Gebreksplit.Length - 1; i++)
                    Gebrek = Gebrek + Gebreksplit[i] + "|";
                Gebrek = Gebrek + Gebreksplit[14];
                itemnew.Tag = Gebrek;
            }


            //opruimen stukken
            dvPrioKwal.Dispose();
            dvEenheid.Dispose();
            dvAfwSoort.Dispose();
            dvLeidAfw.Dispose();
        }

        /// <summary>
        /// For each row, compares the numbers in the colMinValue and ColumnLabel columns. The
        /// colSortValue cell is set through LVM_SETITEM with 2 when the first is larger, 3 when
        /// they are equal and 1 when it is smaller. For example, 5 against 3 gives 2. A row where
        /// either parse throws is skipped silently.
        /// </summary>
        private void ColorNumericCells()
        {
            for (int i = 0; i < itemList.Items.Count; i++)
            {
                try
                {

                    double cijfer1, cijfer2;
                    cijfer1 = double.Parse(itemList.Items[i].SubItems[colMinValue.Index].Text);

                    cijfer2 = double.Parse(itemList.Items[i].SubItems[ColumnLabel.Index].Text);
                    if (cijfer1 > cijfer2)
                    {
                        OAKListView.LV_ITEM lvitem2 = CreateListItem(i, colSortValue.Index, 2, "");

                        OAKListView.SendMessage(this.itemList.Handle, OAKListView.LVM_SETITEM, 0, ref lvitem2);

                    }
                    if (cijfer1 == cijfer2)
                    {
                        OAKListView.LV_ITEM lvitem3 = CreateListItem(i, colSortValue.Index, 3, "");

                        OAKListView.SendMessage(this.itemList.Handle, OAKListView.LVM_SETITEM, 0, ref lvitem3);
                    }
                    if (cijfer1 < cijfer2)
                    {
                        OAKListView.LV_ITEM lvitem2 = CreateListItem(i, colSortValue.Index, 1, "");

                        OAKListView.SendMessage(this.itemList.Handle, OAKListView.LVM_SETITEM, 0, ref lvitem2);

                    }

                }
                catch
                {

                }
            }
        }
    }
}
