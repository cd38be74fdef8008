/*
 * Part of the main form that loads measurement-card data over ODBC, moves cards in and out as XML,
 * and keeps the object list's selection and layout. RefreshDatabase shares one connection across
 * the dataset, lookup and filter loaders. It uses the user's parameter row to build the SQL
 * fragment in clientCode, which it then appends to the combined-results query, or it closes the
 * form when the role is refused. Export and import go through MeasurementCardImporter and
 * XmlSerializer, and the copy and active-card dialogs report back through UpdateReturnedCard.
 * _TObjectenSelected and _TObjectenShow save and restore the object selection as clObject lists,
 * and _Opmaken writes column widths and order to gridlayout.xml under the roaming application-data
 * folder.
 */
namespace conditie
{
    using ConditieMetingModel;
    using IbvUsr;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class conditie : Form
    {
        /// <summary>
        /// Runs the whole load in a fixed order: reset the datasets, load data, lookups and
        /// settings, read the user parameters, check the role, then read captions and results.
        /// clientCode is only ever appended to here, so each call adds its clauses to whatever the
        /// field already holds.
        /// </summary>
        public void RefreshDatabase()
        {
            // This one connection is handed to every loader below and is closed at the end of
            // whichever branch runs.
            OdbcConnection selectConnection = new OdbcConnection(this.connectionString);
            selectConnection.Open();
            this.FilterGroup.Items.Clear();
            this.FilterCategory.Items.Clear();
            this.FilterStatus.Items.Clear();
            // New DataSets make the loaders fill empty sets instead of adding rows to those from
            // an earlier load.
            this.ObjectDataSet = new DataSet();
            this.CardDataSet = new DataSet();
            this.LookupData = new DataSet();
            this.FindingDataSet = new DataSet();
            this.PhotoDataSet = new DataSet();
            this.ArticleDataSet = new DataSet();
            this.PhotoDataSet2 = new DataSet();
            Console.WriteLine("Start objecten read " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            this.LoadDataSets(selectConnection);
            Console.WriteLine("Start artikels read " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            this.LoadLookupTable(selectConnection);
            Console.WriteLine("Start kopies en schaal read " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            this.LoadUserSettings();
            Console.WriteLine("Start parameters read " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"));
            // ODBC binds by position to each "?", so the "@gebruiker" name does not matter. A null
            // user is sent as an empty string.
            OdbcCommand command = new OdbcCommand("Select * from gebruiker_parameters Where gebruiker = ?", selectConnection);
            command.Parameters.AddWithValue("@gebruiker", this.sPar_User ?? "");
            OdbcDataAdapter adapter = new OdbcDataAdapter(command);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            adapter.Dispose();
            // If the user has no parameter row, Rows[0] throws and the empty catch swallows it.
            // userRole, the three filter values, clientCode and ResultView then keep their
            // previous values.
            try
            {
                DataRow row = dataSet.Tables[0].Rows[0];
                this.userRole = row["t70"].ToString().Trim();
                // A blank column leaves the matching filter value as it was, so only non-blank
                // columns override it.
                if (row["t43"].ToString().Trim() != "")
                {
                    this.firstFilterValue = row["t43"].ToString().Trim();
                }
                if (row["t7"].ToString().Trim() != "")
                {
                    this.secondFilterValue = row["t7"].ToString().Trim();
                }
                if (row["t4"].ToString().Trim() != "")
                {
                    this.thirdFilterValue = row["t4"].ToString().Trim();
                }
                // Each clause starts with " and" so it can be tacked onto the WHERE clause built
                // further down. Single quotes are doubled, so a t43 of AB'C yields " and o.t500 <>
                // 'AB''C'". The first two values exclude rows and the third requires an equal
                // n207.
                if (row["t43"].ToString().Trim() != "")
                {
                    this.clientCode = this.clientCode + " and o.t500 <> '" + this.firstFilterValue.Replace("'", "''") + "'";
                }
                if (row["t7"].ToString().Trim() != "")
                {
                    this.clientCode = this.clientCode + " and o.t600 <> '" + this.secondFilterValue.Replace("'", "''") + "'";
                }
                if (row["t4"].ToString().Trim() != "")
                {
                    this.clientCode = this.clientCode + " and n207 = '" + this.thirdFilterValue.Replace("'", "''") + "'";
                }
                // Only the "Magazijn" role reads the second parameter table, and its rows go into
                // ResultView sorted on t700.
                if (this.userRole == "Magazijn")
                {
                    command = new OdbcCommand("Select * from gebruiker_parameters_vnr Where gebruiker = ?", selectConnection);
                    command.Parameters.AddWithValue("@gebruiker", this.sPar_User ?? "");
                    adapter = new OdbcDataAdapter(command);
                    DataSet dataSet2 = new DataSet();
                    adapter.Fill(dataSet2);
                    this.ResultView = new DataView(dataSet2.Tables[0], "", "t700", DataViewRowState.CurrentRows);
                }
                // Disposes whichever adapter is current: the second one in the "Magazijn" case,
                // because the first was disposed right after its Fill.
                adapter.Dispose();
            }
            catch
            {
            }
            dataSet.Dispose();
            // The "Artikel" role skips ApplyMenuVisibility and is always allowed. Any other role,
            // including an empty one when no parameter row was found, depends on that method's
            // result.
            bool allowed = true;
            if (this.userRole != "Artikel")
            {
                allowed = this.ApplyMenuVisibility(this.userRole);
            }
            // A refused role closes the connection and the form, and nothing further is loaded.
            if (!allowed)
            {
                selectConnection.Close();
                base.Close();
            }
            else
            {
                // This read is outside any try, so a client with no project row makes Rows[0]
                // throw out of RefreshDatabase.
                command = new OdbcCommand("Select * from project where t100 = ?", selectConnection);
                command.Parameters.AddWithValue("@klant", this.clientName ?? "");
                adapter = new OdbcDataAdapter(command);
                dataSet = new DataSet();
                adapter.Fill(dataSet);
                this.ContactName = dataSet.Tables[0].Rows[0]["t95"].ToString().Trim();
                dataSet.Dispose();
                Console.WriteLine("Start filternamen read " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"));
                command = new OdbcCommand("Select * from cm_filternamen where t500 = ?", selectConnection);
                command.Parameters.AddWithValue("@klant", this.clientName ?? "");
                adapter = new OdbcDataAdapter(command);
                DataSet filterNames = new DataSet();
                adapter.Fill(filterNames);
                adapter.Dispose();
                // cFilters is replaced before the reads, so a missing row or column leaves a new
                // object holding only the names assigned before the failure. The labels and
                // headers after that point keep their old text.
                try
                {
                    this.cFilters = new cFilterNaam();
                    this.cFilters.obj1_naam = filterNames.Tables[0].Rows[0]["t1691"].ToString().Trim();
                    this.cFilters.obj2_naam = filterNames.Tables[0].Rows[0]["t1697"].ToString().Trim();
                    this.cFilters.obj3_naam = filterNames.Tables[0].Rows[0]["t1736"].ToString().Trim();
                    this.cFilters.obj4_naam = filterNames.Tables[0].Rows[0]["t1745"].ToString().Trim();
                    this.cFilters.obj5_naam = filterNames.Tables[0].Rows[0]["t1641"].ToString().Trim();
                    this.cFilters.objreg1_naam = filterNames.Tables[0].Rows[0]["t1710"].ToString().Trim();
                    this.cFilters.rel1_naam = filterNames.Tables[0].Rows[0]["t1615"].ToString().Trim();
                    this.cFilters.rel2_naam = filterNames.Tables[0].Rows[0]["t1634"].ToString().Trim();
                    this.cFilters.rel3_naam = filterNames.Tables[0].Rows[0]["t1645"].ToString().Trim();
                    this.cFilters.rel4_naam = filterNames.Tables[0].Rows[0]["t1648"].ToString().Trim();
                    this.cFilters.rel5_naam = filterNames.Tables[0].Rows[0]["t1682"].ToString().Trim();
                    this.cFilters.rel6_naam = filterNames.Tables[0].Rows[0]["t1672"].ToString().Trim();
                    this.cFilters.rel7_naam = filterNames.Tables[0].Rows[0]["t1680"].ToString().Trim();
                    this.cFilters.rel8_naam = filterNames.Tables[0].Rows[0]["t1688"].ToString().Trim();
                    this.cFilters.cp1_naam = filterNames.Tables[0].Rows[0]["t1618"].ToString().Trim();
                    this.cFilters.cp2_naam = filterNames.Tables[0].Rows[0]["t1626"].ToString().Trim();
                    this.cFilters.cp3_naam = filterNames.Tables[0].Rows[0]["t1634"].ToString().Trim();
                    this.cFilters.t232nr = filterNames.Tables[0].Rows[0]["t1635"].ToString().Trim();
                    this.cFilters.t234nr = filterNames.Tables[0].Rows[0]["t1637"].ToString().Trim();
                    this.cFilters.t236nr = filterNames.Tables[0].Rows[0]["t1658"].ToString().Trim();
                    this.ObjectLabel1.Text = this.cFilters.obj1_naam;
                    this.ObjectLabel2.Text = this.cFilters.obj2_naam;
                    this.ObjectLabel3.Text = this.cFilters.obj3_naam;
                    this.ObjectLabel4.Text = this.cFilters.obj4_naam;
                    this.ObjectLabel5.Text = this.cFilters.obj5_naam;
                    // The DetailList headers are found by the index of the designer columns and
                    // renamed to the client's names.
                    this.DetailList.Columns[this.Column232.Index].Text = this.cFilters.t232nr;
                    this.DetailList.Columns[this.Column234.Index].Text = this.cFilters.t234nr;
                    this.DetailList.Columns[this.Column236.Index].Text = this.cFilters.t236nr;
                }
                catch
                {
                }
                filterNames.Dispose();
                this.LoadFilters(selectConnection);
                // DoEvents lets pending paint messages run so the cleared labels appear before the
                // long combined read.
                this.ClearLabels();
                Application.DoEvents();
                Console.WriteLine("Start combine read " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff"));
                // Selects combined rows whose t700 belongs to one of the client's cards, then
                // appends clientCode verbatim. With client X and clientCode " and n207 = 'Y'" the
                // query ends "where t500 = 'X' ) and n207 = 'Y'". clientName must be non-null,
                // because Replace is called on it directly.
                this.LoadResults("Select * from cm_combined where t700 in ( Select t700 from cm_meetkaart where t500 = '" + this.clientName.Replace("'", "''") + "' ) " + this.clientCode, selectConnection);
                this.LoadedCheckBox.Checked = true;
                selectConnection.Close();
                // The result controls are shown only on the allowed path, after the data has been
                // loaded and the connection closed.
                this.DetailList.Visible = this.itemList.Visible = this.ArticleListView.Visible = true;
                this.MainSplit.Visible = this.DetailSplit.Visible = true;
                this.EditGroup.Visible = this.DetailsGroup.Visible = this.SearchGroup.Visible = this.ResultsGroup.Visible = true;
                this.WaitImage.Visible = true;
                this.ClearImage.Tag = null;
                // _Muteerbaar runs last, after every control has been made visible.
                this._Muteerbaar();
            }
        }

        /// <summary>
        /// Cancelling when ContextListView has no items stops an empty context menu from opening.
        /// </summary>
        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            if (this.ContextListView.Items.Count == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Does nothing with no selection. More than one selected object exports to a chosen
        /// folder; exactly one goes through a save dialog.
        /// </summary>
        private void ExportSelectedClick(object sender, EventArgs e)
        {
            if (this.objectList.SelectedItems.Count != 0)
            {
                if (this.objectList.SelectedItems.Count > 1)
                {
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    // The last chosen folder becomes the dialog's starting path, and the
                    // Description prefixes that path to the prompt text.
                    if (this.lastExportFolder != "")
                    {
                        folderDialog.SelectedPath = this.lastExportFolder;
                    }
                    folderDialog.Description = folderDialog.SelectedPath + "Choose a location to output xml format of conditie metingen";
                    if (folderDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        string folder = folderDialog.SelectedPath;
                        this.lastExportFolder = folder;
                        folderDialog.Dispose();
                        Cursor.Current = Cursors.WaitCursor;
                        foreach (ListViewItem item in this.objectList.SelectedItems)
                        {
                            // Only rows whose status column reads "Artikel" are written; other
                            // selected rows are skipped without notice. Code A1 and name Hal give
                            // <folder>\A1_Hal.xml, and StreamWriter overwrites an existing file of
                            // that name.
                            if (item.SubItems[this.ColumnStatus.Index].Text == "Artikel")
                            {
                                string fileName = folder + @"\" + item.SubItems[this.CodeColumn.Index].Text + "_" + item.SubItems[this.ColumnName.Index].Text + ".xml";
                                // The card is loaded by client, code, name and card number, then
                                // serialized whole as a Meetkaart XML document.
                                Meetkaart card = new MeasurementCardImporter().LoadCard(this.clientName, item.SubItems[this.CodeColumn.Index].Text, item.SubItems[this.ColumnName.Index].Text, item.SubItems[this.CardNumberColumn.Index].Text, this.connectionString, false);
                                using (StreamWriter writer = new StreamWriter(fileName))
                                {
                                    new XmlSerializer(typeof(Meetkaart)).Serialize(writer, card);
                                }
                            }
                        }
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("xml bestanden geschreven naar folder die u heeft gekozen", "CONDITIE MANAGER");
                    }
                    else
                    {
                        folderDialog.Dispose();
                        return;
                    }
                }
                else
                {
                    // The single-object path writes the card whatever its status column shows, and
                    // the dialog proposes the same code_name.xml file name.
                    ListViewItem selected = this.objectList.SelectedItems[0];
                    SaveFileDialog saveDialog = new SaveFileDialog();
                    saveDialog.Title = "Choose a location to output xml format of condictie meting";
                    saveDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                    saveDialog.FileName = selected.SubItems[this.CodeColumn.Index].Text + "_" + selected.SubItems[this.ColumnName.Index].Text + ".xml";
                    if (saveDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Meetkaart card = new MeasurementCardImporter().LoadCard(this.clientName, selected.SubItems[this.CodeColumn.Index].Text, selected.SubItems[this.ColumnName.Index].Text, selected.SubItems[this.CardNumberColumn.Index].Text, this.connectionString, false);
                        using (StreamWriter writer = new StreamWriter(saveDialog.FileName))
                        {
                            new XmlSerializer(typeof(Meetkaart)).Serialize(writer, card);
                        }
                        saveDialog.Dispose();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Xml file written to specified location", "CONDITIE MANAGER");
                    }
                    else
                    {
                        saveDialog.Dispose();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Two dialogs must both be confirmed: first the file picker, then app_import, which is
        /// given the connection and client. Cancelling either one returns with nothing imported.
        /// </summary>
        private void ImportClick(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select your conversion files coditie meting";
            fileDialog.Filter = "xml bestanden (*.xml)|*.xml|Alle bestanden (*.*)|*.*";
            fileDialog.Multiselect = true;
            if (fileDialog.ShowDialog() != DialogResult.Cancel)
            {
                app_import importDialog = new app_import();
                importDialog.sConnection = this.connectionString;
                importDialog.sKLant = this.clientName;
                importDialog.ShowDialog();
                if (importDialog.Confirmed)
                {
                    bool succeeded = true;
                    Cursor.Current = Cursors.WaitCursor;
                    MeasurementCardImporter importer = new MeasurementCardImporter();
                    // The dialog's values are read before it is disposed. The photo folder comes
                    // from the current project.
                    importer.BuildingCode = importDialog.sKLant;
                    importer.RoomNumber = importDialog.sKaartNr;
                    importDialog.Dispose();
                    // Several files go through ImportCards and a single file through ImportCard,
                    // each with the same connection, client and photo folder.
                    if (fileDialog.FileNames.Length > 1)
                    {
                        succeeded = importer.ImportCards(fileDialog.FileNames, this.connectionString, this.clientName, false, this.Project.sMapFoto);
                    }
                    else
                    {
                        succeeded = importer.ImportCard(fileDialog.FileName, this.connectionString, this.clientName, false, this.Project.sMapFoto);
                    }
                    Cursor.Current = Cursors.Default;
                    // The success message appears only when the import returns true; a false
                    // result shows nothing here.
                    if (succeeded)
                    {
                        MessageBox.Show("CM-XML konversie succesvol voltooid", "CONDITIE MANAGER");
                    }
                    fileDialog.Dispose();
                }
                else
                {
                    importDialog.Dispose();
                    return;
                }
            }
            else
            {
                fileDialog.Dispose();
                return;
            }
        }

        /// <summary>
        /// Acts only while the floating text form is visible and a detail row has focus. Otherwise
        /// the floater keeps its current content.
        /// </summary>
        private void FindingSelected(object sender, EventArgs e)
        {
            if (this.frmFloaterTeksten.Visible && (this.DetailList.FocusedItem != null))
            {
                // Only evaluations containing "CP", with an item also focused, trigger the lookup.
                // Every other case clears the floater with null.
                if ((this.DetailList.FocusedItem.SubItems[this.ColumnEvaluation.Index].Text.IndexOf("CP") > -1) && (this.itemList.FocusedItem != null))
                {
                    string itemTag = this.itemList.FocusedItem.Tag.ToString();
                    Console.WriteLine(itemTag);
                    Console.WriteLine(this.DetailList.FocusedItem.Tag.ToString());
                    // The item tag must have at least eight '|' segments and the detail tag at
                    // least one; missing segments throw IndexOutOfRangeException.
                    string[] itemParts = this.itemList.FocusedItem.Tag.ToString().Split(new char[] { '|' });
                    string[] detailParts = this.DetailList.FocusedItem.Tag.ToString().Split(new char[] { '|' });
                    // The table name is "P" followed by the client name. The nine "?" markers are
                    // bound strictly in the order the parameters are added below.
                    string query = "SELECT     *\r\nFROM       P" + this.clientName + "\r\nWHERE    (t200 = ?) AND (t400 = ?) " +
                                   "AND (t1608 = ?) AND (t900 = ?) AND (t1000 = ?)\r\n                 AND (t1100 = ?) AND (t1300 = ?) AND (t1002 = ?) " +
                                   "AND (t100 = ?)";
                    OdbcConnection connection = new OdbcConnection(this.connectionString);
                    connection.Open();
                    OdbcCommand command = new OdbcCommand(query, connection);
                    command.Parameters.AddWithValue("@t200", itemParts[0]);
                    command.Parameters.AddWithValue("@t400", itemParts[1]);
                    command.Parameters.AddWithValue("@t1608", itemParts[2]);
                    command.Parameters.AddWithValue("@t900", itemParts[3]);
                    command.Parameters.AddWithValue("@t1000", itemParts[4]);
                    command.Parameters.AddWithValue("@t1100", itemParts[5]);
                    // Segments 7 and 6 are bound in that order to t1300 and t1002. So a tag of
                    // a|b|c|d|e|f|g|h sends h for t1300 and g for t1002.
                    command.Parameters.AddWithValue("@t1300", itemParts[7]);
                    command.Parameters.AddWithValue("@t1002", itemParts[6]);
                    // The first segment of the detail row's tag supplies t100.
                    command.Parameters.AddWithValue("@t100", detailParts[0]);
                    OdbcDataAdapter adapter = new OdbcDataAdapter(command);
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    adapter.Dispose();
                    connection.Close();
                    // A dataset with at least one row goes to the floater; an empty result clears
                    // it with null, just like the non-CP case.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        this.frmFloaterTeksten._ChangeObject(dataSet);
                    }
                    else
                    {
                        this.frmFloaterTeksten._ChangeObject(null);
                    }
                    dataSet.Dispose();
                }
                else
                {
                    this.frmFloaterTeksten._ChangeObject(null);
                }
            }
        }

        /// <summary>
        /// Requires a focused item in itemList. The detail row's focused item is used as well,
        /// through its tag.
        /// </summary>
        private void EditDefectClick(object sender, EventArgs e)
        {
            if (this.itemList.FocusedItem != null)
            {
                string gotoTag = this.itemList.FocusedItem.Tag.ToString();
                string articleText = "";
                // With an empty ArticleListView, Items[0] throws and articleText stays "".
                try
                {
                    articleText = this.ArticleListView.Items[0].SubItems[this.ArticleTextColumn.Index].Text;
                }
                catch
                {
                }
                EditGebrek editor = new EditGebrek();
                editor.CurUser = this.sPar_User;
                editor.cParms = this.cParms;
                editor.cPrj = this.Project;
                editor.sGoto = gotoTag;
                // sFocus is the detail tag up to its first '|', so a tag of 12|x|y gives "12".
                editor.sFocus = this.DetailList.FocusedItem.Tag.ToString().Substring(0, this.DetailList.FocusedItem.Tag.ToString().IndexOf('|'));
                editor.sArtikeltekst = articleText;
                editor.sT700 = this.itemList.FocusedItem.SubItems[this.ColumnObjectRef.Index].Text;
                // The editor raises HighLightFocus to move the main list's selection while it is
                // still open as a modal dialog.
                editor._HighLightFocus += new EditGebrek.HighLightFocus(this.SelectMatchingItems);
                editor.ShowDialog();
                editor.Close();
            }
        }

        /// <summary>
        /// Matches tags on segments 3 to 7 only, so rows that differ in segments 0 to 2 still count
        /// as equal. For example, a|b|c|1|2|3|4|5 matches x|y|z|1|2|3|4|5.
        /// </summary>
        private void SelectMatchingItems(string tag)
        {
            string[] wantedParts = tag.Split(new char[] { '|' });
            // The selection is cleared first, so when nothing matches no row stays selected.
            this.itemList.SelectedItems.Clear();
            foreach (ListViewItem item in this.itemList.Items)
            {
                string itemTag = item.Tag.ToString();
                string[] itemParts = itemTag.Split(new char[] { '|' });
                if ((((wantedParts[3] == itemParts[3]) && (wantedParts[4] == itemParts[4])) && ((wantedParts[5] == itemParts[5]) && (wantedParts[6] == itemParts[6]))) && (wantedParts[7] == itemParts[7]))
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    // Only the first match is selected and processed; the loop stops there.
                    // ProcessSelectedItem gets null for both arguments.
                    this.ProcessSelectedItem(null, null);
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads the datasets and lookups without reading the user parameters or the result list
        /// again. A connection failure shows the error and returns before anything changes.
        /// </summary>
        private void ReloadDataClick(object sender, EventArgs e)
        {
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = this.connectionString;
            try
            {
                connection.Open();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return;
            }
            Cursor waitCursor = Cursors.WaitCursor;
            Cursor.Current = waitCursor;
            this.LoadDataSets(connection);
            this.LoadLookupTable(connection);
            connection.Close();
            connection.Dispose();
            // User settings and ExportConditions run after the connection is closed, so neither of
            // them gets this connection.
            this.LoadUserSettings();
            this.ExportConditions();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The dialog works directly on the form's objectList. Cards it returns update that list
        /// through UpdateReturnedCard.
        /// </summary>
        private void ShowActiveMeasurementsClick(object sender, EventArgs e)
        {
            meetkaart_actief dialog = new meetkaart_actief();
            dialog.sI400 = this.clientName;
            dialog.sConnection = this.connectionString;
            dialog.lvwObjects = this.objectList;
            dialog.ReturnCmNr += new meetkaart_actief.ReturnCm(this.UpdateReturnedCard);
            dialog.ShowDialog();
            dialog.Dispose();
        }

        /// <summary>
        /// Searches only the selected rows and updates the first one whose code and name both
        /// match. Setting the status to "Artikel" is what makes the row eligible for multi-object
        /// export.
        /// </summary>
        private void UpdateReturnedCard(string code, string name, string cardNumber)
        {
            // BeginUpdate and EndUpdate hold off repainting the list until the edit is done.
            this.objectList.BeginUpdate();
            foreach (ListViewItem item in this.objectList.SelectedItems)
            {
                if ((item.SubItems[this.CodeColumn.Index].Text == code) && (item.SubItems[this.ColumnName.Index].Text == name))
                {
                    item.SubItems[this.CardNumberColumn.Index].Text = cardNumber;
                    item.SubItems[this.ColumnStatus.Index].Text = "Artikel";
                    break;
                }
            }
            this.objectList.EndUpdate();
        }

        /// <summary>
        /// Acts only when an object has focus. The dialog gets the list itself and an empty temp
        /// file name; unlike copy, no callback is wired.
        /// </summary>
        private void DeleteCardClick(object sender, EventArgs e)
        {
            if (this.objectList.FocusedItem != null)
            {
                meetkaart_delete dialog = new meetkaart_delete();
                dialog.sConnection = this.connectionString;
                dialog.sI400 = this.clientName;
                dialog.lvwObjects = this.objectList;
                dialog.sTempFileName = "";
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Same setup as delete, except that the copied card's number comes back through
        /// UpdateReturnedCard.
        /// </summary>
        private void CopyCardClick(object sender, EventArgs e)
        {
            if (this.objectList.FocusedItem != null)
            {
                meetkaart_copy dialog = new meetkaart_copy();
                dialog.ReturnCmNr += new meetkaart_copy.ReturnCm(this.UpdateReturnedCard);
                dialog.sConnection = this.connectionString;
                dialog.sI400 = this.clientName;
                dialog.lvwObjects = this.objectList;
                dialog.sTempFileName = "";
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Builds one clObject per selected row, holding the code in sI600 and the name in sI500.
        /// iTab is 1 for every entry when ExtraTabPage is showing and 0 otherwise. An empty
        /// selection gives an empty list.
        /// </summary>
        public List<clObject> _TObjectenSelected()
        {
            List<clObject> selectedObjects = new List<clObject>();
            foreach (ListViewItem item in this.objectList.SelectedItems)
            {
                clObject selectedObject = new clObject();
                selectedObject.sI600 = item.SubItems[this.CodeColumn.Index].Text;
                selectedObject.sI500 = item.SubItems[this.ColumnName.Index].Text;
                selectedObject.iTab = 0;
                if (this.tabControl.SelectedTab == this.ExtraTabPage)
                {
                    selectedObject.iTab = 1;
                }
                selectedObjects.Add(selectedObject);
            }
            return selectedObjects;
        }

        /// <summary>
        /// Restores a selection saved by _TObjectenSelected. Entries with no matching row are
        /// ignored, and index ends on the row matched for the last such entry.
        /// </summary>
        public void _TObjectenShow(List<clObject> clList, int iTabBlad)
        {
            this.objectList.SelectedItems.Clear();
            int index = -1;
            for (int i = 0; i < clList.Count; i++)
            {
                clObject wanted = clList[i];
                foreach (ListViewItem item in this.objectList.Items)
                {
                    if ((item.SubItems[this.CodeColumn.Index].Text == wanted.sI600) && (item.SubItems[this.ColumnName.Index].Text == wanted.sI500))
                    {
                        item.Selected = item.Focused = true;
                        index = item.Index;
                        break;
                    }
                }
            }
            // The saved tab is honoured only when the list holds exactly one object. Any other
            // count returns to tab 0.
            if (clList.Count == 1)
            {
                if (clList[0].iTab == 1)
                {
                    this.EditGroup.Enabled = false;
                    this.WaitImage.Visible = false;
                    this.isColorApplied = false;
                    bool reload = true;
                    // The search is skipped when the first result row already shows the project's
                    // sI600 and sI500, because the loaded details belong to that object.
                    if ((this.itemList.Items.Count > 0) && (this.itemList.Items[0].SubItems[this.DetailCodeColumn.Index].Text == this.Project.sI600) && (this.itemList.Items[0].SubItems[this.DetailNameColumn.Index].Text == this.Project.sI500))
                    {
                        reload = false;
                    }
                    if (reload)
                    {
                        OdbcConnection connection = new OdbcConnection(this.connectionString);
                        this.RunSearch(connection);
                        connection.Close();
                    }
                    this.tabControl.SelectedIndex = iTabBlad;
                }
                else
                {
                    this.tabControl.SelectedIndex = 0;
                    if (this.PhotoGroup.Visible)
                    {
                        this.PhotoGroup.Visible = false;
                    }
                }
            }
            else
            {
                this.tabControl.SelectedIndex = 0;
            }
            // Photo group visibility follows the status picture's tag and replaces the hide done
            // above. Only "Aanpassen" shows the group.
            if (this.statusPicture.Image.Tag.ToString() == "Aanpassen")
            {
                this.PhotoGroup.Visible = true;
            }
            else
            {
                this.PhotoGroup.Visible = false;
            }
            // index stays -1 when no entry matched; the preview is then cleared instead of a photo
            // being loaded for the last matched row.
            if (index != -1)
            {
                this.objectList.Items[index].EnsureVisible();
                this.objectList.Select();
                this.LoadPhoto(null, this.objectList.Items[index].SubItems[this.CodeColumn.Index].Text, this.objectList.Items[index].SubItems[this.ColumnName.Index].Text);
            }
            else
            {
                this.PreviewImage.Image = null;
            }
        }

        /// <summary>
        /// Saves the grid layout. A failure in classicGrid's own layout pass is ignored so that the
        /// rest still runs.
        /// </summary>
        public void _Opmaken()
        {
            try
            {
                this.classicGrid._Opmaken();
            }
            catch
            {
            }
            // When the Parameters_Grid table is missing, it is created with one prm6 column and
            // one empty row, so Rows[0] below exists.
            try
            {
                DataRow existingRow = this.LayoutDataSet.Tables["Parameters_Grid"].Rows[0];
            }
            catch
            {
                this.LayoutDataSet.Tables.Add("Parameters_Grid");
                this.LayoutDataSet.Tables["Parameters_Grid"].Columns.Add("prm6");
                this.LayoutDataSet.Tables["Parameters_Grid"].Rows.Add(new object[0]);
            }
            DataRow layoutRow = this.LayoutDataSet.Tables["Parameters_Grid"].Rows[0];
            layoutRow["prm6"] = "";
            // Widths are joined with a trailing bar, so widths of 80, 120 and 0 give "80|120|0|".
            for (int i = 0; i < this.objectList.Columns.Count; i++)
            {
                layoutRow["prm6"] = layoutRow["prm6"] + this.objectList.Columns[i].Width.ToString() + "|";
            }
            try
            {
                // The view is sorted on t9045 so that Find can look a column up by its Tag.
                // Columns whose tag is not in the table are not saved.
                DataView columnView = new DataView(this.LayoutDataSet.Tables["Parameters_grid_column"], "", "t9045", DataViewRowState.CurrentRows);
                for (int column = 0; column < this.itemList.Columns.Count; column++)
                {
                    int found = columnView.Find(this.itemList.Columns[column].Tag.ToString());
                    if (found > -1)
                    {
                        // Pads the display index to two digits: 3 becomes "003" and then "03",
                        // while 12 becomes "0012" and then "12".
                        string displayIndex = "00" + this.itemList.Columns[column].DisplayIndex.ToString();
                        columnView[found]["t9060"] = displayIndex.Substring(displayIndex.Length - 2, 2);
                        int width = this.itemList.Columns[column].Width;
                        // While IncludeExtraOption is unchecked, six tagged columns save the
                        // widths held in columnWidths[0] to [5] instead of their current width.
                        // The mapping is t963, t950, t956, t966, t954 and t961 in that order.
                        if (this.IncludeExtraOption.CheckState == CheckState.Unchecked)
                        {
                            if (this.itemList.Columns[column].Tag.ToString() == "t963")
                            {
                                width = this.columnWidths[0];
                            }
                            if (this.itemList.Columns[column].Tag.ToString() == "t950")
                            {
                                width = this.columnWidths[1];
                            }
                            if (this.itemList.Columns[column].Tag.ToString() == "t956")
                            {
                                width = this.columnWidths[2];
                            }
                            if (this.itemList.Columns[column].Tag.ToString() == "t966")
                            {
                                width = this.columnWidths[3];
                            }
                            if (this.itemList.Columns[column].Tag.ToString() == "t954")
                            {
                                width = this.columnWidths[4];
                            }
                            if (this.itemList.Columns[column].Tag.ToString() == "t961")
                            {
                                width = this.columnWidths[5];
                            }
                        }
                        columnView[found]["prm6"] = width.ToString();
                        // The t9063 flag comes from the current width, not the substituted one. So
                        // a t963 column shown at width 0 with columnWidths[0] of 90 saves prm6
                        // "90" and t9063 "00".
                        if (this.itemList.Columns[column].Width > 0)
                        {
                            columnView[found]["t9063"] = "true";
                        }
                        else
                        {
                            columnView[found]["t9063"] = "00";
                        }
                    }
                }
                // The file goes to Interview\gridlayout.xml under the roaming application-data
                // folder, and the directory is created when it is absent. Any exception in this
                // block, such as a missing column table or a write failure, is swallowed, and the
                // layout is then not saved.
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                folder = Path.Combine(folder, "Interview");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                this.LayoutDataSet.WriteXml(folder + @"\gridlayout.xml");
                this.LayoutDataSet.Dispose();
                columnView.Dispose();
            }
            catch
            {
            }
        }
    }
}
