/*
 * Turns selected list rows into SQL text and runs it. Each row's '|' tag is split and combined
 * with the client name. ProcessSelectedItems reads matching rows for each selected item, queues a
 * batch of commands for each row, and hands the whole batch to __ExecuteCommands, which runs it in
 * one transaction. PopulateListView and QueryDataTable fill the detail list from one combined
 * query, and DeleteSelectedItems sends its batch through QueryCommands instead. The methods share
 * connectionString and clientName. ClearImage.Tag holds the existing-keys array and also gates
 * PopulateListView and DeleteTempFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using conditie.usercontrols;
using ComponentOwl.BetterListView;

namespace conditie
{
	public partial class conditie:Form
	{
		/// <summary>
		/// For each selected itemList row, reads the matching data rows and queues four commands
		/// per row that qualifies. Nothing is written until every selected item has been read.
		/// </summary>
		private void ProcessSelectedItems()
		{
			// This connection serves only the reads. If it fails to open, the error is shown and
			// the method returns before any command is queued.
			OdbcConnection odbcConnection = new OdbcConnection();
			odbcConnection.ConnectionString = this.connectionString;
			try
			{
				odbcConnection.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			// The commands are collected here and run together at the end, so that all the writes
			// share one transaction in __ExecuteCommands.
			List<OdbcCommand> list = new List<OdbcCommand>();
			foreach (ListViewItem listViewItem in this.itemList.SelectedItems)
			{
				// The tag must split into at least eight fields. Fields 0 to 7 are all used, and
				// field 7 is placed before field 6 in every statement built below.
				string[] array = SqlText(listViewItem.Tag).Split(new char[]
				{
					'|'
				});
				string text3 = string.Concat(new string[]
				{
					StringTable.cau(102),
					SqlText(this.clientName),
					StringTable.cau(1863),
					array[0],
					StringTable.cau(1906),
					array[1],
					StringTable.cau(12784),
					array[2],
					StringTable.cau(21250),
					array[3],
					StringTable.cau(21299),
					array[4],
					StringTable.cau(21280),
					array[5],
					StringTable.cau(21440),
					array[7],
					StringTable.cau(21457),
					array[6],
					StringTable.cau(4957)
				});
				// If this is null, the whole method returns, so commands already queued for
				// earlier items are never executed.
				OdbcDataAdapter odbcDataAdapter = this.CreateAdapter(text3, odbcConnection);
				if (odbcDataAdapter == null)
				{
					return;
				}
				DataSet dataSet = new DataSet();
				dataSet.CaseSensitive = true;
				odbcDataAdapter.Fill(dataSet);
				Console.WriteLine(StringTable.cau(39454) + DateTime.Now.ToString(StringTable.cau(15142)));
				Cursor.Current = Cursors.WaitCursor;
				// Read with an "as" cast, so any Tag that is not a string[] gives null here.
				string[] existingKeys = this.ClearImage.Tag as string[];
				foreach (DataRow dataRow in dataSet.Tables[0].Rows)
				{
					// Builds a row key from fourteen trimmed columns joined by one separator
					// string. The key is compared with existingKeys only in the multi-row branch.
					string text = string.Concat(new string[]
					{
						dataRow[StringTable.cau(6968)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(6945)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5202)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5524)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5226)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5337)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5264)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(7126)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(865)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5911)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(6051)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(6101)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(6122)].ToString().Trim(),
						StringTable.cau(12935),
						dataRow[StringTable.cau(5752)].ToString().Trim()
					});
					bool flag = false;
					// With more than one row, only rows whose key is found in existingKeys get
					// commands. With exactly one row, that row gets commands without any key
					// check. With no rows, this loop does nothing.
					if (dataSet.Tables[0].Rows.Count > 1)
					{
						for (int i = 0; i < existingKeys.Length; i++)
						{
							if (existingKeys[i] == text)
							{
								flag = true;
								break;
							}
						}
						if (flag)
						{
							// The first of four commands per matched row carries five row values.
							// The other three only add the value of one column to the shared item
							// filter.
							string text4 = string.Concat(new string[]
							{
								StringTable.cau(39430),
								SqlText(this.clientName),
								StringTable.cau(1863),
								array[0],
								StringTable.cau(1906),
								array[1],
								StringTable.cau(12784),
								array[2],
								StringTable.cau(21250),
								array[3],
								StringTable.cau(21299),
								array[4],
								StringTable.cau(21280),
								array[5],
								StringTable.cau(21440),
								array[7],
								StringTable.cau(21457),
								array[6],
								StringTable.cau(37786),
								SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
								StringTable.cau(39459),
								SqlText(dataRow[StringTable.cau(6051)].ToString().Trim()),
								StringTable.cau(39646),
								SqlText(dataRow[StringTable.cau(6101)].ToString().Trim()),
								StringTable.cau(39629),
								SqlText(dataRow[StringTable.cau(6122)].ToString().Trim()),
								StringTable.cau(39672),
								SqlText(dataRow[StringTable.cau(5752)].ToString().Trim()),
								StringTable.cau(4957)
							});
							// The replacements run left to right, and each one works on the output
							// of the one before it. Changing their order can change the final
							// text.
							text4 = text4.Replace(StringTable.cau(39575), StringTable.cau(39577)).Replace(StringTable.cau(39606), StringTable.cau(39608)).Replace(StringTable.cau(39593), StringTable.cau(40283)).Replace(StringTable.cau(40264), StringTable.cau(40314));
							list.Add(new OdbcCommand(text4));
							string text5 = string.Concat(new string[]
							{
								StringTable.cau(40299),
								SqlText(this.clientName),
								StringTable.cau(1863),
								array[0],
								StringTable.cau(1906),
								array[1],
								StringTable.cau(12784),
								array[2],
								StringTable.cau(21250),
								array[3],
								StringTable.cau(21299),
								array[4],
								StringTable.cau(21280),
								array[5],
								StringTable.cau(21440),
								array[7],
								StringTable.cau(21457),
								array[6],
								StringTable.cau(37786),
								SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
								StringTable.cau(4957)
							});
							list.Add(new OdbcCommand(text5));
							string text6 = string.Concat(new string[]
							{
								StringTable.cau(40244),
								SqlText(this.clientName),
								StringTable.cau(1863),
								array[0],
								StringTable.cau(1906),
								array[1],
								StringTable.cau(12784),
								array[2],
								StringTable.cau(21250),
								array[3],
								StringTable.cau(21299),
								array[4],
								StringTable.cau(21280),
								array[5],
								StringTable.cau(21440),
								array[7],
								StringTable.cau(21457),
								array[6],
								StringTable.cau(37786),
								SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
								StringTable.cau(4957)
							});
							list.Add(new OdbcCommand(text6));
							string text7 = string.Concat(new string[]
							{
								StringTable.cau(40401),
								SqlText(this.clientName),
								StringTable.cau(1863),
								array[0],
								StringTable.cau(1906),
								array[1],
								StringTable.cau(12784),
								array[2],
								StringTable.cau(21250),
								array[3],
								StringTable.cau(21299),
								array[4],
								StringTable.cau(21280),
								array[5],
								StringTable.cau(21440),
								array[7],
								StringTable.cau(21457),
								array[6],
								StringTable.cau(37786),
								SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
								StringTable.cau(4957)
							});
							list.Add(new OdbcCommand(text7));
						}
					}
					else
					{
						// Same four-command batch as the matched branch, except that this first
						// statement goes through four extra replacements after the shared four.
						string text8 = string.Concat(new string[]
						{
							StringTable.cau(40442),
							SqlText(this.clientName),
							StringTable.cau(1863),
							array[0],
							StringTable.cau(1906),
							array[1],
							StringTable.cau(12784),
							array[2],
							StringTable.cau(21250),
							array[3],
							StringTable.cau(21299),
							array[4],
							StringTable.cau(21280),
							array[5],
							StringTable.cau(21440),
							array[7],
							StringTable.cau(21457),
							array[6],
							StringTable.cau(37786),
							SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
							StringTable.cau(39459),
							SqlText(dataRow[StringTable.cau(6051)].ToString().Trim()),
							StringTable.cau(39646),
							SqlText(dataRow[StringTable.cau(6101)].ToString().Trim()),
							StringTable.cau(39629),
							SqlText(dataRow[StringTable.cau(6122)].ToString().Trim()),
							StringTable.cau(39672),
							SqlText(dataRow[StringTable.cau(5752)].ToString().Trim()),
							StringTable.cau(4957)
						});
						text8 = text8.Replace(StringTable.cau(39575), StringTable.cau(39577)).Replace(StringTable.cau(39606), StringTable.cau(39608)).Replace(StringTable.cau(39593), StringTable.cau(40283)).Replace(StringTable.cau(40264), StringTable.cau(40314)).Replace(StringTable.cau(40015), StringTable.cau(40048)).Replace(StringTable.cau(40032), StringTable.cau(39957)).Replace(StringTable.cau(39941), StringTable.cau(39990)).Replace(StringTable.cau(39974), StringTable.cau(39979));
						list.Add(new OdbcCommand(text8));
						string text9 = string.Concat(new string[]
						{
							StringTable.cau(40299),
							SqlText(this.clientName),
							StringTable.cau(1863),
							array[0],
							StringTable.cau(1906),
							array[1],
							StringTable.cau(12784),
							array[2],
							StringTable.cau(21250),
							array[3],
							StringTable.cau(21299),
							array[4],
							StringTable.cau(21280),
							array[5],
							StringTable.cau(21440),
							array[7],
							StringTable.cau(21457),
							array[6],
							StringTable.cau(37786),
							SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
							StringTable.cau(4957)
						});
						list.Add(new OdbcCommand(text9));
						string text10 = string.Concat(new string[]
						{
							StringTable.cau(40244),
							SqlText(this.clientName),
							StringTable.cau(1863),
							array[0],
							StringTable.cau(1906),
							array[1],
							StringTable.cau(12784),
							array[2],
							StringTable.cau(21250),
							array[3],
							StringTable.cau(21299),
							array[4],
							StringTable.cau(21280),
							array[5],
							StringTable.cau(21440),
							array[7],
							StringTable.cau(21457),
							array[6],
							StringTable.cau(37786),
							SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
							StringTable.cau(4957)
						});
						list.Add(new OdbcCommand(text10));
						string text11 = string.Concat(new string[]
						{
							StringTable.cau(40401),
							SqlText(this.clientName),
							StringTable.cau(1863),
							array[0],
							StringTable.cau(1906),
							array[1],
							StringTable.cau(12784),
							array[2],
							StringTable.cau(21250),
							array[3],
							StringTable.cau(21299),
							array[4],
							StringTable.cau(21280),
							array[5],
							StringTable.cau(21440),
							array[7],
							StringTable.cau(21457),
							array[6],
							StringTable.cau(37786),
							SqlText(dataRow[StringTable.cau(5911)].ToString().Trim()),
							StringTable.cau(4957)
						});
						list.Add(new OdbcCommand(text11));
					}
					// Runs once per data row, so the item leaves the list even when no row in the
					// multi-row branch matched. It stays only when the query returned no rows.
					listViewItem.Remove();
				}
			}
			// Closed before execution, because __ExecuteCommands opens its own connection.
			odbcConnection.Close();
			if (list.Count > 0)
			{
				this.__ExecuteCommands(list);
			}
		}

		/// <summary>
		/// Runs the commands in list order on a new connection inside one transaction. The first
		/// command that throws rolls back everything run before it, closes the connection, shows
		/// the error and returns. Commit happens only after all commands succeed. Failures in Open
		/// or BeginTransaction are not caught here.
		/// </summary>
		public void __ExecuteCommands(List<OdbcCommand> odcs)
		{
			OdbcConnection odbcConnection = new OdbcConnection(this.connectionString);
			odbcConnection.Open();
			OdbcTransaction odbcTransaction = odbcConnection.BeginTransaction();
			for (int i = 0; i < odcs.Count; i++)
			{
				OdbcCommand odbcCommand = odcs[i];
				// Each command is created without a connection, so it is bound to this connection
				// and transaction before it runs.
				odbcCommand.Connection = odbcConnection;
				odbcCommand.Transaction = odbcTransaction;
				try
				{
					Console.WriteLine(odbcCommand.CommandText);
					odbcCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					odbcTransaction.Rollback();
					odbcConnection.Close();
					MessageBox.Show(ex.Message);
					return;
				}
			}
			odbcTransaction.Commit();
			odbcConnection.Close();
		}

		/// <summary>
		/// Deletes a fixed-name file in the temp folder, but only while ClearImage.Tag is null.
		/// </summary>
		private void DeleteTempFile(object sender, EventArgs e)
		{
			object obj = this.ClearImage.Tag;
			if (obj == null)
			{
				if (File.Exists(Path.GetTempPath() + StringTable.cau(40155)))
				{
					File.Delete(Path.GetTempPath() + StringTable.cau(40155));
				}
			}
		}

		public void _Muteerbaar()
		{
			// The chained assignment gives every listed menu item and separator the same value,
			// Project.bMuteer, so all of them show or hide together.
			this.bulkbewerkingenCtms.Visible = (this.itemContextMenu.Visible = (this.afdrukkenMenu.Visible = (this.contextSeparator.Visible = (this.reportMenuItem.Visible = (this.firstSeparator2.Visible = (this.fourthSeparator.Visible = (this.firstSeparator2.Visible = (this.gebrekmutatie.Visible = (this.rapportageStructuurelement.Visible = (this.editMenuItem.Visible = (this.mobilisatieMenuItem.Visible = (this.secondSeparator2.Visible = (this.gridContextMenu.Visible = (this.bulkAfdrukkenMenuItem2.Visible = (this.bulkWijzigenMenuItem.Visible = (this.bulkVerwijderenMenuItem.Visible = (this.bulkKopierenMenuItem.Visible = (this.kopierenBulkMenuItem.Visible = (this.plakkenBulkMenuItem.Visible = (this.wisGeheugenBulkMenuItem.Visible = (this.structuurelementToevoegenBulkmenu.Visible = (this.importMenuItem.Visible = (this.structuurelementRestCopieerMenuItem.Visible = this.Project.bMuteer)))))))))))))))))))))));
			// Both context menus are also enabled or disabled by the same flag.
			this.editContextMenu.Enabled = (this.gridContextMenu.Enabled = this.Project.bMuteer);
		}

		/// <summary>
		/// Does nothing while ClearImage.Tag is set. Otherwise it builds one query from all items
		/// and adds one detail row per result row.
		/// </summary>
		private void PopulateListView(List<string> items)
		{
			if (this.ClearImage.Tag != null)
			{
				return;
			}
			string text2 = StringTable.cau(40182) + this.clientName + StringTable.cau(10240);
			for (int num = 0; num < items.Count; num++)
			{
				string[] array = items[num].Split(new char[]
				{
					'|'
				});
				// Only fields 1, 2 and 3 of each item's '|' split are used, so every item needs at
				// least four fields. Field 0 is ignored.
				text2 = text2 + StringTable.cau(40082) + array[1] + StringTable.cau(40070) + array[2] + StringTable.cau(3913) + array[3] + StringTable.cau(40119);
			}
			// Cuts the last three characters of the text the loop appended. With an empty items
			// list, the cut falls on the prefix instead.
			text2 = text2.Substring(0, text2.Length - 3);
			// BeginUpdate holds off redraws until EndUpdate, after all rows are added.
			this.DetailListView.BeginUpdate();
			DataTable dataTable = this.QueryDataTable(text2);
			foreach (DataRow dataRow in dataTable.Rows)
			{
				string text4 = dataRow[StringTable.cau(4339)].ToString().Trim();
				char[] separator = new char[]
				{
					' '
				};
				// Only the first space-separated word of this column goes into the tag.
				string[] array8 = text4.Split(separator);
				// The item text is one column. Subitem 1 joins two columns with the separator, and
				// subitem 2 is left empty but gets a marker tag.
				ListViewItem listViewItem = this.DetailListView.Items.Add(dataRow[StringTable.cau(5547)].ToString().Trim());
				listViewItem.SubItems.Add(dataRow[StringTable.cau(6968)].ToString().Trim() + StringTable.cau(12935) + dataRow[StringTable.cau(6945)].ToString().Trim());
				listViewItem.SubItems.Add("");
				listViewItem.SubItems[2].Tag = StringTable.cau(15210);
				// The tag holds the first word and three more columns, joined by the separator and
				// ending with a fixed tail.
				listViewItem.Tag = string.Concat(new string[]
				{
					array8[0],
					StringTable.cau(12935),
					dataRow[StringTable.cau(4874)].ToString().Trim(),
					StringTable.cau(12935),
					dataRow[StringTable.cau(6181)].ToString().Trim(),
					StringTable.cau(12935),
					dataRow[StringTable.cau(9209)].ToString().Trim(),
					StringTable.cau(40126)
				});
			}
			this.DetailListView.EndUpdate();
		}

		/// <summary>
		/// Opens a new connection for each call, fills a table, disposes the adapter and closes the
		/// connection before returning the table.
		/// </summary>
		private DataTable QueryDataTable(string query)
		{
			OdbcConnection odbcConnection = new OdbcConnection();
			odbcConnection.ConnectionString = this.connectionString;
			odbcConnection.Open();
			OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);
			DataTable dataTable = new DataTable();
			odbcDataAdapter.Fill(dataTable);
			odbcDataAdapter.Dispose();
			odbcConnection.Close();
			return dataTable;
		}

		/// <summary>
		/// Switches between the two views. Afterwards exactly one of classicGrid and MainSplit is
		/// visible.
		/// </summary>
		private void ToggleDetailPanel(object sender, EventArgs e)
		{
			bool visible = this.classicGrid.Visible;
			if (!visible)
			{
				this.MainSplit.Visible = false;
				this.classicGrid.Visible = true;
				return;
			}
			else
			{
				this.classicGrid.Visible = false;
			}
			this.MainSplit.Visible = true;
		}

		private void ClearView()
		{
		}

		/// <summary>
		/// Passes the user, customer and version labels, the connection, the filter name,
		/// QueryCommands and the given list to a modal dialog, which is disposed once it closes.
		/// </summary>
		private void OpenEditDialog(ComponentOwl.BetterListView.BetterListView listView)
		{
			klassiek_wijzig klassiek_wijzig = new klassiek_wijzig();
			klassiek_wijzig.sUser = this.userLabel.Text;
			klassiek_wijzig.sKlant = this.customerLabel.Text;
			klassiek_wijzig.sVersion = this.statusLabel3.Text;
			klassiek_wijzig.sConnection = this.connectionString;
			klassiek_wijzig.sVrijveld = this.cFilters.objreg1_naam;
			klassiek_wijzig.Commands = this.QueryCommands;
			klassiek_wijzig.blvKlassiek = listView;
			klassiek_wijzig.ShowDialog();
			klassiek_wijzig.Dispose();
		}

		/// <summary>
		/// Queues four statements per selected item and runs them through QueryCommands. The tag
		/// must split into at least nine fields, indices 0 to 8.
		/// </summary>
		private void DeleteSelectedItems(ComponentOwl.BetterListView.BetterListView listView)
		{
			List<OdbcCommand> list = new List<OdbcCommand>();
			using (IEnumerator<BetterListViewItem> enumerator = listView.SelectedItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BetterListViewItem current = enumerator.Current;
					string[] array = SqlText(current.Tag).Split(new char[]
					{
						'|'
					});
					string[] array2 = array;
					string text = StringTable.cau(40122) + SqlText(this.clientName) + StringTable.cau(40792) + array2[0] + StringTable.cau(40070) + array2[1] + StringTable.cau(40777) + array2[2] + StringTable.cau(40806) + array2[3] + StringTable.cau(40727) + array2[4] + StringTable.cau(40708) + array2[5] + StringTable.cau(40757) + array2[6] + StringTable.cau(40738) + array2[7] + StringTable.cau(40915) + array2[8] + StringTable.cau(4957);
					list.Add(new OdbcCommand(text));
					// Each Replace works on the text from the step before, so the second and third
					// replacements look for text that the previous replacement put there.
					text = text.Replace(StringTable.cau(40896), StringTable.cau(40907));
					list.Add(new OdbcCommand(text));
					text = text.Replace(StringTable.cau(40907), StringTable.cau(40946));
					list.Add(new OdbcCommand(text));
					text = text.Replace(StringTable.cau(40946), StringTable.cau(40957));
					list.Add(new OdbcCommand(text));
				}
			}
			if (list.Count > 0)
			{
				this.QueryCommands._ExecuteCommands(list);
			}
			// Rows are removed from the view after the execution call. No result from that call is
			// checked here.
			listView.BeginUpdate();
			using (IEnumerator<BetterListViewItem> enumerator2 = listView.SelectedItems.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					BetterListViewItem current2 = enumerator2.Current;
					current2.Remove();
				}
			}
			listView.EndUpdate();
		}
	}
}
