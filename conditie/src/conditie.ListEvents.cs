/*
 * Handles the main form's list events. A plain click on a column header sorts the list. Alt plus a
 * click opens a value-filter popup, and the table it returns decides which rows are removed. Other
 * handlers run a free-text search, respond to keyboard shortcuts, set a marker string in
 * objectList.Tag, show or hide menus for a user level, keep a location window in step with the
 * focused row, react to tab changes and apply edited column formatting. The shared state is the
 * two column sorters, objectList.Tag, LayoutDataSet, columnWidths and the floater and location
 * windows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.IO;

namespace conditie
{
	public partial class conditie : Form
	{
		/// <summary>
		/// With Alt held, the click filters itemList rows instead of sorting them. Without Alt, the
		/// method falls through to the sort logic below.
		/// </summary>
		private void HandleFilterColumnClick(object sender, ColumnClickEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
			{
				ColumnFilter.filter_excel2 filter = new ColumnFilter.filter_excel2();
				filter.lvwOrgineel = itemList;
				filter.iColumn = e.Column;
				filter.iX = Cursor.Position.X;
				filter.iY = Cursor.Position.Y;
				// The popup is treated as 254 px wide. Its left edge is pulled back so the popup
				// ends at the form's right edge. Example: Left=100 and Width=800 put the right
				// edge at 900. A cursor at X=800 gives 800+254=1054 > 900, so iX becomes 646.
				if (filter.iX + 254 > Width + Left)
				{
					filter.iX = Width + Left - 254;
				}
				filter.ShowDialog();
				// A cancelled popup leaves the list unchanged. The dialog is still disposed before
				// returning.
				if (!filter.bOk)
				{
					filter.Dispose();
					return;
				}
				// DataView.Find only works on the view's sort key, so the view is sorted on the
				// column that holds the filter values. Find returns a row index, or -1 when no row
				// has that key.
				DataView view = new DataView(filter.dt, "", StringTable.cau(5141), DataViewRowState.CurrentRows);
				filter.Dispose();
				string text;
				int index;
				foreach (ListViewItem item in itemList.Items)
				{
					// The clicked column's cell text is the lookup key. Each row is checked
					// against the filter table once.
					text = item.SubItems[e.Column].Text;
					index = view.Find(text);
					// A cell value missing from the filter table is only logged, and its row stays
					// in the list.
					if (index > -1)
					{
						// A row is removed only when its matching filter entry carries the given
						// flag value. All other matches are logged and kept.
						if (view[index][StringTable.cau(20841)].ToString() == StringTable.cau(14403))
						{
							Console.WriteLine(StringTable.cau(20757) + text);
							item.Remove();
						}
						else
						{
							Console.WriteLine(StringTable.cau(20763) + text);
						}
					}
					else
					{
						Console.WriteLine(StringTable.cau(20749) + text);
					}
				}
				return;
			}
			// Clicking the current sort column again reverses the order. Clicking a new column
			// starts it ascending. sortDescription stores the column index followed by a suffix
			// for the direction.
			if (e.Column == columnSorter.SortColumn)
			{
				if (columnSorter.Order == SortOrder.Ascending)
				{
					columnSorter.Order = SortOrder.Descending;
					sortDescription = e.Column.ToString() + StringTable.cau(20785);
				}
				else
				{
					columnSorter.Order = SortOrder.Ascending;
					sortDescription = e.Column.ToString() + StringTable.cau(20796);
				}
			}
			else
			{
				columnSorter.SortColumn = e.Column;
				columnSorter.Order = SortOrder.Ascending;
				sortDescription = e.Column.ToString() + StringTable.cau(20796);
			}
			// itemList.Sort() re-sorts using the list's current item sorter, after SortColumn and
			// Order have been updated.
			itemList.Sort();
		}

		/// <summary>
		/// Does the same as HandleFilterColumnClick, but for objectList and with ResultSorter. No
		/// sort description is recorded here.
		/// </summary>
		private void HandleMainColumnClick(object sender, ColumnClickEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
			{
				ColumnFilter.filter_excel2 filter = new ColumnFilter.filter_excel2();
				filter.lvwOrgineel = objectList;
				filter.iColumn = e.Column;
				filter.iX = Cursor.Position.X;
				filter.iY = Cursor.Position.Y;
				if (filter.iX + 254 > Width + Left)
				{
					filter.iX = Width + Left - 254;
				}
				filter.ShowDialog();
				if (!filter.bOk)
				{
					filter.Dispose();
					return;
				}
				DataView view = new DataView(filter.dt, "", StringTable.cau(5141), DataViewRowState.CurrentRows);
				filter.Dispose();
				string text;
				int index;
				foreach (ListViewItem item in objectList.Items)
				{
					text = item.SubItems[e.Column].Text;
					index = view.Find(text);
					if (index > -1)
					{
						if (view[index][StringTable.cau(20841)].ToString() == StringTable.cau(14403))
						{
							Console.WriteLine(StringTable.cau(20757) + text);
							item.Remove();
						}
						else
						{
							Console.WriteLine(StringTable.cau(20763) + text);
						}
					}
					else
					{
						Console.WriteLine(StringTable.cau(20749) + text);
					}
				}
				return;
			}
			// A different column resets the order to ascending. The same column toggles between
			// ascending and descending.
			if (e.Column != ResultSorter.SortColumn)
			{
				ResultSorter.SortColumn = e.Column;
				ResultSorter.Order = SortOrder.Ascending;
			}
			else
			{
				if (ResultSorter.Order == SortOrder.Ascending)
				{
					ResultSorter.Order = SortOrder.Descending;
				}
				else
				{
					ResultSorter.Order = SortOrder.Ascending;
				}
			}
			objectList.Sort();
		}

		/// <summary>
		/// frmFloater must already refer to an instance, because Visible is read before any new one
		/// is made. If the floater is showing, nothing happens. If it is not, a fresh window
		/// replaces the old reference instead of reusing it.
		/// </summary>
		private void ToggleFloater(object sender, EventArgs e)
		{
			bool visible = frmFloater.Visible;
			if (visible)
			{
				return;
			}
			frmFloater = new objecten.Floater();
			frmFloater.Show();
			// The picture is updated after Show, so it goes into the window that is now on screen.
			UpdateFloaterPicture();
		}

		/// <summary>
		/// The extended-filter dialog starts from the current dataset, the current filter
		/// expression and the filter captions.
		/// </summary>
		private void EditExtendedFilter(object sender, EventArgs e)
		{
			objecten.filter_extended filter = new objecten.filter_extended();
			filter.dsBronbestand = dataSet;
			filter.sExtendedFilter = sExtendedFilter;
			filter.cFilters = cFilters;
			filter.ShowDialog();
			// Without a save, the stored expression, the checkbox Tag and the checkbox state stay
			// as they were.
			if (!filter.bSave)
			{
				return;
			}
			sExtendedFilter = filter.sExtendedFilter;
			// The checkbox Tag receives the command text built by the dialog, and sExtendedFilter
			// receives the editable expression. The command is stored before the box is checked.
			extendedFilterCheck.Tag = filter.sCommand;
			filter.Dispose();
			extendedFilterCheck.Checked = true;
		}

		private void OnEnterKeyPressed(object sender, KeyEventArgs e)
		{
			// Enter starts the same search as the search action, passing null for sender and
			// arguments.
			if (e.KeyCode == Keys.Return)
			{
				ApplySearch(null, null);
			}
		}

		private void OpenReport(object sender, EventArgs e)
		{
			// The program path is formed by appending text directly to the folder of the running
			// executable, with no Path.Combine.
			string folder = Path.GetDirectoryName(Application.ExecutablePath);
			string program = folder + StringTable.cau(15102);
			// The five parts are joined into one argument string: server, separator, user,
			// separator, client.
			string[] arguments = new string[5];
			arguments[0] = sPar_Server;
			arguments[1] = StringTable.cau(7137);
			arguments[2] = sPar_User;
			arguments[3] = StringTable.cau(7137);
			arguments[4] = sPar_Klant;
			System.Diagnostics.Process.Start(program, string.Concat(arguments));
		}

		/// <summary>
		/// Replaces the contents of objectList with the result of a free-text search over six
		/// columns.
		/// </summary>
		private void SearchItems(object sender, EventArgs e)
		{
			objecten.SearchForm search = new objecten.SearchForm();
			DialogResult result = search.ShowDialog();
			// A dismissed or unsaved search leaves the current list untouched.
			if (!search.bSave)
			{
				return;
			}
			objectList.Items.Clear();
			// The sorter is detached before loading, so items are not re-sorted as each one is
			// inserted.
			objectList.ListViewItemSorter = null;
			string query;
			string[] parts = new string[5];
			parts[0] = StringTable.cau(10399);
			parts[1] = clientName;
			parts[2] = StringTable.cau(4957);
			parts[3] = clientCode;
			parts[4] = StringTable.cau(8705);
			query = string.Concat(parts);
			// The search text is lowercased and every single quote is doubled, so "o'brien"
			// becomes "o''brien" inside the quoted literals. The same text is inserted after each
			// of the six fragments.
			search.sZoekstring = search.sZoekstring.ToLower().Replace("'", "''");
			query = query + StringTable.cau(20795) + search.sZoekstring + StringTable.cau(4957);
			query = query + StringTable.cau(20957) + search.sZoekstring + StringTable.cau(4957);
			query = query + StringTable.cau(20979) + search.sZoekstring + StringTable.cau(4957);
			query = query + StringTable.cau(20882) + search.sZoekstring + StringTable.cau(4957);
			query = query + StringTable.cau(20872) + search.sZoekstring + StringTable.cau(4957);
			query = query + StringTable.cau(20910) + search.sZoekstring + StringTable.cau(6275);
			search.Dispose();
			// BeginUpdate and EndUpdate surround the reload, so the list repaints once at the end.
			objectList.BeginUpdate();
			ClearLabels();
			LoadResults(query, null);
			// The detail tab and the extra tab stay disabled until an item is chosen from the new
			// results.
			detailTab.Enabled = (ExtraTabPage.Enabled = false);
			// A new ListViewColumnSorter drops the previous sort column and order.
			ResultSorter = new ListViewColumnSorter();
			objectList.ListViewItemSorter = ResultSorter;
			objectList.EndUpdate();
		}

		private void HandleSelectAllKey(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
			{
				// The marker is in objectList.Tag only while every item is being selected.
				// Afterwards it returns to the empty string, which ClearListTag and
				// ClearTagAndRefresh also restore.
				objectList.Tag = StringTable.cau(9130);
				for (int i = 0; i < objectList.Items.Count; i = i + 1)
				{
					objectList.Items[i].Selected = true;
				}
				objectList.Tag = "";
			}
			if (e.KeyCode == Keys.Escape)
			{
				// Escape asks for confirmation and only sets cancelRequested. Stopping the work
				// depends on code that reads that flag.
				if (MessageBox.Show(StringTable.cau(20549), StringTable.cau(13820), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					cancelRequested = true;
				}
			}
		}

		private void SetMouseTagHint(object sender, MouseEventArgs e)
		{
			// The mouse-down marker stays in Tag until ClearListTag or ClearTagAndRefresh resets
			// it.
			objectList.Tag = StringTable.cau(8784);
		}

		private void ClearListTag(object sender, EventArgs e)
		{
			objectList.Tag = "";
		}

		private void ClearTagAndRefresh(object sender, MouseEventArgs e)
		{
			objectList.Tag = "";
			// OnResultItemSelected is called after Tag is cleared, so it does not see the
			// mouse-down marker.
			OnResultItemSelected(null, null);
		}

		/// <summary>
		/// Sets menu visibility for a user level. Every path returns true.
		/// </summary>
		private bool ApplyMenuVisibility(string level)
		{
			bool result = true;
			// One specific level hides the edit, bulk, print and report menus, removes both
			// context menus, detaches the double-click handlers and disables grid editing. That
			// branch returns immediately.
			if (level == StringTable.cau(15210))
			{
				openMenuItem.Visible = (containerAfdrukkenMenuItem.Visible = (rapportageStructuurelement.Visible = (gebrekmutatie.Visible = false)));
				fourthSeparator.Visible = (firstSeparator2.Visible = false);
				contextSeparator.Visible = (filterMenuItem2.Visible = false);
				bulkAfdrukkenMenuItem2.Visible = (bulkWijzigenMenuItem.Visible = (bulkVerwijderenMenuItem.Visible = (bulkKopierenMenuItem.Visible = false)));
				firstSeparator.Visible = (secondSeparator.Visible = false);
				structuurelementToevoegenBulkmenu.Visible = (secondSeparator.Visible = false);
				ArticleListView.ContextMenuStrip = null;
				DetailList.ContextMenuStrip = null;
				afdrukkenMenu.Visible = false;
				metingAfdrukkenMenuItem.Enabled = (filterMenuItem2.Enabled = (containerAfdrukkenMenuItem.Enabled = false));
				reportMenuItem.Visible = (reportMenuItem.Enabled = false);
				mobilisatieMenuItem.Visible = false;
				leegmakenMenuItem.Visible = false;
				// Removing a delegate with -= is harmless if it was never attached, so repeating
				// this branch does not throw.
				itemList.MouseDoubleClick -= new MouseEventHandler(HandleMouseClick);
				DetailList.DoubleClick -= new EventHandler(OnProcessClick);
				wisGeheugenBulkMenuItem.Visible = false;
				importMenuItem.Visible = false;
				bulkbewerkingenCtms.Visible = false;
				classicGrid.DisableEdit();
				return true;
			}
			// ResultView is filled only for one role in RefreshDatabase. When it is null, the
			// menus stay as they are.
			if (ResultView == null)
			{
				return true;
			}
			// ResultView is sorted on t700 in RefreshDatabase, so Find looks up t700 key values
			// here.
			int index = ResultView.Find(StringTable.cau(4762));
			if (index > -1)
			{
				// The flag column of the matched row chooses between enabling the open, print and
				// bulk items and hiding them. The hidden case also disables grid editing.
				if (ResultView[index][StringTable.cau(20588)].ToString() == StringTable.cau(15492))
				{
					openMenuItem.Visible = (containerAfdrukkenMenuItem.Visible = (rapportageStructuurelement.Visible = (gebrekmutatie.Visible = true)));
					bulkAfdrukkenMenuItem2.Visible = (bulkWijzigenMenuItem.Visible = (bulkVerwijderenMenuItem.Visible = (bulkKopierenMenuItem.Visible = true)));
					firstSeparator.Visible = (secondSeparator.Visible = (firstSeparator2.Visible = (fourthSeparator.Visible = false)));
					ArticleListView.ContextMenuStrip = gridContextMenu;
					structuurelementToevoegenBulkmenu.Visible = (secondSeparator.Visible = true);
				}
				else
				{
					openMenuItem.Visible = (containerAfdrukkenMenuItem.Visible = (rapportageStructuurelement.Visible = (gebrekmutatie.Visible = false)));
					bulkAfdrukkenMenuItem2.Visible = (bulkWijzigenMenuItem.Visible = (bulkVerwijderenMenuItem.Visible = (bulkKopierenMenuItem.Visible = false)));
					firstSeparator.Visible = (secondSeparator.Visible = (firstSeparator2.Visible = (fourthSeparator.Visible = false)));
					ArticleListView.ContextMenuStrip = gridContextMenu;
					structuurelementToevoegenBulkmenu.Visible = (secondSeparator.Visible = false);
					afdrukkenMenu.Visible = (reportMenuItem.Visible = (fourthSeparator.Visible = false));
					metingAfdrukkenMenuItem.Enabled = (filterMenuItem2.Enabled = (containerAfdrukkenMenuItem.Enabled = (reportMenuItem.Enabled = (kijkMetingenMenuItem.Enabled = false))));
					classicGrid.DisableEdit();
				}
			}
			// This second key is checked after the first one. It therefore decides the final
			// visibility of the bulk items it shares with the first block, together with the
			// import and copy/paste items.
			index = ResultView.Find(StringTable.cau(4937));
			if (index > -1)
			{
				if (ResultView[index][StringTable.cau(20588)].ToString() == StringTable.cau(15492))
				{
					bulkAfdrukkenMenuItem2.Visible = (bulkWijzigenMenuItem.Visible = (bulkVerwijderenMenuItem.Visible = (bulkKopierenMenuItem.Visible = true)));
					firstSeparator.Visible = (secondSeparator.Visible = (firstSeparator2.Visible = (fourthSeparator.Visible = false)));
					structuurelementToevoegenBulkmenu.Visible = (secondSeparator.Visible = true);
					importMenuItem.Visible = (plakkenBulkMenuItem.Visible = (kopierenBulkMenuItem.Visible = true));
					bulkAfdrukkenMenuItem2.Enabled = (bulkWijzigenMenuItem.Enabled = (bulkVerwijderenMenuItem.Enabled = true));
				}
				else
				{
					bulkAfdrukkenMenuItem2.Visible = (bulkWijzigenMenuItem.Visible = (bulkVerwijderenMenuItem.Visible = (bulkKopierenMenuItem.Visible = false)));
					firstSeparator.Visible = (secondSeparator.Visible = (firstSeparator2.Visible = (fourthSeparator.Visible = false)));
					structuurelementToevoegenBulkmenu.Visible = (secondSeparator.Visible = false);
					importMenuItem.Visible = (plakkenBulkMenuItem.Visible = (kopierenBulkMenuItem.Visible = false));
					bulkAfdrukkenMenuItem2.Enabled = (bulkWijzigenMenuItem.Enabled = (bulkVerwijderenMenuItem.Enabled = false));
					wisGeheugenBulkMenuItem.Visible = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Shows the focused row's location in the location window. It returns without doing
		/// anything if there is no window, the window is hidden or no row has focus.
		/// </summary>
		private void UpdateLocatieView()
		{
			if ((object)frmLocatie == null)
			{
				return;
			}
			if (!frmLocatie.Visible)
			{
				return;
			}
			if (objectList.FocusedItem == null)
			{
				return;
			}
			string location = objectList.FocusedItem.SubItems[ColumnDetail2.Index].Text;
			try
			{
				// The text is cut at the first marker. When the marker is absent, IndexOf gives -1
				// and Substring(0, -1) throws. The catch then leaves the text unchanged.
				location = location.Substring(0, location.IndexOf(StringTable.cau(20501)));
			}
			catch
			{
				// ignored
			}
			try
			{
				location = location.Substring(0, location.IndexOf(StringTable.cau(20510)));
			}
			catch
			{
				// ignored
			}
			try
			{
				// Replace throws only on a null or empty search string. The catch keeps the text
				// as it is in that case.
				location = location.Replace(StringTable.cau(20509), StringTable.cau(20486));
			}
			catch
			{
				// ignored
			}
			try
			{
				location = location.Replace(StringTable.cau(20481), "");
			}
			catch
			{
				// ignored
			}
			// The ColumnDetail3 cell text is appended after a separator to form the lookup text.
			location = location + StringTable.cau(7137) + objectList.FocusedItem.SubItems[ColumnDetail3.Index].Text;
			string address = StringTable.cau(20493) + location;
			// A non-empty Tag on the ColumnDetail3 cell replaces the text-based address with one
			// built from that Tag.
			if (objectList.FocusedItem.SubItems[ColumnDetail3.Index].Tag != null && objectList.FocusedItem.SubItems[ColumnDetail3.Index].Tag.ToString() != "")
			{
				address = StringTable.cau(20525) + objectList.FocusedItem.SubItems[ColumnDetail3.Index].Tag.ToString() + StringTable.cau(20681);
			}
			// LocatieShow is called only when the address differs from sLastLocatie, so the same
			// location is not loaded twice.
			if (frmLocatie.sLastLocatie != address)
			{
				frmLocatie.LocatieShow(address);
			}
		}

		private void OpenLocatie(object sender, EventArgs e)
		{
			if (objectList.FocusedItem == null)
			{
				return;
			}
			// A missing or hidden location window is replaced with a new instance, and then the
			// current location is shown.
			if ((object)frmLocatie == null)
			{
				frmLocatie = new edgelocatie.weblocatie();
				frmLocatie.Show();
				frmLocatie.BringToFront();
			}
			else if (!frmLocatie.Visible)
			{
				frmLocatie = new edgelocatie.weblocatie();
				frmLocatie.Show();
				frmLocatie.BringToFront();
			}
			UpdateLocatieView();
		}

		private void HandleTabChanged(object sender, Dotnetrix.Controls.TabPageChangeEventArgs e)
		{
			// The count label is hidden on every tab change. The per-tab work below needs a
			// focused result row.
			countLabel.Visible = false;
			if (objectList.FocusedItem == null)
			{
				return;
			}
			// The tabs are identified by their caption text, so renaming a tab page changes which
			// branch runs.
			if (e.NextTab.Text == StringTable.cau(20723))
			{
				EditGroup.Enabled = false;
				WaitImage.Visible = false;
				PhotoGroup.Visible = false;
				LoadPhotoList();
			}
			if (e.NextTab.Text == StringTable.cau(4545))
			{
				EditGroup.Enabled = false;
				WaitImage.Visible = false;
				// isColorApplied forces a single reload through RunSearch when this tab is
				// entered, and is then cleared.
				if (isColorApplied)
				{
					isColorApplied = false;
					OdbcConnection connection = new OdbcConnection();
					connection.ConnectionString = connectionString;
					RunSearch(connection);
					connection.Close();
					// statusPicture.Image.Tag must be non-null, because ToString is called on it.
					// A matching tag shows the photo group.
					if (statusPicture.Image.Tag.ToString() == StringTable.cau(15303))
					{
						PhotoGroup.Visible = true;
					}
					else
					{
						PhotoGroup.Visible = false;
					}
				}
				else if (statusPicture.Image.Tag.ToString() == StringTable.cau(15303))
				{
					PhotoGroup.Visible = true;
				}
			}
			if (e.NextTab.Text == StringTable.cau(20730))
			{
				EditGroup.Enabled = true;
				WaitImage.Visible = true;
				PhotoGroup.Visible = false;
			}
			// Switching to this tab calls RestoreSelection.
			if (e.NextTab.Text == StringTable.cau(20707))
			{
				RestoreSelection();
			}
		}

		/// <summary>
		/// Builds a native list-item record for the given row, subitem, image and text. Every field
		/// not set here keeps its default value.
		/// </summary>
		private OAKControls.OAKListView.LV_ITEM CreateListItem(int itemIndex, int subItemIndex, int imageIndex, string text)
		{
			OAKControls.OAKListView.LV_ITEM result = default(OAKControls.OAKListView.LV_ITEM);
			result.iItem = itemIndex;
			result.iSubItem = subItemIndex;
			result.pszText = text;
			result.mask = 3u;
			result.iImage = imageIndex;
			return result;
		}

		/// <summary>
		/// When the formatting dialog is saved, the new layout is written to disk, column widths
		/// are applied to itemList and the detail rows are reloaded.
		/// </summary>
		private void EditFormatting(object sender, EventArgs e)
		{
			FormattingForm form = new FormattingForm();
			form.dsOpmaak = LayoutDataSet;
			form.sVrij = cFilters.objreg1_naam;
			form.ShowDialog();
			if (form.bSave)
			{
				LayoutDataSet = new DataSet();
				// Copy gives the form its own dataset, so disposing form.dsOpmaak at the end does
				// not affect LayoutDataSet.
				LayoutDataSet = form.dsOpmaak.Copy();
				string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				folder = Path.Combine(folder, StringTable.cau(20715));
				if (!Directory.Exists(folder))
				{
					Directory.CreateDirectory(folder);
				}
				LayoutDataSet.WriteXml(folder + StringTable.cau(15973));
				// The view is sorted on the key column, so Find can locate each itemList column by
				// the key stored in its Tag.
				DataView view = new DataView(LayoutDataSet.Tables[StringTable.cau(16313)], "", StringTable.cau(15891), DataViewRowState.CurrentRows);
				DetailList.BeginUpdate();
				int i;
				int index;
				for (i = 0; i < itemList.Columns.Count; i = i + 1)
				{
					index = view.Find(itemList.Columns[i].Tag);
					if (index > -1)
					{
						if (view[index][StringTable.cau(15883)].ToString() == StringTable.cau(20631))
						{
							// The hidden check comes after the narrow-width check. A column that
							// matches both ends with width 0.
							itemList.Columns[i].Width = 20;
						}
						if (view[index][StringTable.cau(15934)].ToString() == StringTable.cau(14403))
						{
							itemList.Columns[i].Width = 0;
						}
						if (view[index][StringTable.cau(15891)].ToString() == StringTable.cau(8563))
						{
							// The six keyed rows keep their saved widths in columnWidths slots
							// 0–5. _Opmaken reads those slots back when IncludeExtraOption is
							// unchecked. int.Parse throws if the width text is not an integer.
							columnWidths[0] = int.Parse(view[index][StringTable.cau(15883)].ToString());
						}
						if (view[index][StringTable.cau(15891)].ToString() == StringTable.cau(8550))
						{
							columnWidths[1] = int.Parse(view[index][StringTable.cau(15883)].ToString());
						}
						if (view[index][StringTable.cau(15891)].ToString() == StringTable.cau(8556))
						{
							columnWidths[2] = int.Parse(view[index][StringTable.cau(15883)].ToString());
						}
						if (view[index][StringTable.cau(15891)].ToString() == StringTable.cau(8466))
						{
							columnWidths[3] = int.Parse(view[index][StringTable.cau(15883)].ToString());
						}
						if (view[index][StringTable.cau(15891)].ToString() == StringTable.cau(8454))
						{
							columnWidths[4] = int.Parse(view[index][StringTable.cau(15883)].ToString());
						}
						if (view[index][StringTable.cau(15891)].ToString() == StringTable.cau(8461))
						{
							columnWidths[5] = int.Parse(view[index][StringTable.cau(15883)].ToString());
						}
					}
				}
				OdbcConnection odbcConnection = new OdbcConnection();
				odbcConnection.ConnectionString = connectionString;
				try
				{
					odbcConnection.Open();
				}
				catch (Exception ex)
				{
					// If the connection fails to open, EndUpdate is still called to balance the
					// earlier BeginUpdate, and the dialog is disposed.
					MessageBox.Show(ex.Message);
					DetailList.EndUpdate();
					form.dsOpmaak.Dispose();
					form.Dispose();
					return;
				}
				// RunSearch reloads the detail rows with the new layout while drawing is still
				// suspended.
				RunSearch(odbcConnection);
				odbcConnection.Close();
				DetailList.EndUpdate();
			}
			form.dsOpmaak.Dispose();
			form.Dispose();
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the form saves the current column layout through _Opmaken.
			_Opmaken();
		}
	}
}
