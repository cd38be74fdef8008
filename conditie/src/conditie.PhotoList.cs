/*
 * Reads object, photo, task and lookup data over ODBC and shows it in the form's lists, labels,
 * preview box and floating picture window. LoadPhotoList queries three tables for each selected
 * object and matches their rows with sorted DataView lookups. It fills ContextListView in a fixed
 * sub-item layout that ShowSelectedItem and OpenSelectedFile later read back by index.
 * LoadDataSets builds the shared dataSet field and, through repeated LoadTable calls that append
 * to that same object, fills it together with ObjectDataSet and LookupData. The progress helpers
 * place and update a progress bar.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;


namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        #region Inlezen/uitlezen gegevens

        #region algemene databasefuncties

        /// <summary>
        /// Opens a fresh connection from the connectionString field. If opening fails, it shows the
        /// error and returns false. Otherwise it runs the statement as a non-query and returns
        /// true. An exception thrown while executing is not caught here and reaches the caller.
        /// </summary>
        private bool ExecuteSql(string sql)
        {

            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = connectionString;
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            OdbcCommand command = new OdbcCommand(sql, connection);
            command.ExecuteNonQuery();
            connection.Close();
            command.Dispose();

            return true;
        }

        /// <summary>
        /// Runs the statement on the caller's connection, which must already be open. It returns
        /// true whenever ExecuteNonQuery returns without throwing.
        /// </summary>
        private bool ExecuteCommand(string sql, OdbcConnection connection)
        {

            OdbcCommand command = new OdbcCommand(sql, connection);
            int affected = command.ExecuteNonQuery();
            command.Dispose();
            return true;


        }

        /// <summary>
        /// met dataset resultaat
        /// </summary>
        /// <returns></returns>
        private OdbcDataAdapter OpenAdapter(string sql)
        {

            // The connection is opened only to find out whether the connection string works. On
            // failure the error is shown and null is returned, so callers must check for null.
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = connectionString;
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }

            OdbcDataAdapter adapter = new OdbcDataAdapter(sql, connection);
            // The connection is closed before the adapter is returned. The adapter keeps the
            // connection, and Fill opens a closed connection itself and closes it again
            // afterwards.
            connection.Close();
            return adapter;

        }

        /// <summary>
        /// met dataset resultaat
        /// </summary>
        /// <returns></returns>
        private OdbcDataAdapter CreateAdapter(string sql, OdbcConnection connection)
        {

            // Binds the adapter to the caller's connection without opening it or checking it.
            OdbcDataAdapter adapter = new OdbcDataAdapter(sql, connection);

            return adapter;

        }

        #endregion
        #endregion


        #region Controls
        #region Listview

        /// <summary>
        /// Rebuilds ContextListView from the objects selected in objectList. Each task row of an
        /// object gets an item whose columns come from the matching photo row when there is one.
        /// The item colour shows whether the photo file exists and whether a matching condition row
        /// exists.
        /// </summary>
        private void LoadPhotoList()
        {
            System.Windows.Forms.ListView.ListViewItemCollection items;
            items = ContextListView.Items;
            items.Clear();
            // The chained assignment clears every detail label, so no label keeps text from a row
            // that is no longer listed.
            lblAuthor.Text = lblDate.Text = lblPath.Text = lblName.Text = lblCategory.Text = lblSize.Text = lblSelectedTitle.Text = lblStatus.Text = "";

            foreach (System.Windows.Forms.ListViewItem selected in objectList.SelectedItems)
            {
                // The code and name cells of the selected row together identify the object for all
                // three queries below.
                string code = selected.SubItems[CodeColumn.Index].Text;
                string name = selected.SubItems[ColumnName.Index].Text;
                DataTable photoTable = QueryCommands._FotoObjectAll(code, name);
                // An object with no photo rows still lists its tasks, each as a missing photo.
                DataView photoView = new DataView(photoTable, "", StringTable.cau(11129), System.Data.DataViewRowState.CurrentRows);

                DataTable taskTable = QueryCommands._T721Get(code, name);
                if (taskTable.Rows.Count == 0)
                {
                    taskTable.Dispose();
                    photoView.Dispose();
                    photoTable.Dispose();
                    // An object without task rows adds nothing; the remaining selected objects
                    // are still listed.
                    continue;
                }

                DataTable conditionTable = QueryCommands._T720Foto(code, name);
                // Find on a DataView needs the same number of values as the view has sort columns.
                // The condition view is searched with six values and the photo view with five, so
                // each sort string must list that many columns.
                DataView conditionView = new DataView(conditionTable, "", StringTable.cau(11012), System.Data.DataViewRowState.CurrentRows);
                foreach (DataRow taskRow in taskTable.Rows)
                {
                    int photoIndex;
                    string key;
                    System.Windows.Forms.ListViewItem item, missingItem;
                    string photoLocation;
                    string photoPath;
                    int conditionIndex;

                    // Looks up the task's photo using five trimmed task fields, given in the order
                    // of the photo view's sort columns. Find returns the index of a matching row,
                    // or -1 when none matches.
                    photoIndex = photoView.Find(new object[] { taskRow[StringTable.cau(7123)].ToString().Trim()
                        , taskRow[StringTable.cau(5226)].ToString().Trim()
                       , taskRow[StringTable.cau(5337)].ToString().Trim()
                       , taskRow[StringTable.cau(7126)].ToString().Trim()
                       ,taskRow[StringTable.cau(5264)].ToString().Trim()});

                    // Builds the task key by joining six trimmed task fields with the separator
                    // string, in an order separate from the Find order. For example, fields A to F
                    // with separator s give "AsBsCsDsEsF". The key is stored in sub-item 9 of both
                    // found and missing items.
                    key = taskRow[StringTable.cau(5202)].ToString().Trim()
                    + StringTable.cau(12935) + taskRow[StringTable.cau(5226)].ToString().Trim()
                    + StringTable.cau(12935) + taskRow[StringTable.cau(5337)].ToString().Trim()
                    + StringTable.cau(12935) + taskRow[StringTable.cau(5264)].ToString().Trim()
                    + StringTable.cau(12935) + taskRow[StringTable.cau(7126)].ToString().Trim()
                    + StringTable.cau(12935) + taskRow[StringTable.cau(5911)].ToString().Trim();

                    // A photo row exists for this task, so the item is filled from it.
                    if (photoIndex > -1)
                    {
                        if (key.Length > 0)
                        {
                            // Sets the layout that later readers rely on: text at index 0, photo
                            // fields at sub-items 1 to 7, the full path at 8, the key at 9 and a
                            // task field at 10. ShowSelectedItem reads these positions by number,
                            // so the order here must not change.
                            item = ContextListView.Items.Add(photoView[photoIndex][StringTable.cau(5547)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11048)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11217)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11206)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11213)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11249)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11257)].ToString().Trim());
                            item.SubItems.Add(photoView[photoIndex][StringTable.cau(11247)].ToString().Trim());
                            photoLocation = photoView[photoIndex][StringTable.cau(11157)].ToString().Trim();
                            // A colon in the stored location is taken as an absolute path and used
                            // as it is. Otherwise the location is appended directly to
                            // Project.sMapFoto with no separator inserted. For example,
                            // "sub\a.jpg" becomes sMapFoto + "sub\a.jpg".
                            if (photoLocation.IndexOf(':') > -1)
                            {
                                photoPath = photoView[photoIndex][StringTable.cau(11157)].ToString().Trim();
                            }
                            else
                            {
                                photoPath = Project.sMapFoto + photoView[photoIndex][StringTable.cau(11157)].ToString().Trim();
                            }



                            item.SubItems.Add(photoPath);

                            item.SubItems.Add(key);
                            item.SubItems.Add(taskRow[StringTable.cau(865)].ToString().Trim());

                            // Only the display text of the key cell changes, with '|' shown as
                            // '.'. The Tag keeps the unchanged key for code that needs the real
                            // value.
                            item.SubItems[9].Text = key.Replace('|', '.');
                            item.SubItems[9].Tag = key;
                            // The colour is set in stages and the last assignment that applies
                            // wins. Red or green shows whether the file exists, Chocolate
                            // overrides both when no condition row is found, and the check at the
                            // end can override again with orange or blue.
                            if (!File.Exists(photoPath))
                            {
                                item.ForeColor = Color.Red;
                            }
                            else
                            {
                                item.ForeColor = Color.Green;
                            }

                            // The condition lookup uses the raw, untrimmed task values in key
                            // order. They must therefore equal the stored condition values
                            // exactly, spaces included.
                            conditionIndex = conditionView.Find(new object[] { taskRow[StringTable.cau(5202)].ToString(), taskRow[StringTable.cau(5226)].ToString(), taskRow[StringTable.cau(5337)].ToString(), taskRow[StringTable.cau(5264)].ToString(), taskRow[StringTable.cau(7126)].ToString(), taskRow[StringTable.cau(5911)].ToString() });
                            if (conditionIndex == -1)
                            {//gewenste conditie is er niet
                                item.ForeColor = Color.Chocolate;
                                // When no condition row matches, sub-item 1 is replaced with a
                                // fixed text, and ShowSelectedItem later shows that text in
                                // lblName.
                                item.SubItems[1].Text = StringTable.cau(11165);

                            }



                            // The item Tag joins the client, object code and object name with the
                            // same separator used for the key.
                            item.Tag = clientName + StringTable.cau(12935) + code + StringTable.cau(12935) + name;

                            // When the photo field equals this fixed value, the colour becomes
                            // orange or blue, again depending on whether the file exists.
                            if (photoView[photoIndex][StringTable.cau(11249)].ToString().Trim() == StringTable.cau(15492))
                            {
                                if (!File.Exists(photoPath))
                                {
                                    item.ForeColor = Color.Orange;
                                }
                                else
                                {
                                    item.ForeColor = Color.Blue;
                                }
                            }

                        }
                    }
                    else
                    {//niet aanwezig
                        // A task without a photo still gets an item. It shows the task field and a
                        // fixed text in sub-item 1.
                        missingItem = ContextListView.Items.Add(taskRow[StringTable.cau(7123)].ToString().Trim());
                        missingItem.SubItems.Add(StringTable.cau(11189));
                        // Seven empty sub-items fill positions 2 to 8, so the key lands at index 9
                        // and the task field at index 10, the same layout as a found photo. These
                        // items get no Tag.
                        missingItem.SubItems.Add("");
                        missingItem.SubItems.Add("");
                        missingItem.SubItems.Add("");
                        missingItem.SubItems.Add("");
                        missingItem.SubItems.Add("");
                        missingItem.SubItems.Add("");
                        missingItem.SubItems.Add("");

                        missingItem.SubItems.Add(key);
                        missingItem.SubItems.Add(taskRow[StringTable.cau(865)].ToString().Trim());

                        missingItem.SubItems[9].Text = key.Replace('|', '.');
                        missingItem.SubItems[9].Tag = key;
                        // In this branch Find has returned -1, so every missing item is shown in
                        // Chocolate.
                        if (photoIndex == -1)
                        {//gewenste conditie is er niet
                            missingItem.ForeColor = Color.Chocolate;
                        }
                    }
                }
                // The tables and views are disposed for each object, after all of its task rows
                // have been listed.
                photoView.Dispose();
                photoTable.Dispose();

                taskTable.Dispose();
                conditionTable.Dispose();
                conditionView.Dispose();

            }



        }
        /// <summary>
        /// Updates the floating picture window only when it is visible and objectList has a focused
        /// row.
        /// </summary>
        private void UpdateFloaterPicture()
        {
            if (!frmFloater.Visible)
            {
                return;
            }
            if (objectList.FocusedItem == null)
                return;

            string code = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text;
            string name = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text;
            // Asks for the photo path of the focused object. A path with no colon is treated as
            // relative to Project.sMapFoto, the same rule LoadPhotoList uses.
            string path = QueryCommands._FotoObject(code, name);
            if (path.IndexOf(':') == -1)
            {
                path = Project.sMapFoto + path;
            }
            if (File.Exists(path))
            {
                // If the file does not exist, null is passed in the else branch, which clears the
                // window instead of leaving the previous picture.
                frmFloater._ChangePicture(path);
            }
            else
            {
                frmFloater._ChangePicture(null);
            }

        }

        /// <summary>
        /// Requires objectList to have a focused item, because FocusedItem is used without a null
        /// check. An empty path clears the floating window, even when it is hidden, and is returned
        /// as "" without the sMapFoto prefix.
        /// </summary>
        private string GetSelectedPhotoPath()
        {
            string path = QueryCommands._FotoObject(objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text, objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text);
            if (path == "")
            {
                frmFloater._ChangePicture(null);
            }
            return path;
        }
        /// <summary>
        /// Shows the given file in the floating window when the window is visible. A missing file
        /// is passed as null.
        /// </summary>
        private void ShowPicture(string path)
        {
            if (!frmFloater.Visible)
            {
                return;
            }

            if (File.Exists(path))
            {
                frmFloater._ChangePicture(path);
            }
            else
            {
                frmFloater._ChangePicture(null);
            }


        }

        #endregion

        #region event-procedures

        /// <summary>
        /// Fills the detail labels and preview from the focused ContextListView item, using the
        /// sub-item positions set in LoadPhotoList. The preview is reset first, so an item without
        /// a file leaves it empty.
        /// </summary>
        private void ShowSelectedItem(object sender, EventArgs e)
        {
            this.picturePreview.Image = null;
            this.picturePreview.SizeMode = PictureBoxSizeMode.Zoom;

            if (this.ContextListView.FocusedItem == null)
                return;

            if (this.ContextListView.FocusedItem.Index == -1)
                return;
            this.lblName.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[1].Text;
            this.lblCategory.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[2].Text;
            this.lblDate.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[3].Text;
            this.lblAuthor.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[4].Text;
            this.lblSize.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[6].Text;
            this.lblPath.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[8].Text;
            // The preview is only attempted when the path in sub-item 8 exists. When the file is
            // missing, control goes straight to the title and status labels.
            if (File.Exists(this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[8].Text))
            {
                string extension = Path.GetExtension(this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[8].Text.ToLower());
                if (extension == StringTable.cau(11123))
                {
                    // Image.FromStream needs its stream to stay open for the life of the image.
                    // Copying the image into a new Bitmap lets the stream be closed at once, so
                    // the file is not held open.
                    FileStream stream = System.IO.File.Open(this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[8].Text, FileMode.Open, FileAccess.Read);
                    using (Image loaded = Image.FromStream(stream))
                    {
                        this.picturePreview.Image = new Bitmap(loaded);
                    }
                    stream.Close();
                    ShowPicture(this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[8].Text);
                }
                else
                {
                    // Other file types get an icon from imageIcons instead of a preview. The
                    // method returns early, so in that case the title and status labels keep their
                    // cleared text.
                    if (extension == StringTable.cau(11132))
                    {
                        this.picturePreview.Image = this.imageIcons.Images[0];
                    }
                    else
                    {
                        this.picturePreview.Image = this.imageIcons.Images[2];
                    }
                    this.picturePreview.SizeMode = PictureBoxSizeMode.CenterImage;
                    return;
                }

            }
            // The title joins item text and sub-item 7 with a separator when sub-item 7 has text.
            // Otherwise only the item text is shown.
            if (this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[7].Text != "")
            {
                lblSelectedTitle.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[0].Text + StringTable.cau(1615) + this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[7].Text;
            }
            else
            {

                lblSelectedTitle.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[0].Text;
            }

            // The status label shows the display form of the key, with '|' already replaced by
            // '.'.
            lblStatus.Text = this.ContextListView.Items[this.ContextListView.FocusedItem.Index].SubItems[9].Text;

        }


        /// <summary>
        /// Checks the path in lblPath but opens the path in sub-item 8 of the focused item. This
        /// relies on ShowSelectedItem having set the label from that same item. Process.Start on a
        /// file path opens it with the program the system associates with it.
        /// </summary>
        private void OpenSelectedFile(object sender, System.EventArgs e)
        {

            if (File.Exists(this.lblPath.Text))
            {
                Process.Start(ContextListView.Items[ContextListView.FocusedItem.Index].SubItems[8].Text);
            }

        }
        #endregion


        #endregion

        #region Dataset-procedures
        private void LoadDataSets(OdbcConnection connection)
        {
            // Table 0, with four columns, and table 1, with two, are created first and in this
            // order. LoadTable writes to them by index, not by name.
            dataSet = new DataSet();
            dataSet.Tables.Add(StringTable.cau(11181));
            dataSet.Tables[StringTable.cau(11181)].Columns.Add(StringTable.cau(1225));
            dataSet.Tables[StringTable.cau(11181)].Columns.Add(StringTable.cau(4411));
            dataSet.Tables[StringTable.cau(11181)].Columns.Add(StringTable.cau(5141));
            dataSet.Tables[StringTable.cau(11181)].Columns.Add(StringTable.cau(4874));

            dataSet.Tables.Add(StringTable.cau(10835));
            dataSet.Tables[StringTable.cau(10835)].Columns.Add(StringTable.cau(1225));
            dataSet.Tables[StringTable.cau(10835)].Columns.Add(StringTable.cau(5141));
            // LoadTable appends rows to the dataSet field and returns that same object, so each
            // assignment keeps the same reference. Rows from all source tables share table 0, and
            // the column given by StringTable.cau(1225) records the source table's name.
            dataSet = LoadTable(connection, StringTable.cau(14333), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14310), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14307), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14316), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14313), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14226), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14239), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(10840), 5, StringTable.cau(5693));
            dataSet = LoadTable(connection, StringTable.cau(14213), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(10819), 2, StringTable.cau(9152));
            dataSet = LoadTable(connection, StringTable.cau(10828), 2, StringTable.cau(9171));
            dataSet = LoadTable(connection, StringTable.cau(10825), 2, StringTable.cau(9206));
            dataSet = LoadTable(connection, StringTable.cau(14333), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(10866), 3, "");
            dataSet = LoadTable(connection, StringTable.cau(10879), 4, "");


            dataSet = LoadTable(connection, StringTable.cau(10872), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(10853), 1, "");
            // The same source table as the line before is read again with kind 6. LoadTable files
            // those rows under the table name plus a suffix, so they stay apart from the kind 1
            // rows.
            dataSet = LoadTable(connection, StringTable.cau(10853), 6, "");
            dataSet = LoadTable(connection, StringTable.cau(9958), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(9878), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(9916), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(14232), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(9913), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(9910), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(9875), 1, "");

            dataSet = LoadTable(connection, StringTable.cau(10862), 1, "");
            dataSet = LoadTable(connection, StringTable.cau(10859), 7, "");
            DataTable codeTable = tableLookup.LoadCodeTable(connection, clientName, IsSigned);

            // Merge adds the code table's rows to table 0. Because table 0 has no primary key, the
            // rows are appended rather than matched, and any missing columns are added to its
            // schema.
            dataSet.Tables[0].Merge(codeTable.Copy());
            codeTable.Dispose();


            // Each query is a fixed text, then the client name passed through SqlText, then a
            // fixed suffix.
            string query = StringTable.cau(10773) + SqlText(clientName) + StringTable.cau(4957);

            // The tables are removed before being added again, because adding a table whose name
            // is already in the collection throws. This lets LoadDataSets run more than once.
            if (ObjectDataSet.Tables.Contains(StringTable.cau(9482)))
            {
                ObjectDataSet.Tables.Remove(StringTable.cau(9482));
                
            }
            if (ObjectDataSet.Tables.Contains(StringTable.cau(9525)))
            {
                ObjectDataSet.Tables.Remove(StringTable.cau(9525));
                
            }


            DataSet result = QueryCommands._GetTDataB(query, connection);
            result.Tables[0].TableName = StringTable.cau(9482);
            // A copy is added because a DataTable can belong to only one DataSet, and the original
            // still belongs to result.
            ObjectDataSet.Tables.Add(result.Tables[0].Copy());
            result.Dispose();

            query = StringTable.cau(10951) + SqlText(clientName) + StringTable.cau(4957);
            result = QueryCommands._GetTDataB(query, connection);
            result.Tables[0].TableName = StringTable.cau(9525);
            ObjectDataSet.Tables.Add(result.Tables[0].Copy());
            result.Dispose();
            // LookupData is rebuilt on every call, with twelve text columns filled row by row
            // below.
            LookupData = new DataSet();
            LookupData.Tables.Add(StringTable.cau(9684));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(9526));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11634));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11633));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11644));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(9884));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(5141));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11623));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11630));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11543));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(9693));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11548));
            LookupData.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11527));

            // The query depends on the text of statusLabel3. In the mode selected by that text,
            // the last lookup column is set to "" instead of being read from the result.
            if (statusLabel3.Text == StringTable.cau(11535))
            {
                query = StringTable.cau(11574) + SqlText(clientName) + StringTable.cau(4957);
            }
            else
            {
                query = StringTable.cau(11755) + SqlText(clientName) + StringTable.cau(4957);
            }

            // When bQuest is set, the same extra clause is appended that LoadTable adds for kind
            // 7.
            if (bQuest)
            {
                query = query + StringTable.cau(11380);
            }


            result = QueryCommands._GetTDataB(query, connection);
            if (result.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in result.Tables[0].Rows)
                {
                    DataRow lookupRow;
                    lookupRow = LookupData.Tables[StringTable.cau(9684)].Rows.Add();
                    lookupRow[StringTable.cau(9526)] = row[StringTable.cau(5226)].ToString().Trim();
                    lookupRow[StringTable.cau(11634)] = row[StringTable.cau(5337)].ToString().Trim();
                    lookupRow[StringTable.cau(11633)] = row[StringTable.cau(5264)].ToString().Trim();
                    lookupRow[StringTable.cau(11644)] = row[StringTable.cau(4411)].ToString().Trim();
                    lookupRow[StringTable.cau(5141)] = row[StringTable.cau(5082)].ToString().Trim();
                    lookupRow[StringTable.cau(9884)] = row[StringTable.cau(5916)].ToString().Trim();
                    lookupRow[StringTable.cau(11623)] = row[StringTable.cau(11305)].ToString().Trim();
                    // Compound keys are built from the first three or four fields. For fields A,
                    // B, C and D with separator s, the columns get "AsB", "AsBsC" and "AsBsCsD",
                    // plus "ABC" without any separator.
                    lookupRow[StringTable.cau(11630)] = row[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(6227) + row[StringTable.cau(5337)].ToString().Trim();
                    lookupRow[StringTable.cau(11543)] = row[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(6227) + row[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(6227) + row[StringTable.cau(5264)].ToString().Trim();
                    lookupRow[StringTable.cau(9693)] = row[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(6227) + row[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(6227) + row[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(6227) + row[StringTable.cau(4411)].ToString().Trim();
                    lookupRow[StringTable.cau(11548)] = row[StringTable.cau(5226)].ToString().Trim() + row[StringTable.cau(5337)].ToString().Trim() + row[StringTable.cau(5264)].ToString().Trim();
                    if (statusLabel3.Text == StringTable.cau(11535))
                    {
                        lookupRow[StringTable.cau(11527)] = "";
                    }
                    else
                    {
                        lookupRow[StringTable.cau(11527)] = row[StringTable.cau(11527)].ToString().Trim();
                    }
                }
            }
            result.Dispose();
            query = StringTable.cau(11482) + SqlText(clientName) + StringTable.cau(4957);
            result = QueryCommands._GetTDataB(query, connection);
            result.Tables[0].TableName = StringTable.cau(9341);
            LookupData.Tables.Add(result.Tables[0].Copy());
            result.Dispose();
            query = StringTable.cau(11448) + SqlText(clientName) + StringTable.cau(4957);
            result = QueryCommands._GetTDataB(query, connection);

            result.Tables[0].TableName = StringTable.cau(9666);
            LookupData.Tables.Add(result.Tables[0].Copy());
            result.Dispose();
            result.Dispose();
            DataTable lookupTable = LookupData.Tables[StringTable.cau(9684)];
            // The caller's connection is closed here, so it must be reopened before it is used
            // again.
            connection.Close();
            // The lookup table is copied into dataSet because the original stays in LoadDataSets'
            // LookupData.
            DataTable lookupCopy = lookupTable.Copy();
            dataSet.Tables.Add(lookupCopy);


        }

        /// <summary>
        /// kind chooses both the query and how each result row is mapped. Kinds 1 and 3 to 7 append
        /// to table 0 and kind 2 appends to table 1. columnName is used only by kind 2. Kind 7
        /// ignores tableName and files its rows under a fixed name.
        /// </summary>
        private DataSet LoadTable(OdbcConnection connection, string tableName, int kind, string columnName)
        {

            string query = "";

            switch (kind)
            {
                case 1:
                    query = StringTable.cau(12178) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                    break;
                case 2:
                    query = StringTable.cau(12171) + columnName + StringTable.cau(12211) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                    break;
                case 3:
                    query = StringTable.cau(12218) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                    break;
                case 4:
                    query = StringTable.cau(11866) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                    break;
                case 5:
                    query = StringTable.cau(11893) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                    break;
                case 6:
                    query = StringTable.cau(11880) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                    break;
                case 7:
                    query = StringTable.cau(11786) + SqlText(clientName) + StringTable.cau(4957);

                    if (bQuest)
                    {//(vragenlijst)
                        query = query + StringTable.cau(11380);
                    }
                    break;
            }

            // Kind 3 replaces the query built above, fills a separate DataSet and merges its first
            // table into table 0. It writes timestamps to the console before and after, then
            // returns early without the row loop.
            if (kind == 3)
            {
                query = StringTable.cau(11976) + tableName + StringTable.cau(12030) + tableName + StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(4957);
                Console.WriteLine(StringTable.cau(11947) + DateTime.Now.ToString(StringTable.cau(15142)));
                OdbcDataAdapter mergeAdapter;
                mergeAdapter = new System.Data.Odbc.OdbcDataAdapter(query, connection);
                DataSet mergeData = new DataSet();
                mergeAdapter.Fill(mergeData);
                dataSet.Tables[0].Merge(mergeData.Tables[0].Copy());

                Console.WriteLine(StringTable.cau(20818) + DateTime.Now.ToString(StringTable.cau(15142)));

                return dataSet;

            }
            // Fill opens the connection if it is closed and closes it again afterwards.
            OdbcDataAdapter adapter = new System.Data.Odbc.OdbcDataAdapter(query, connection);

            DataSet result = new DataSet();
            adapter.Fill(result);

            // An empty result adds no rows. The adapter and result are still disposed below.
            if (result.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow source in result.Tables[0].Rows)
                {
                    switch (kind)
                    {
                        case 1:
                            DataRow codeRow = dataSet.Tables[0].Rows.Add();
                            codeRow[StringTable.cau(1225)] = tableName;
                            codeRow[StringTable.cau(4411)] = source[StringTable.cau(4411)].ToString().Trim();
                            codeRow[StringTable.cau(5141)] = source[StringTable.cau(5082)].ToString().Trim();
                            break;
                        case 2:
                            DataRow nameRow = dataSet.Tables[1].Rows.Add();
                            nameRow[StringTable.cau(1225)] = tableName;
                            // Kind 2 copies only the first result column, by position, whatever
                            // its name.
                            nameRow[StringTable.cau(5141)] = source[0].ToString().Trim();
                            break;

                        case 3:
                            DataRow descriptionRow = dataSet.Tables[0].Rows.Add();
                            descriptionRow[StringTable.cau(1225)] = tableName;
                            descriptionRow[StringTable.cau(4411)] = source[StringTable.cau(4411)].ToString().Trim();
                            descriptionRow[StringTable.cau(5141)] = source[StringTable.cau(6945)].ToString().Trim();
                            descriptionRow[StringTable.cau(4874)] = source[StringTable.cau(4874)].ToString().Trim();
                            break;

                        case 4:
                            DataRow unitRow = dataSet.Tables[0].Rows.Add();
                            unitRow[StringTable.cau(1225)] = tableName;
                            unitRow[StringTable.cau(4411)] = source[StringTable.cau(4411)].ToString().Trim();
                            unitRow[StringTable.cau(5141)] = source[StringTable.cau(4874)].ToString().Trim();
                            break;
                        case 5:
                            DataRow fieldRow = dataSet.Tables[0].Rows.Add();
                            fieldRow[StringTable.cau(1225)] = tableName;
                            fieldRow[StringTable.cau(4411)] = source[StringTable.cau(5693)].ToString().Trim();
                            fieldRow[StringTable.cau(5141)] = source[StringTable.cau(5082)].ToString().Trim();
                            break;
                        case 6:
                            DataRow totalRow = dataSet.Tables[0].Rows.Add();
                            // Kind 6 rows are filed under the table name plus a suffix, which
                            // keeps them apart from kind 1 rows of the same source table.
                            totalRow[StringTable.cau(1225)] = tableName + StringTable.cau(20826);
                            totalRow[StringTable.cau(4411)] = source[StringTable.cau(4411)].ToString().Trim();
                            totalRow[StringTable.cau(5141)] = source[StringTable.cau(20824)].ToString().Trim();
                            break;
                        case 7:
                            DataRow questionRow = dataSet.Tables[0].Rows.Add();
                            questionRow[StringTable.cau(1225)] = StringTable.cau(10859);
                            questionRow[StringTable.cau(4411)] = source[StringTable.cau(4411)].ToString().Trim();
                            questionRow[StringTable.cau(5141)] = source[StringTable.cau(5082)].ToString().Trim();
                            questionRow[StringTable.cau(4874)] = source[StringTable.cau(5916)].ToString().Trim();

                            break;


                    }
                }
            }
            adapter.Dispose();
            result.Dispose();
            return dataSet;

        }
        #endregion


        /// <summary>
        /// Centres the progress group over the tab control, half as wide as the control. For
        /// example, with objectList.Top 10, tabControl.Top 100 and height 400, the top is 110 + 383
        /// / 2 = 301. With a width of 802, the left edge moves by 200 and the width becomes 802 / 4
        /// * 2 = 400.
        /// </summary>
        private void PositionProgressPanel(int value, int maximum)
        {
            int top = objectList.Top + tabControl.Top;
            int height = tabControl.Height;
            int panelTop = top + (height - 17) / 2;
            int left = objectList.Left + tabControl.Left;
            int width = tabControl.Width;
            int panelLeft = left + width / 4;
            progressGroup.Left = panelLeft;
            progressGroup.Top = panelTop;
            progressGroup.Width = width / 4 * 2;

            // Maximum is set one above the given maximum. A value outside the bar's range throws,
            // and the empty catch swallows it, so the panel can show with its previous value.
            try
            {
                progressGroup.Visible = true;
                progressBar.Maximum = maximum + 1;
                progressBar.Value = value;
            }
            catch { }
        }

        private void UpdateProgress(int value, int maximum)
        {
            CustomControls.TheBestProgressBarEver bar;
            bar = progressBar;
            // Value is set outside the try, so an out-of-range value throws to the caller.
            bar.Value = value;

            string text = StringTable.cau(20812);
            try
            {
                // Integer arithmetic truncates the percentage; for example, value 3 and maximum 8
                // give 300 / 8 = 37. A maximum of 0 throws DivideByZeroException, which is caught,
                // and the default text stays.
                text = (value * 100 / maximum).ToString() + StringTable.cau(20859);
            }
            catch
            {
            }

            progressBar.CenterText = text;

            // Refresh redraws the bar at once, so the new value and text appear even while the
            // caller keeps running.
            progressBar.Refresh();

        }

    }
}
