/*
 * Lets the user edit inspection measurements for the rows of itemList and saves the results
 * through ODBC. EditMeasurements gathers the chosen list items into a DataTable and fills in extra
 * fields from FindExistingRow. It then opens the inspectie_b dialog, writes the rows that dialog
 * returns in one transaction and refills the list. SyncRecords runs a check query for each row
 * found for the first ContextListView item and a follow-up command where the check returns a
 * marker entry, then reports the count. InsertRecord, SaveRowsInTransaction and LoadCatalogData
 * build commands or queries from a '|'-split key on a connection the caller has opened. Item tags
 * are split on '|' and their parts are read by index, so every index used must exist.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the whole edit cycle: pick a condition value, collect rows, let inspectie_b edit
		/// them, then save and redisplay. The returns before the dialog either never open the
		/// connection or close it. The wait cursor is only set after the dialog is accepted.
		/// </summary>
		private void EditMeasurements(object sender, System.EventArgs e)
		{
            // sCondition is the first list row's object-reference text when the list has rows,
            // otherwise the focused DetailListView item's text. It is only used later, to complete
            // sFromChange when no list item is focused.
            string sCondition = "";
            if (itemList.Items.Count != 0)
            {
                sCondition = itemList.Items[0].SubItems[ColumnObjectRef.Index].Text;
            }
            else
            {
                bool error = false;
                // No focused detail item, or one whose text equals either of two reserved entries,
                // means there is no usable condition, and the handler stops after showing a
                // message.
                if (DetailListView.FocusedItem == null)
                {
                    error = true;
                }
                else
                {
                    if (DetailListView.FocusedItem.Text == StringTable.cau(14403))
                    {
                        error = true;
                    }
                    if (DetailListView.FocusedItem.Text == StringTable.cau(14322))
                    {
                        error = true;
                    }
                }
                if (error)
                {
                    // Er bestaan geen matrices dus kunnen we de conditie ook niet registreren
                    MessageBox.Show(StringTable.cau(30903), StringTable.cau(13820));
                    return;
                }
                // Er is een waarde gevonden
                sCondition = DetailListView.FocusedItem.Text;
            }

				// One connection serves the per-row lookups, the keyed query and the transaction
				// below. It is closed when the dialog is cancelled, when the transaction fails and
				// at the end.
				OdbcConnection myConnection = new OdbcConnection();
				myConnection.ConnectionString = connectionString;
				try
				{
					myConnection.Open();
				}
				catch(Exception ex)
				{
					// If the connection cannot be opened, the error text is shown and nothing
					// further happens.
					MessageBox.Show(ex.Message, StringTable.cau(20159));
					return;
				}

				//Create the data table:
				DataTable dtMeetkaart = new DataTable(StringTable.cau(28933));

				// These fourteen column names are the ones the row-filling code below writes by
				// name, and the dialog receives this table.
				dtMeetkaart.Columns.Add(StringTable.cau(9521));
				dtMeetkaart.Columns.Add(StringTable.cau(11548));
				dtMeetkaart.Columns.Add(StringTable.cau(17841));
				dtMeetkaart.Columns.Add(StringTable.cau(28940));
				dtMeetkaart.Columns.Add(StringTable.cau(28982));
				dtMeetkaart.Columns.Add(StringTable.cau(28979));
				dtMeetkaart.Columns.Add(StringTable.cau(28988));
				dtMeetkaart.Columns.Add(StringTable.cau(28987));
				dtMeetkaart.Columns.Add(StringTable.cau(28964));
				dtMeetkaart.Columns.Add(StringTable.cau(28961));
                dtMeetkaart.Columns.Add(StringTable.cau(11623));
                dtMeetkaart.Columns.Add(StringTable.cau(4855));
				dtMeetkaart.Columns.Add(StringTable.cau(28970));
				dtMeetkaart.Columns.Add(StringTable.cau(29150));

				// A focused list item supplies the key directly from its Tag. Without one,
				// sFromChange stays empty and is assembled from SelectionLabel further down.
				string sFromChange = "";
                if (itemList.FocusedItem != null)
                {
                    sFromChange = itemList.FocusedItem.Tag.ToString();
                }

                ListViewItem myListItem;
                string[] saTag;
				// Bepaal welke zijn geselecteerd
                if (itemList.SelectedItems.Count == 1)
                {
                    // With exactly one row selected, every row in the list is loaded into the
                    // table. Otherwise only the selected rows are, so nothing is loaded when no
                    // row is selected.
                    foreach (ListViewItem sitem in itemList.Items)
				    {
                        myListItem = sitem;
					    DataRow Row = dtMeetkaart.Rows.Add();
					    Row[StringTable.cau(9521)] = myListItem.Tag.ToString();
					    Row[StringTable.cau(11548)] = myListItem.SubItems[ColumnItemCode.Index].Text;
					    Row[StringTable.cau(17841)] = myListItem.SubItems[ColumnMeeting.Index].Text;
					    Row[StringTable.cau(28940)] = myListItem.SubItems[ColumnValueKind.Index].Text;
					    Row[StringTable.cau(28982)] = myListItem.SubItems[ColumnAmount.Index].Text;
					    Row[StringTable.cau(28979)] = myListItem.SubItems[ColumnUnit.Index].Text;
					    Row[StringTable.cau(28988)] = myListItem.SubItems[ColumnRemark.Index].Text;

					    // Columns with no list equivalent start empty. The status column starts at
					    // the entry used when FindExistingRow finds nothing.
					    Row[StringTable.cau(11623)] = "";
					    Row[StringTable.cau(28987)] = "";
					    Row[StringTable.cau(28964)] = "";
					    Row[StringTable.cau(28961)] = "";
					    Row[StringTable.cau(4855)] = StringTable.cau(14403);

                        // FindExistingRow looks up a stored row for the tag parts over the shared
                        // connection. A match supplies three trimmed fields and switches the
                        // status column to a second entry.
                        saTag = myListItem.Tag.ToString().Split('|');
                        DataRow rKant = FindExistingRow(saTag, myConnection);

                        if (rKant != null)
                        {
					  	    Row[StringTable.cau(28987)] = rKant[StringTable.cau(7578)].ToString().Trim();
						    Row[StringTable.cau(28964)] = rKant[StringTable.cau(7554)].ToString().Trim();
						    Row[StringTable.cau(28961)] = rKant[StringTable.cau(7562)].ToString().Trim();
						    Row[StringTable.cau(4855)] = StringTable.cau(1230);
                        }

                        // Joins tag parts 0, 1, 2, 3, 13 and 6 in that order, each followed by the
                        // separator, so the value ends with a separator. The tag needs at least 15
                        // parts because index 14 is read next.
                        Row[StringTable.cau(28970)] = saTag[0] + StringTable.cau(12935) + saTag[1] + StringTable.cau(12935) + saTag[2] + StringTable.cau(12935) + saTag[3] + StringTable.cau(12935) + saTag[13] + StringTable.cau(12935) + saTag[6] + StringTable.cau(12935);

					    Row[StringTable.cau(29150)] = saTag[14];
				    }
                }
                else
                {
                    // Builds each row the same way as the single-selection branch, so a change to
                    // one branch needs the same change in the other.
                    foreach (ListViewItem sitem in itemList.SelectedItems)
                    {
                        myListItem = sitem;
                        DataRow Row = dtMeetkaart.Rows.Add();
                        Row[StringTable.cau(9521)] = myListItem.Tag.ToString();
                        Row[StringTable.cau(11548)] = myListItem.SubItems[ColumnItemCode.Index].Text;
                        Row[StringTable.cau(17841)] = myListItem.SubItems[ColumnMeeting.Index].Text;
                        Row[StringTable.cau(28940)] = myListItem.SubItems[ColumnValueKind.Index].Text;
                        Row[StringTable.cau(28982)] = myListItem.SubItems[ColumnAmount.Index].Text;
                        Row[StringTable.cau(28979)] = myListItem.SubItems[ColumnUnit.Index].Text;
                        Row[StringTable.cau(28988)] = myListItem.SubItems[ColumnRemark.Index].Text;

                        Row[StringTable.cau(11623)] = "";
                        Row[StringTable.cau(28987)] = "";
                        Row[StringTable.cau(28964)] = "";
                        Row[StringTable.cau(28961)] = "";
                        Row[StringTable.cau(4855)] = StringTable.cau(14403);

                        saTag = myListItem.Tag.ToString().Split('|');
                        DataRow rKant = FindExistingRow(saTag, myConnection);

                        if (rKant != null)
                        {
                            Row[StringTable.cau(28987)] = rKant[StringTable.cau(7578)].ToString().Trim();
                            Row[StringTable.cau(28964)] = rKant[StringTable.cau(7554)].ToString().Trim();
                            Row[StringTable.cau(28961)] = rKant[StringTable.cau(7562)].ToString().Trim();
                            Row[StringTable.cau(4855)] = StringTable.cau(1230);
                        }

                        Row[StringTable.cau(28970)] = saTag[0] + StringTable.cau(12935) + saTag[1] + StringTable.cau(12935) + saTag[2] + StringTable.cau(12935) + saTag[3] + StringTable.cau(12935) + saTag[13] + StringTable.cau(12935) + saTag[6] + StringTable.cau(12935);

                        Row[StringTable.cau(29150)] = saTag[14];
                    }
                }

				// Without a focused item, the key is built from SelectionLabel: the trimmed text
				// before the first ':' and the trimmed text before the first '-' after it. For 'A
				// : B - C' this gives A and B joined by the separator. A non-null
				// SelectionLabel.Tag replaces both with its own two ':'-separated values.
				// sCondition is appended last.
				if (sFromChange == "")
				{
					string[] saApp = SelectionLabel.Text.Split(':');
					sFromChange += saApp[0].ToString().Trim();
					saApp = saApp[1].ToString().Split('-');
					sFromChange = sFromChange + StringTable.cau(12935) + saApp[0].ToString().Trim();
					if (SelectionLabel.Tag != null)
					{
						saApp = SelectionLabel.Tag.ToString().Split(':');
						sFromChange = saApp[0].Trim() + StringTable.cau(12935) + saApp[1].Trim();
					}
					sFromChange = sFromChange + StringTable.cau(12935) + sCondition;
				}

				// sFromChange must split into at least three parts. Parts 0 and 1 select the rows
				// given to the dialog as its DataSet, and parts 0 to 2 become the dialog's object,
				// sub-object and meeting values.
				saTag = sFromChange.Split('|');
				string sSelectQuery = StringTable.cau(29009) + clientName +
                    StringTable.cau(1863) + saTag[0].ToString() +
                    StringTable.cau(1906) + saTag[1].ToString() +
                    StringTable.cau(4957);

				OdbcDataAdapter myCommand = CreateAdapter(sSelectQuery, myConnection);
				DataSet myDataSet = new DataSet();
				myCommand.Fill(myDataSet);
				// The first table is renamed to a fixed entry before the DataSet is handed to the
				// dialog.
				myDataSet.Tables[0].TableName = StringTable.cau(9666);

				myCommand.Dispose();

				// The dialog edits dtMeetkaart and iPos. Only when it is accepted do its table and
				// positions replace the local ones.
				inspectie_b f = new inspectie_b();
				f.dtMeetkaart = dtMeetkaart;
				f.sFromChange = sFromChange;
				f.bFromChange = true;
				f.sKlant = clientName;
				f.sConnection = connectionString;
				f.dsMeetkaart = myDataSet;
				f.sObject = saTag[0].ToString().Trim();
				f.sSubObject = saTag[1].ToString().Trim();
				f.sMeeting = saTag[2].ToString().Trim();
				f.sVrijObject = cFilters.objreg1_naam;

				f.iPos = positionIndexes;
				f.ShowDialog();
                // A cancelled dialog writes nothing: the connection is closed and the list is left
                // as it was.
                if (!f.DialogAccepted)
                {
                    f.Dispose();
                    myConnection.Close();
                    return;
                }

				positionIndexes = f.iPos;
				DataRow[] foundRows;
				dtMeetkaart = f.dtMeetkaart;

				// Only rows matching the filter expression are saved and redisplayed, ordered by
				// the column filled from ColumnMeeting.
				foundRows = dtMeetkaart.Select(StringTable.cau(18530), StringTable.cau(17841));
				Cursor.Current = Cursors.WaitCursor;

				if (foundRows.Length > 0)
				{
					// Existing numbers are fetched once, keyed by parts 0 to 2 of the first found
					// row's tag only.
					saTag = foundRows[0][StringTable.cau(9521)].ToString().Split('|');
					string sSelectColumn = StringTable.cau(31553) + clientName +
                        StringTable.cau(1863) + saTag[0].ToString() +
						StringTable.cau(1906) + saTag[1].ToString() +
						StringTable.cau(12784) + saTag[2].ToString() +
						StringTable.cau(4957);

					myCommand = CreateAdapter(sSelectColumn, myConnection);
					DataSet dConditions = new DataSet();
					myCommand.Fill(dConditions);

					myCommand.Dispose();
					// All commands for the found rows share one transaction, so a failure on any
					// row also undoes the writes of earlier rows.
					OdbcCommand myOdbcCommand = myConnection.CreateCommand();
					OdbcTransaction myOdbcTransaction = myConnection.BeginTransaction();
					myOdbcCommand.Transaction = myOdbcTransaction;

					try
					{
						foreach (DataRow row in foundRows)
						{
							string[] s = row[StringTable.cau(9521)].ToString().Split('|');
                            // A reserved value in part 3 is replaced by an empty string in both
                            // the commands and the number lookup.
                            if (s[3].ToString() == StringTable.cau(29951))
                            {
                                s[3] = "";
                            }

                            // The next number for the key made of parts 3, 4, 5 and 7 is one more
                            // than the last value in a view sorted ascending on the number column.
                            // Existing 0, 1 and 2 give 3. No match, an empty table or an
                            // unparsable last value leaves 0.
                            int iNr = 0;
                            if (dConditions.Tables[0].Rows.Count > 0)
                            {
                                DataView dv = new DataView(dConditions.Tables[0],
                                      StringTable.cau(31496) + s[3] + StringTable.cau(21299) + s[4] + StringTable.cau(21280) + s[5] + StringTable.cau(21440) + s[7] + StringTable.cau(4957),
                                      StringTable.cau(7126), DataViewRowState.CurrentRows);

                                if (dv.Count > 0)
                                {
                                    try
                                    {
                                        iNr = int.Parse(dv[dv.Count - 1][StringTable.cau(7126)].ToString()) + 1;
                                    }
                                    catch
                                    {
                                    }
                                }
                                dv.Dispose();
                            }

                            // When the number changes, part 6 is replaced and the tag rebuilt by
                            // joining all parts with the separator and dropping the final
                            // character. The row's key then matches what is written.
                            if (s[6] != iNr.ToString())
                            {
                                s[6] = iNr.ToString();
                                string newData = "";
                                for (int i = 0; i < s.Length; i++)
                                {
                                    newData = newData + s[i] + StringTable.cau(12935);
                                }
                                // Remove last separator
                                newData = newData.Substring(0, newData.Length - 1);
                                row[StringTable.cau(9521)] = newData;
                            }

                            // Commas in the amount become dots before ConvertDecimalSeparator is
                            // applied, and text fields pass through NormalizeText. Part 6 already
                            // holds the number chosen above.
                            string fm = row[StringTable.cau(28982)].ToString().Replace(',', '.');
							myOdbcCommand.CommandText = StringTable.cau(31551) +
                                NormalizeText(row[StringTable.cau(28940)].ToString()) + StringTable.cau(6201) +
                                ConvertDecimalSeparator(fm) + StringTable.cau(6201) +
                                NormalizeText(row[StringTable.cau(28979)].ToString()) + StringTable.cau(6201) +
                                NormalizeText(row[StringTable.cau(28988)].ToString()) + StringTable.cau(6201) +
                                clientName + StringTable.cau(29247) +
                                s[0].ToString() + StringTable.cau(29247) +
                                s[1].ToString() + StringTable.cau(29247) +
                                s[2].ToString() + StringTable.cau(29247) +
                                s[3].ToString() + StringTable.cau(29247) +
                                s[4].ToString() + StringTable.cau(29247) +
                                s[5].ToString() + StringTable.cau(29247) +
                                s[6].ToString() + StringTable.cau(29247) +
                                s[7].ToString() + StringTable.cau(29247) +
                                s[4].ToString() + s[5].ToString() + s[7].ToString() + StringTable.cau(29247) +
                                DefaultDefect + StringTable.cau(31337) +
                                row[StringTable.cau(29150)] + StringTable.cau(30687);

							myOdbcCommand.ExecuteNonQuery();
                            // Each command text is echoed to the console after it executes.
                            Console.WriteLine(StringTable.cau(31262) + myOdbcCommand.CommandText);

							// Als er een KENMERK verandering is, dan insert met KENMERK
							if (row[StringTable.cau(28987)].ToString().Length + row[StringTable.cau(28964)].ToString().Length + row[StringTable.cau(28961)].ToString().Length > 0)
							{
								// Runs only when at least one of the three fields copied from
								// FindExistingRow, or set in the dialog, is non-empty.
								myOdbcCommand.CommandText = StringTable.cau(29420) +
                                    NormalizeText(row[StringTable.cau(28987)].ToString()) + StringTable.cau(6201) +
                                    NormalizeText(row[StringTable.cau(28964)].ToString()) + StringTable.cau(6201) +
                                    NormalizeText(row[StringTable.cau(28961)].ToString()) + StringTable.cau(6201) +
                                    clientName + StringTable.cau(29247) +
                                    s[0].ToString() + StringTable.cau(29247) +
                                    s[1].ToString() + StringTable.cau(29247) +
                                    s[2].ToString() + StringTable.cau(29247) +
                                    s[3].ToString() + StringTable.cau(29247) +
                                    s[4].ToString() + StringTable.cau(29247) +
                                    s[5].ToString() + StringTable.cau(29247) +
                                    s[6].ToString() + StringTable.cau(29247) +
                                    s[7].ToString() + StringTable.cau(29247) +
                                    s[4].ToString() + s[5].ToString() + s[7].ToString() +
									StringTable.cau(6275);

								myOdbcCommand.ExecuteNonQuery();
                                Console.WriteLine(StringTable.cau(31257) + myOdbcCommand.CommandText);
							}

                            // Adding the number just used to the cached table lets the next row in
                            // this batch with the same key get the following number, for example 3
                            // and then 4. The array order has to match the columns of the
                            // conditions query.
                            DataRowCollection rRows = dConditions.Tables[0].Rows;
                            rRows.Add(new object[] { s[3].ToString(), s[4].ToString(), s[5].ToString(), s[7].ToString(), s[6].ToString() });
						}

						// Commit Changes
						myOdbcTransaction.Commit();
						dConditions.Dispose();
					}
					catch (Exception ex)
					{
						// Rollback undoes every row of the batch. The cursor is reset here because
						// this path returns before the reset at the end.
						myOdbcTransaction.Rollback();
						myConnection.Close();
						MessageBox.Show(ex.Message);

						Cursor.Current = Cursors.Default;
						myConnection.Close();
						return;
					}
				}
				// Sluit databaseConnection
				myConnection.Close();

                // A new sorter replaces the old one. The sorter is detached while AddItemsFromRows
                // refills the list from foundRows, which can be empty, and attached again
                // afterwards.
                columnSorter = new ListViewColumnSorter();
                // Clear Columnsorter
                itemList.ListViewItemSorter = null;
				// Vernieuw de meetkaart
                AddItemsFromRows(foundRows);

				// Set again columnsorter
				itemList.ListViewItemSorter = columnSorter;

			Cursor.Current = Cursors.Default;
		}

        /// <summary>
        /// Runs a query on the caller's open connection using tag parts 0 to 5 and 13, so s needs
        /// at least 14 parts. It fills a DataSet declared in the method, disposes the adapter and
        /// leaves the connection open.
        /// </summary>
        private void LoadCatalogData(OdbcConnection myConnection, string[] s)
        {
            string sQuery = StringTable.cau(31232) + clientName +
                            StringTable.cau(1863) + s[0].ToString() +
                            StringTable.cau(1906) + s[1].ToString() +
                            StringTable.cau(12784) + s[2].ToString() +
                            StringTable.cau(21250) + s[3].ToString() +
                            StringTable.cau(21299) + s[4].ToString() +
                            StringTable.cau(21280) + s[5].ToString() +
                            StringTable.cau(24149) + s[13].ToString() +
                            StringTable.cau(4957);

            OdbcDataAdapter myCommand = CreateAdapter(sQuery, myConnection);
            DataSet myDataSet = new DataSet();
            myCommand.Fill(myDataSet);
            myCommand.Dispose();
        }

        /// <summary>
        /// The title starts as one entry and switches to another only when the whole loop finishes.
        /// Any exception is swallowed, so the final message shows how many rows were processed
        /// before it, under the first title.
        /// </summary>
        private void SyncRecords(object sender, System.EventArgs e)
        {
            string sTitle = StringTable.cau(5821);
            int iAppData = 0;
            OdbcConnection myConnection = null;

            try
            {
				// Reading Items[0] throws when the list is empty. The empty catch below turns that
				// into a message with a count of 0.
				string[] saTag = ContextListView.Items[0].Tag.ToString().Split('|');
				string sQuery = StringTable.cau(32226) + saTag[0] +
					StringTable.cau(1863) + saTag[1] +
					StringTable.cau(1906) + saTag[2] +
					StringTable.cau(4957);

			myConnection = new OdbcConnection ();
			myConnection.ConnectionString = connectionString;
			// A failed open shows the error and returns. The finally block still disposes the
			// connection, and the count message is not shown.
			try
			{
				myConnection.Open();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}

				OdbcDataAdapter myCommand = new OdbcDataAdapter(sQuery, myConnection);
				DataSet myDataSet = new DataSet();
				myCommand.Fill(myDataSet);
				myCommand.Dispose();

				string s = "";
				// For each row, a check query keyed by tag parts 0 to 2 and seven of the row's
				// columns is run. A check result with no rows throws at Rows[0] and ends the loop
				// through the empty catch.
				foreach (DataRow xRow in myDataSet.Tables[0].Rows)
				{
					s = StringTable.cau(32140) + saTag[0] +
						StringTable.cau(21125) + saTag[1] +
						StringTable.cau(21168) + saTag[2] +
						StringTable.cau(21167) + xRow[StringTable.cau(865)].ToString() +
						StringTable.cau(21627) + xRow[StringTable.cau(5202)].ToString() +
						StringTable.cau(21608) + xRow[StringTable.cau(5226)].ToString() +
						StringTable.cau(21529) + xRow[StringTable.cau(5337)].ToString() +
						StringTable.cau(21558) + xRow[StringTable.cau(7126)].ToString() +
						StringTable.cau(21747) + xRow[StringTable.cau(5264)].ToString() +
						StringTable.cau(22144) + xRow[StringTable.cau(5911)].ToString() +
						StringTable.cau(7733);

					myCommand = new OdbcDataAdapter(s, myConnection);
					DataSet Ds = new DataSet();
					myCommand.Fill(Ds);
					// Only when the first cell equals the marker entry does the follow-up command
					// run through ExecuteCommand and the count rise.
					if (Ds.Tables[0].Rows[0][0].ToString() == StringTable.cau(14403))
					{
						s = StringTable.cau(31825) + saTag[0] +
							StringTable.cau(21125) + saTag[1] +
							StringTable.cau(21168) + saTag[2] +
							StringTable.cau(21167) + xRow[StringTable.cau(865)].ToString() +
							StringTable.cau(21627) + xRow[StringTable.cau(5202)].ToString() +
							StringTable.cau(21608) + xRow[StringTable.cau(5226)].ToString() +
							StringTable.cau(21529) + xRow[StringTable.cau(5337)].ToString() +
							StringTable.cau(21558) + xRow[StringTable.cau(7126)].ToString() +
							StringTable.cau(21747) + xRow[StringTable.cau(5264)].ToString() +
							StringTable.cau(22144) + xRow[StringTable.cau(5911)].ToString() +
							StringTable.cau(7733);

						ExecuteCommand(s, myConnection);
						iAppData++;
					}
					myCommand.Dispose();
					Ds.Dispose();
				}
				sTitle = StringTable.cau(13820);
				myDataSet.Dispose();
            }
            catch
            {
            }
            finally
            {
                // Disposing in finally releases the connection on every path, including the early
                // return after a failed open.
                if (myConnection != null)
                {
                    myConnection.Dispose();
                }
            }

            MessageBox.Show(iAppData.ToString() + StringTable.cau(31866), sTitle);
		}

		/// <summary>
		/// Executes one command on the caller's open connection. The command is built from
		/// clientName, the first four parts of sCondition, four columns of cell and the
		/// concatenation of parts 0 to 2, and console lines with timestamps are written before and
		/// after it runs.
		/// </summary>
		private void InsertRecord(DataRowView cell, OdbcConnection myConnection, string sCondition)
		{
			Console.Write(StringTable.cau(4316) + sCondition + StringTable.cau(8722) + DateTime.Now.ToString(StringTable.cau(15142)) + StringTable.cau(14915));

			// sCondition must split into at least four parts.
			string[] saAddVal = sCondition.Split('|');

			string sInsert = StringTable.cau(31274) + clientName + StringTable.cau(6201) +
                saAddVal[0] + StringTable.cau(6201) +
                saAddVal[1] + StringTable.cau(6201) +
                saAddVal[2] + StringTable.cau(6201) +
                saAddVal[3] + StringTable.cau(6201) +
                NormalizeText(cell[StringTable.cau(5141)].ToString().Trim()) + StringTable.cau(6201) +
                cell[StringTable.cau(9884)] + StringTable.cau(6201) +
                cell[StringTable.cau(11623)] + StringTable.cau(6201) +
                saAddVal[0] + saAddVal[1] + saAddVal[2] + StringTable.cau(6201) +
                cell[StringTable.cau(11527)].ToString() +
                StringTable.cau(6275);

			try
			{
				OdbcCommand myCommand = new OdbcCommand(sInsert, myConnection);
				myCommand.ExecuteNonQuery();
				myCommand.Dispose();
			}
			catch (Exception ex)
			{
				// A failed command is only written to the console and not rethrown, so the caller
				// carries on as if it succeeded.
				Console.WriteLine(ex.Message, sInsert);
			}
			Console.WriteLine(StringTable.cau(31418) + DateTime.Now.ToString(StringTable.cau(15142)) + StringTable.cau(14915));
		}

		/// <summary>
		/// Writes only the found rows whose marker column equals one specific entry, all in one
		/// transaction on the caller's connection. On success the connection stays open. On failure
		/// the writes are rolled back, the connection is closed and the error is shown, and no
		/// exception reaches the caller.
		/// </summary>
		private void SaveRowsInTransaction(OdbcConnection myConnection, DataRow[] foundRows, DataSet dConditions)
		{
			OdbcCommand myOdbcCommand = myConnection.CreateCommand();
			OdbcTransaction myOdbcTransaction = myConnection.BeginTransaction();
			myOdbcCommand.Transaction = myOdbcTransaction;

			try
			{
				foreach (DataRow row in foundRows)
				{
					if (row[StringTable.cau(11623)].ToString() == StringTable.cau(31396))
					{
						// The amount's commas become dots before ConvertDecimalSeparator, and a
						// reserved part 3 is stored as empty, as in EditMeasurements.
						string[] s = row[StringTable.cau(9521)].ToString().Split('|');
						string fm = row[StringTable.cau(28982)].ToString().Replace(',', '.');
						fm = ConvertDecimalSeparator(fm);
						if (s[3].ToString() == StringTable.cau(29951))
						{
							s[3] = "";
						}

						if (dConditions != null)
						{
							// Part 6 gets the lowest non-negative number not used by rows with the
							// same part 13. With existing 0, 1 and 3, the loop stops at 2.
							// Unparsable values are ignored. With no matching rows, or a null
							// dConditions, part 6 keeps its tag value.
							bool bFound = true;
							DataView dv = new DataView(dConditions.Tables[0],
								StringTable.cau(31394) + s[13].ToString() + StringTable.cau(4957),
								StringTable.cau(7126), DataViewRowState.CurrentRows);
							if (dv.Count > 0)
							{
								int iNr = 0;
								// Each pass rescans the whole view for iNr, so the loop ends after
								// at most one more pass than there are matching rows.
								while (bFound)
								{
									bFound = false;
									foreach (DataRowView rv in dv)
									{
										int iValue;
										if (int.TryParse(rv[StringTable.cau(7126)].ToString(), out iValue) && iValue == iNr)
										{
											bFound = true;
											break;
										}
									}
									if (bFound)
									{
										iNr++;
									}
								}
								s[6] = iNr.ToString();
							}
							dv.Dispose();
						}

						// This command has no part 2 and ends with part 13. The second command
						// below uses the same part layout without part 13.
						myOdbcCommand.CommandText = StringTable.cau(31401) +
							NormalizeText(row[StringTable.cau(28940)].ToString()) + StringTable.cau(6201) +
							fm + StringTable.cau(6201) +
							NormalizeText(row[StringTable.cau(28979)].ToString()) + StringTable.cau(6201) +
							NormalizeText(row[StringTable.cau(28988)].ToString()) + StringTable.cau(6201) +
							clientName + StringTable.cau(29247) +
							s[0].ToString() + StringTable.cau(29247) +
							s[1].ToString() + StringTable.cau(32252) +
							s[3].ToString() + StringTable.cau(29247) +
							s[4].ToString() + StringTable.cau(29247) +
							s[5].ToString() + StringTable.cau(29247) +
							s[6].ToString() + StringTable.cau(29247) +
							s[7].ToString() + StringTable.cau(29247) +
							s[4].ToString() + s[5].ToString() + s[7].ToString() + StringTable.cau(29247) +
							DefaultDefect + StringTable.cau(30679) +
							s[13].ToString() + StringTable.cau(6275);
						myOdbcCommand.ExecuteNonQuery();

						// The second command runs only when at least one of the three extra fields
						// is non-empty.
						if (row[StringTable.cau(28987)].ToString().Length + row[StringTable.cau(28964)].ToString().Length + row[StringTable.cau(28961)].ToString().Length > 0)
						{
							myOdbcCommand.CommandText = StringTable.cau(29420) +
								NormalizeText(row[StringTable.cau(28987)].ToString()) + StringTable.cau(6201) +
								NormalizeText(row[StringTable.cau(28964)].ToString()) + StringTable.cau(6201) +
								NormalizeText(row[StringTable.cau(28961)].ToString()) + StringTable.cau(6201) +
								clientName + StringTable.cau(29247) +
								s[0].ToString() + StringTable.cau(29247) +
								s[1].ToString() + StringTable.cau(32252) +
								s[3].ToString() + StringTable.cau(29247) +
								s[4].ToString() + StringTable.cau(29247) +
								s[5].ToString() + StringTable.cau(29247) +
								s[6].ToString() + StringTable.cau(29247) +
								s[7].ToString() + StringTable.cau(29247) +
								s[4].ToString() + s[5].ToString() + s[7].ToString() +
								StringTable.cau(6275);
							myOdbcCommand.ExecuteNonQuery();
						}
					}
				}
				myOdbcTransaction.Commit();
			}
			catch (Exception ex)
			{
				myOdbcTransaction.Rollback();
				myConnection.Close();
				MessageBox.Show(ex.Message);
			}
		}
    }
}
