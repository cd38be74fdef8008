/*
 * Form helpers that read single values from the form's DataSet, rebuild the item list while
 * keeping the user's place, and reset the saved column layout. The lookups either filter a table
 * with a row filter or search a sorted DataView. Reloading hands the query to RunSearch through a
 * new ODBC connection and then restores the selection. The layout reset removes files under the
 * user's application-data folder, reloads the layout and re-formats the grid.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace conditie
{
    public partial class conditie : Form
    {
        /// <summary>
        /// Builds a row-filter expression by wrapping TabelConditie and Conditie in fixed text
        /// pieces. It then returns the trimmed column value from the first matching current row, or
        /// an empty string when no row matches.
        /// </summary>
        private string GetFilteredValue(string TabelConditie, string Conditie)
        {
            string Result = "";
            // The loop body runs once; each path ends in break.
            while (true)
            {
                System.Data.DataTable table = dataSet.Tables[StringTable.cau(9531)];
                System.Data.DataView dataview;
                string[] sArraySearch = {
                                            StringTable.cau(32897),
                                            TabelConditie,
                                            StringTable.cau(3608),
                                            Conditie,
                                            StringTable.cau(4957)
                                        };
                string tempStr = string.Concat(sArraySearch);
                dataview = new DataView(table, tempStr, "", DataViewRowState.CurrentRows);

                int iCount = dataview.Count;

                // Reads only row 0, and only when the view has at least one row.
                for (int iConditie = 0; iConditie < iCount; iConditie++)
                {
                    Result = dataview[0][StringTable.cau(5141)].ToString().Trim();
                    break;
                }

                dataview.Dispose();
                break;
            }

            return Result;
        }

        /// <summary>
        /// DataView.Find searches the view's Sort key, so the caller must pass a view with Sort
        /// set. A result of -1 means no match and leaves the result empty.
        /// </summary>
        private string FindValueByKey(DataView DataView, string Conditie)
        {
            string Result = "";
            while (true)
            {
                int iLocal = DataView.Find(Conditie);
                if (iLocal > -1)
                {
                    Result = DataView[iLocal][StringTable.cau(5082)].ToString().Trim();
                }
                break;
            }
            return Result;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold back repainting while the list is refilled.
        /// </summary>
        private void ReloadAndSelect()
        {
            itemList.BeginUpdate();

            while (true)
            {
                OdbcConnection conn = new OdbcConnection(connectionString);
                string GridFocus = itemList.FocusedItem != null ? itemList.FocusedItem.Tag.ToString() : null;
                int Index = itemList.FocusedItem != null ? itemList.FocusedItem.Index : 0;
                RunSearch(conn);
                // Falls back to the old index when the focused Tag is gone. For example, if index
                // 5 was focused and the list shrinks to 3 items, 5 is out of range and item 0 is
                // used. An empty list selects nothing.
                int iItem = Index;
                for (int i = 0; i < itemList.Items.Count; i++)
                {
                    if (itemList.Items[i].Tag.ToString() == GridFocus)
                    {
                        iItem = i;
                        break;
                    }
                }

                if (iItem >= itemList.Items.Count)
                {
                    iItem = 0;
                }
                if (iItem < itemList.Items.Count)
                {
                    itemList.Items[iItem].Selected = true;
                    itemList.Items[iItem].EnsureVisible();
                }
                break;
            }

            itemList.EndUpdate();
        }

        private void Placeholder()
        {
        }

        /// <summary>
        /// The layout file is deleted before LoadColumnLayout runs, so the load never sees the old
        /// file. The second file is removed after loading, and the grid is re-formatted last.
        /// </summary>
        private void ResetColumnLayout(object sender, EventArgs e)
        {
            string Location = Environment.GetFolderPath(
                Environment.SpecialFolder.ApplicationData)
                + StringTable.cau(32951);

            while (true)
            {
                if (System.IO.File.Exists(Location + StringTable.cau(32945)) == false)
                {
                    LoadColumnLayout();
                    break;
                }
                System.IO.File.Delete(Location + StringTable.cau(32945));
                LoadColumnLayout();
                break;
            }

            while (true)
            {
                if (System.IO.File.Exists(Location + StringTable.cau(32942)) == true)
                {
                    System.IO.File.Delete(Location + StringTable.cau(32942));
                }
                break;
            }

            classicGrid._Opmaken();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
