/*
 * Event handlers for a partial form class that act on the focused or selected rows of several list
 * views. They open report, change, validation, filter, matrix and attachment dialogs, copy a
 * measure card location from one object to another, and delete or copy tw1502 link rows with SQL
 * built by string concatenation. Keys travel as '|'-separated strings in list item tags and
 * subitem texts, and each handler splits them and uses the fields by position. Every value placed
 * inside a quoted SQL literal goes through EscapeSqlLiteral first. Copy must run before paste:
 * paste reads the XML file that copy writes, and it only goes on when the clipboard holds the
 * exact marker text that copy sets.
 */
namespace conditie {
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for conditie.
    /// </summary>
    public partial class conditie : System.Windows.Forms.Form {

        /// <summary>
        /// Doubles every single quote so the value can sit between the quotes of an SQL string
        /// literal, and returns null unchanged. For example, O'Neil becomes O''Neil, which the
        /// database reads back as O'Neil.
        /// </summary>
        private static string EscapeSqlLiteral(string value) {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Subitem 1 of the focused row holds "object|subobject" and subitem 0 holds the measure
        /// card number. The data is gathered into a DataSet, written to a temp XML file, and the
        /// user then picks a report. The reporting form opens with both the file name and the
        /// chosen report name.
        /// </summary>
        private void OpenSelectedReport(object sender, System.EventArgs e) {
            if (this.DetailListView.FocusedItem == null) {
                return;
            }
            string location = this.DetailListView.FocusedItem.SubItems[1].Text;
            string measureCard = this.DetailListView.FocusedItem.SubItems[0].Text;
            // Subitem 1 must contain at least one '|'. For "A12|3", objectCode is "A12" and
            // subObject is "3"; text without a '|' makes parts[1] throw.
            string[] parts = location.Split('|');
            string objectCode = parts[0].ToString();
            string subObject = parts[1].ToString();

            // The wait cursor covers only the data fetch and the XML write. It is reset before the
            // report selector dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            cm_mjp.Cm_and_Mjp cmAndMjp = new cm_mjp.Cm_and_Mjp();
            cmAndMjp.sKlant = this.clientName;
            cmAndMjp.sConnection = this.connectionString;
            cmAndMjp.sLogo = this.logoPath;
            cmAndMjp.sFotoDir = Project.sMapFoto;
            DataSet data = cmAndMjp._GetAll(objectCode, subObject, measureCard);
            cmAndMjp.Dispose();

            string tempFile;
            // GetTempFileName creates an empty file with a unique name, and WriteXml then
            // overwrites it. The reporting form receives only this path, so the file must exist
            // when report.Show runs.
            tempFile = Path.GetTempFileName();
            data.WriteXml(tempFile);
            data.Dispose();
            Cursor.Current = Cursors.Default;
            // The selector receives the standard report from the startup folder as its default.
            // Its sParam result, read after ShowDialog returns and before Dispose, replaces
            // reportName.
            string reportName = Application.StartupPath + "\\" + "Metingen_standard.rpt";
            SelectReport.ShowReports selector = new SelectReport.ShowReports(reportName, "cm", Project.sMapRep);
            selector.ShowDialog();reportName = selector.sParam;
            selector.Dispose();
            // Constants.cCancel from the selector means cancelled. The temp file stays on disk.
            if (reportName == Constants.cCancel) {
                return;
            }
            reporting report = new reporting();
            report.sTempFileName = tempFile;
            report.sReportName = reportName;
            report.Show();
        }
        /// <summary>
        /// Stops with a message only when nothing is focused and the list is empty. When there are
        /// items but no focus, the first item is used instead.
        /// </summary>
        private void OpenChangeForm(object sender, System.EventArgs e) {
            if (this.itemList.FocusedItem == null && this.itemList.Items.Count == 0) {
                MessageBox.Show("Geen opname gevonden!", "CONDITIEMETING");
                return;
            }
            // The dialog gets its client, user and version from label texts on this form, not from
            // clientName.
            cm_change_old.MainForm change = new cm_change_old.MainForm();
            change.sKlant = customerLabel.Text;
            change.sUser = userLabel.Text;
            change.sVersion = statusLabel3.Text;
            change.sConnection = this.connectionString;
            change.sVrijveld = this.cFilters.objreg1_naam;

            string text = "";
            if (this.itemList.FocusedItem == null) {
                text = this.itemList.Items[0].Tag.ToString();
            } else {
                text = this.itemList.FocusedItem.Tag.ToString();
            }

            string[] psplit = text.Split('|');         // obj|sub|mk
            change.sObj = psplit[0];
            change.sSub = psplit[1];
            change.sMk = psplit[2];
            // Joins tag fields 3, 4, 5, 7 and 6 with '^', so the tag needs at least eight fields.
            // For "O|S|12|D|E|C|R|V" this gives "D^E^C^V^R": fields 7 and 6 swap places.
            change.sSendCode = psplit[3] + "^" + psplit[4] + "^" + psplit[5] + "^" + psplit[7] + "^" + psplit[6];
            change.ShowDialog();
            change.Dispose();
        }

        /// <summary>
        /// Looks up the tz1500 gid for a key of eight '|' fields, in this order: object, subobject,
        /// measure card, deel, element, risico, comp, event. Returns the first matching row, or
        /// null when no adapter is made or nothing matches.
        /// </summary>
        private System.Data.DataRow FindRecordRow(string key, OdbcConnection connection) {
            string keyText = key;

            string[] keys = keyText.Split('|');
            string[] parts = new string[19];
            // Quoted SQL fragments sit in the even slots and escaped values in the odd slots. Slot
            // 18 closes the last literal.
            parts[0] = "select tz1500.gid from tz1500,tw1200,tw1250,tz1400,tw1102,tw1120 where tz1500.IND_KLANT='";
            parts[1] = EscapeSqlLiteral(this.clientName);
            parts[2] = "' and tz1500.IND_OBJECT='";
            parts[3] = EscapeSqlLiteral(keys[0].ToString());
            parts[4] = "' and tz1500.IND_SUBOBJ='";
            parts[5] = EscapeSqlLiteral(keys[1].ToString());
            parts[6] = "' and tz1500.MK_NUM='";
            parts[7] = EscapeSqlLiteral(keys[2].ToString());
            parts[8] = "' and tw1250.CD_DEEL='";
            parts[9] = EscapeSqlLiteral(keys[3].ToString());
            parts[10] = "' and tw1250.CD_ELEMENT='";
            parts[11] = EscapeSqlLiteral(keys[4].ToString());
            parts[12] = "' and tw1250.CD_RISICO='";
            parts[13] = EscapeSqlLiteral(keys[5].ToString());
            parts[14] = "' and tw1250.CD_COMP='";
            parts[15] = EscapeSqlLiteral(keys[6].ToString());
            parts[16] = "' and tw1250.CD_EVENT='";
            parts[17] = EscapeSqlLiteral(keys[7].ToString());
            parts[18] = "'";

            string sql = string.Concat(parts);
            // A null adapter from CreateAdapter ends the lookup with a null result before any
            // query runs.
            OdbcDataAdapter adapter = this.CreateAdapter(sql, connection);
            if (adapter == null) {
                return null;
            }

            DataSet data = new DataSet();
            adapter.Fill(data);
            adapter.Dispose();
            System.Data.DataRow result = null;

            // Rows[0] throws when the query returns no rows. The empty catch turns that case into
            // a null result.
            try {
                result = data.Tables[0].Rows[0];
            } catch {
            }
            data.Dispose();
            return result;
        }
        /// <summary>
        /// Empties the Tag of objectList and then reruns OnTabSelected with a null sender and null
        /// args, so that handler has to accept nulls.
        /// </summary>
        private void ResetSourceFilter(object sender, System.EventArgs e) {
            this.objectList.Tag = "";
            this.OnTabSelected(null, null);
        }
        /// <summary>
        /// Does nothing unless a row in DetailList has focus.
        /// </summary>
        private void ProcessPendingEntry(object sender, System.EventArgs e) {
            if (this.DetailList.FocusedItem == null) {
                return;
            }
            this.BuildAndEditDefects();
        }
        /// <summary>
        /// The measurement key comes from the focused itemList tag: object, subobject, card, deel,
        /// element, comp, risico, event. The action gid is the first field of the focused
        /// DetailList tag.
        /// </summary>
        private void RemovePendingItem(object sender, System.EventArgs e) {
            if (this.DetailList.FocusedItem == null) {
                return;
            }
            // Answering No leaves both the database and the list as they were.
            if (MessageBox.Show("Koppeling verwijderen?", "CONDITIEMETING", MessageBoxButtons.YesNo) == DialogResult.No) {
                return;
            }

            string measurement = this.itemList.FocusedItem.Tag.ToString();
            string[] keys = measurement.Split('|');
            string sql;
            // With more than one link row, only the matching tw1502 row is deleted and the row is
            // removed from the list in place. The last row takes the other branch instead.
            if (this.DetailList.Items.Count > 1) {
                string[] actionParts = this.DetailList.FocusedItem.Tag.ToString().Split('|');
                string[] parts = new string[21];
                parts[0] = "delete from tw1502 where IND_KLANT='";
                parts[1] = EscapeSqlLiteral(this.clientName);
                parts[2] = "' and IND_OBJECT='";
                parts[3] = EscapeSqlLiteral(keys[0].ToString());
                parts[4] = "' and IND_SUBOBJ='";
                parts[5] = EscapeSqlLiteral(keys[1].ToString());
                parts[6] = "' and MK_NUM='";
                parts[7] = EscapeSqlLiteral(keys[2].ToString());
                parts[8] = "' and CD_DEEL='";
                parts[9] = EscapeSqlLiteral(keys[3].ToString());
                parts[10] = "' and CD_ELEMENT='";
                parts[11] = EscapeSqlLiteral(keys[4].ToString());
                parts[12] = "' and CD_COMP='";
                parts[13] = EscapeSqlLiteral(keys[5].ToString());
                parts[14] = "' and CD_RISICO='";
                parts[15] = EscapeSqlLiteral(keys[6].ToString());
                parts[16] = "' and CD_EVENT='";
                parts[17] = EscapeSqlLiteral(keys[7].ToString());
                parts[18] = "' and GID_ACTIE='";
                parts[19] = EscapeSqlLiteral(actionParts[0].ToString());
                parts[20] = "'";
                sql = string.Concat(parts);

                this.ExecuteSql(sql);
                // Removing the row locally avoids a reload. The return skips the
                // ProcessSelectedItem refresh at the end of the method.
                this.DetailList.FocusedItem.Remove();
                return;
            } else {
                string[] linkParts = this.DetailList.FocusedItem.Tag.ToString().Split('|');
                string[] parts = new string[23];
                parts[0] = "delete from tw1502 where IND_KLANT='";
                parts[1] = EscapeSqlLiteral(this.clientName);
                parts[2] = "' and CD_ACTIE='";
                // In the last-row case, the delete also requires CD_ACTIE to equal DefaultDefect.
                // A link with any other action code stays in the table.
                parts[3] = EscapeSqlLiteral(this.DefaultDefect);
                parts[4] = "' and IND_OBJECT='";
                parts[5] = EscapeSqlLiteral(keys[0].ToString());
                parts[6] = "' and IND_SUBOBJ='";
                parts[7] = EscapeSqlLiteral(keys[1].ToString());
                parts[8] = "' and MK_NUM='";
                parts[9] = EscapeSqlLiteral(keys[2].ToString());
                parts[10] = "' and CD_DEEL='";
                parts[11] = EscapeSqlLiteral(keys[3].ToString());
                parts[12] = "' and CD_ELEMENT='";
                parts[13] = EscapeSqlLiteral(keys[4].ToString());
                parts[14] = "' and CD_COMP='";
                parts[15] = EscapeSqlLiteral(keys[5].ToString());
                parts[16] = "' and CD_RISICO='";
                parts[17] = EscapeSqlLiteral(keys[6].ToString());
                parts[18] = "' and CD_EVENT='";
                parts[19] = EscapeSqlLiteral(keys[7].ToString());
                parts[20] = "' and GID_ACTIE='";
                parts[21] = EscapeSqlLiteral(linkParts[0].ToString());
                parts[22] = "'";
                sql = string.Concat(parts);
                this.ExecuteSql(sql);
            }

            // Only the single-row branch gets here. It reloads the lists through
            // ProcessSelectedItem with null arguments.
            this.ProcessSelectedItem(null, null);
        }
        /// <summary>
        /// Reruns the last search. Both arguments are null.
        /// </summary>
        private void OnRefreshClick(object sender, System.EventArgs e) {
            this.RerunSearch(null, null);
        }
        private void OnRisicoMatrixClick(object sender, System.EventArgs e) {
            Cm_RisicoMatrix();
        }
        /// <summary>
        /// Public entry point that the click handler also uses. The matrix dialog gets the
        /// parameters, the project, the current user, the client and the IsSigned flag, and then
        /// runs modally.
        /// </summary>
        public void Cm_RisicoMatrix() {
            matrices.matrix matrix = new matrices.matrix { cParms = cParms, cPrj = Project, CurUser = sPar_User, sKlant = clientName, bNen = IsSigned };
            matrix.ShowDialog();
            matrix.Dispose();
        }
        /// <summary>
        /// Builds a one-table DataSet "t" with one row per selected objectList item, taking the
        /// deel and element codes from the CodeColumn and ColumnName subitems. With no selection
        /// the table is empty but still gets passed.
        /// </summary>
        private void OpenFilterDialog(object sender, System.EventArgs e) {
            DataSet data = new DataSet();
            DataTable table = data.Tables.Add("t");
            DataColumn partColumn = data.Tables["t"].Columns.Add("deel");
            DataColumn elementColumn = data.Tables["t"].Columns.Add("element");
            foreach (System.Windows.Forms.ListViewItem lv in this.objectList.SelectedItems) {
                // Adding an empty object array creates a row with default values. The two columns
                // are then filled by name.
                DataRow row = data.Tables["t"].Rows.Add(new object[0]);
                row["deel"] = lv.SubItems[this.CodeColumn.Index].Text;
                row["element"] = lv.SubItems[this.ColumnName.Index].Text;
            }
            cm_cob.cm_filter filter = new cm_cob.cm_filter();
            filter.dsReeks = data;
            filter.sKlant = this.clientName;
            filter.sConnection = this.connectionString;
            filter.sVrijveld = this.cFilters.objreg1_naam;
            filter.ShowDialog();
            filter.Dispose();
            // The DataSet is disposed only after the modal filter dialog has closed.
            data.Dispose();
        }
        /// <summary>
        /// Turns objectList back on once the background work ends. The loading dialog is closed and
        /// disposed only if it is still visible.
        /// </summary>
        private void OnWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            this.objectList.Enabled = true;
            if (this.loadingDialog.Visible) {
                this.loadingDialog.Close();
                this.loadingDialog.Dispose();
            }
        }
        /// <summary>
        /// Rows whose text is "CASK rapport" are skipped. For other rows, subitem 1 gives the
        /// object and subobject, and field 4 of the row's '|'-separated tag becomes sPve.
        /// </summary>
        private void OpenValidation(object sender, System.EventArgs e) {
            if (this.DetailListView.FocusedItem == null) {
                return;
            }
            if (this.DetailListView.FocusedItem.Text == "CASK rapport") {
                return;
            }
            string location = this.DetailListView.FocusedItem.SubItems[1].Text;
            string measureCard = this.DetailListView.FocusedItem.SubItems[0].Text;
            string[] parts = location.Split('|');
            string objectCode = parts[0].ToString();
            string subObject = parts[1].ToString();
            string tag = this.DetailListView.FocusedItem.Tag.ToString();
            parts = tag.Split('|');
            validatie_cm.validatie validatie = new validatie_cm.validatie { sValidatie = validationCode, sKlant = clientName, sI600 = objectCode, sI500 = subObject, sT700 = measureCard, sPve = parts[4], sConnection = connectionString };
            validatie.ShowDialog();
            // The code the dialog hands back is stored in validationCode and passed into the next
            // validation dialog, so it carries over between calls.
            this.validationCode = validatie.sValidatie;
            validatie.Dispose();
        }
        private void OnProcessClick(object sender, System.EventArgs e) {
            this.BuildAndEditDefects();
        }
        /// <summary>
        /// Returns {width, height}, both starting at zero. A failure while reading Width or Height
        /// is swallowed and leaves the values not yet read at zero.
        /// </summary>
        private int[] GetImageSize(string path) {
            int[] size = new int[2];
            size[0] = (size[1] = 0);
            // The Bitmap keeps the image file open until Dispose runs below.
            Image image = new Bitmap(path);
            try {
                size[0] = image.Width;
                size[1] = image.Height;
            } catch {
            }
            image.Dispose();
            return size;
        }
        /// <summary>
        /// Writes the source location (client, object, subobject, card) as a one-row CM table to
        /// ModusCM.xml in the roaming application data folder. It then puts a fixed marker text on
        /// the clipboard.
        /// </summary>
        private void CopyToClipboard(object sender, System.EventArgs e) {
            if (this.DetailListView.FocusedItem == null) {
                return;
            }
            // Rows for locations added on site cannot be copied.
            if (this.DetailListView.FocusedItem.Text == "Op locatie toegevoegd") {
                return;
            }
            string text = "";
            string text2 = "";
            string value = "";
            // The copy runs only when the list has more than one row. With one row it returns
            // without a message.
            if (this.DetailListView.Items.Count > 1) {
                string location = this.DetailListView.FocusedItem.SubItems[1].Text;
                text = this.DetailListView.FocusedItem.SubItems[0].Text;
                string[] parts = location.Split('|');
                text2 = parts[0].ToString();
                value = parts[1].ToString();
            } else {
                return;
            }

            // PasteFromClipboard reads this same path. Each copy overwrites the file, so only the
            // most recent location can be pasted.
            string value2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ModusCM.xml";
            DataTable dataTable = new DataTable("CM");
            dataTable.Columns.Add("IND_KLANT");
            dataTable.Columns.Add("IND_OBJECT");
            dataTable.Columns.Add("IND_SUBOBJ");
            dataTable.Columns.Add("MK_NUM");
            DataRow dataRow = dataTable.Rows.Add(new object[0]);
            dataRow["IND_KLANT"] = this.clientName;
            dataRow["IND_OBJECT"] = text2;
            dataRow["IND_SUBOBJ"] = value;
            dataRow["MK_NUM"] = text;
            dataRow.EndEdit();
            // The table is written as a whole. Paste reads it back through a DataSet and takes
            // Tables[0].Rows[0].
            dataTable.WriteXml(value2);
            dataTable.Dispose();
            Clipboard.Clear();
            // The clipboard carries only this marker and the location data stays in the file.
            // Paste compares the clipboard text against this exact string.
            Clipboard.SetText("Copy meetkaart");

            to_messagebox dialog = new to_messagebox("Conditiemeting", "Locatie " + text + " is gekopieerd naar het klembord.", 800, StatusLabel2);
            dialog.ShowDialog();
            dialog.Dispose();
        }
        /// <summary>
        /// Copies the measure card recorded by CopyToClipboard to a target object and subobject. If
        /// the card number is already used at the target, the user picks a new numeric number
        /// first.
        /// </summary>
        private void PasteFromClipboard(object sender, System.EventArgs e) {
            if (!Clipboard.ContainsText()) {
                return;
            }

            string text = Clipboard.GetText();
            if (text != "Copy meetkaart") {
                MessageBox.Show("Er is niks gekopieerd.", "CONDITIEMETING");
                return;
            }
            string targetObject = "";
            string targetSubObject = "";
            string targetMeasureCard = "";
            string[] array;
            // The target comes from SelectionLabel.Tag when there is no focused row, when the
            // focused row is an on-site addition, or when the list has only one row. Otherwise it
            // comes from subitem 1 of the focused row.
            if (this.DetailListView.FocusedItem == null || this.DetailListView.FocusedItem.Text == "Op locatie toegevoegd") {
                // The tag holds "object:subobject". Trim strips spaces, so "A12 : 3" gives "A12"
                // and "3".
                array = this.SelectionLabel.Tag.ToString().Split(new char[]
                {
                    ':'
                });
                targetObject = array[0].ToString().Trim();
                targetSubObject = array[1].ToString().Trim();
            } else if (this.DetailListView.Items.Count > 1) {
                string value = this.DetailListView.FocusedItem.SubItems[1].Text;
                string[] parts = value.Split('|');
                targetObject = parts[0].ToString();
                targetSubObject = parts[1].ToString();
            } else {
                array = this.SelectionLabel.Tag.ToString().Split(new char[]
                {
                    ':'
                });
                targetObject = array[0].ToString().Trim();
                targetSubObject = array[1].ToString().Trim();
            }
            DataSet dataSet = new DataSet();
            // Reads the file that the last copy wrote. Row 0 holds the source client, object,
            // subobject and card.
            dataSet.ReadXml(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ModusCM.xml");
            DataRow dataRow = dataSet.Tables[0].Rows[0];
            string sourceMeasureCard = dataRow["MK_NUM"].ToString();
            string sourceObject = dataRow["IND_OBJECT"].ToString();
            string sourceSubObject = dataRow["IND_SUBOBJ"].ToString();
            string sourceClient = dataRow["IND_KLANT"].ToString();
            // Lists every card at the target so a clash with the source card number can be found.
            string cmdText = "select gid, MK_NUM from tw1500 where IND_KLANT='" + EscapeSqlLiteral(this.clientName) + "' and IND_OBJECT='" + EscapeSqlLiteral(targetObject) + "' and IND_SUBOBJ='" + EscapeSqlLiteral(targetSubObject) + "'";
            OdbcDataAdapter dataAdapter = this.OpenAdapter(cmdText);
            DataSet dataSet2 = new DataSet();
            dataAdapter.Fill(dataSet2);
            bool flag = false;
            if (dataSet2.Tables[0].Rows.Count > 0) {
                for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++) {
                    // Trimmed target numbers are compared with the untrimmed source number. A
                    // match sets flag and stops the scan.
                    if (dataSet2.Tables[0].Rows[i]["MK_NUM"].ToString().Trim() == sourceMeasureCard) {
                        flag = true;
                        break;
                    }
                }
            }
            clipboard.meetkaart_paste meetkaart_paste = new clipboard.meetkaart_paste();
            meetkaart_paste.dsReeks = dataSet2;
            // Without a clash, the card keeps its source number. The paste dialog opens only when
            // flag is set, and it receives the existing target cards through dsReeks.
            targetMeasureCard = sourceMeasureCard;
            meetkaart_paste.sMk = sourceMeasureCard;
            int num;
            if (flag) {
                meetkaart_paste.ShowDialog();
                dataSet2.Dispose();
                // Cancelling the dialog ends the paste without copying anything.
                if (!meetkaart_paste.bOk) {
                    meetkaart_paste.Dispose();
                    return;
                }
                targetMeasureCard = meetkaart_paste.sMk;
                // The number the user picks must parse as an int. For example, "12" is accepted
                // and "12a" is rejected.
                if (!int.TryParse(targetMeasureCard, out num)) {
                    MessageBox.Show("Meetkaartnummer moet numeriek zijn.", "CONDITIEMETING");
                    return;
                }
            }
            meetkaart_paste.sDecimal = this.sDecimal;
            meetkaart_paste.sDateFor = this.sDateFor;
            // The decimal and date formats must be set before this call. Its result decides which
            // branch runs below, and sM700 is read before Dispose.
            bool flag2 = meetkaart_paste._CopyKaart_CM(sourceClient, sourceObject, sourceSubObject, sourceMeasureCard, this.clientName, targetObject, targetSubObject, targetMeasureCard, this.connectionString);
            string[] sM = meetkaart_paste.sM700;
            meetkaart_paste.Dispose();
            if (flag2)
            {
                // On success a new row is added: text sM[3], and subitem 1 joins sM[1] and sM[2]
                // with " | ". The tag combines sM fields with the date and name of the focused
                // objectList row.
                ListViewItem listViewItem = this.DetailListView.Items.Add(sM[3]);
                listViewItem.SubItems.Add(sM[1] + " | " + sM[2]);
                listViewItem.SubItems.Add("");
                listViewItem.Tag = string.Concat(new string[]
                {
                    sM[4],
                    " en ",
                    sM[6],
                    " | ",
                    sM[7],
                    " | ",
                    sM[8],
                    " | ",
                    sM[8],
                    " | ",
                    this.objectList.FocusedItem.SubItems[this.HeaderDatum.Index].Text,
                    (" | "),
                    this.objectList.FocusedItem.SubItems[this.HeaderNaam.Index].Text
                });
                
                listViewItem.SubItems[2].Tag = "X";
                

                to_messagebox dialog = new to_messagebox("Conditiemeting", "Locatie " + sourceMeasureCard + " (" + targetMeasureCard, 1000, StatusLabel2);
                dialog.ShowDialog();
                dialog.Dispose();

                return;
            }

            // A false result from _CopyKaart_CM ends here. No list row is added, and a different
            // message is shown.
            to_messagebox dialog2 = new to_messagebox("Conditiemeting", "Locatie " + sourceMeasureCard + " (loze locatie) toegevoegd.", 1000, StatusLabel2);
            dialog2.ShowDialog();
            dialog2.Dispose();
        }
        /// <summary>
        /// Opens the cm_and_mjp dialog for an XML file only when the file has a Bijlage table with
        /// at least one row. The external flag and the file name are passed through unchanged.
        /// </summary>
        private void OpenMjpFromFile(string fileName, bool external) {
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(fileName);
            DataTable dataTable = dataSet.Tables["Bijlage"];
            // flag is true when the Bijlage table is missing or has no rows, and in that case the
            // method returns without opening a dialog.
            bool flag = dataTable == null;
            if (!flag && dataSet.Tables["Bijlage"].Rows.Count == 0) {
                flag = true;
            }
            dataSet.Tables["Options"].Rows[0]["FILENAME"].ToString();
            dataSet.Dispose();
            if (flag) {
                return;
            }
            mjp_cm.cm_and_mjp cm_and_mjp = new mjp_cm.cm_and_mjp();
            cm_and_mjp.sConnection = this.connectionString;
            cm_and_mjp.sKlant = this.clientName;
            cm_and_mjp.bExtern = external;
            cm_and_mjp.sDatFor = this.sDateFor;
            cm_and_mjp.sTempFile = fileName;
            cm_and_mjp.ShowDialog();
            cm_and_mjp.Dispose();
        }
        /// <summary>
        /// Deletes one tw1502 link per selected row. The text of subitem 9 is the key with '.' for
        /// '|', so it splits on '.' into the six fields deel.element.comp.event.risico.actie.
        /// </summary>
        private void ProcessSelectedRecords(object sender, System.EventArgs e) {
            if (this.ContextListView.SelectedItems.Count == 0) {
                return;
            }
            if (MessageBox.Show("Toch kopieren?", "CONDITIE", MessageBoxButtons.YesNo) == DialogResult.No) {
                return;
            }
            // The progress panel is set up for the number of selected rows. The bar then steps
            // once for each row processed.
            int start = 0;
            int count = ContextListView.SelectedItems.Count;
            this.PositionProgressPanel(start, count);
            this.progressBar.Value = 0;
            // Every delete uses the object and subobject of the focused objectList row, and the
            // card number comes from subitem 0 of each selected row.
            string text = this.objectList.FocusedItem.SubItems[this.CodeColumn.Index].Text;
            string text2 = this.objectList.FocusedItem.SubItems[this.ColumnName.Index].Text;
            foreach (System.Windows.Forms.ListViewItem listViewItem in this.ContextListView.SelectedItems) {
                this.progressBar.Value++;
                this.progressGroup.Refresh();
                string str = listViewItem.SubItems[9].Text;
                char[] separator = new char[]
                {
                    '.'
                };
                string[] array = str.Split(separator);
                string[] parts = new string[21];
                parts[0] = "delete from tw1502 where IND_KLANT='";
                parts[1] = EscapeSqlLiteral(this.clientName);
                parts[2] = "' and IND_OBJECT='";
                parts[3] = EscapeSqlLiteral(text);
                parts[4] = "' and IND_SUBOBJ='";
                parts[5] = EscapeSqlLiteral(text2);
                parts[6] = "' and MK_NUM='";
                parts[7] = EscapeSqlLiteral(listViewItem.SubItems[0].Text);
                parts[8] = "' and CD_DEEL='";
                parts[9] = EscapeSqlLiteral(array[0]);
                parts[10] = "' and CD_ELEMENT='";
                parts[11] = EscapeSqlLiteral(array[1]);
                parts[12] = "' and CD_COMP='";
                parts[13] = EscapeSqlLiteral(array[2]);
                parts[14] = "' and CD_RISICO='";
                // Field 4 of the dotted key goes to CD_RISICO and field 3 to CD_EVENT, so the
                // columns follow the comp.event.risico order of the key.
                parts[15] = EscapeSqlLiteral(array[4]);
                parts[16] = "' and CD_EVENT='";
                parts[17] = EscapeSqlLiteral(array[3]);
                parts[18] = "' and GID_ACTIE='";
                parts[19] = EscapeSqlLiteral(array[5]);
                parts[20] = "'";
                string oItem = string.Concat(parts);
                // Each statement is echoed to the console before it runs.
                Console.WriteLine(oItem);
                this.ExecuteSql(oItem);
            }
            // The bar is reset and the panel hidden only after all deletes have run. The selected
            // rows are removed from the list after that.
            this.progressBar.Value = 0;
            this.progressGroup.Hide();
            foreach (System.Windows.Forms.ListViewItem selected in this.ContextListView.SelectedItems) {
                selected.Remove();
            }
        }
        /// <summary>
        /// Works like ProcessSelectedRecords, except that the key comes from the Tag of subitem 9
        /// and is split on '|'. For the tag "D|E|C|V|R|17", CD_DEEL is D, CD_ELEMENT is E, CD_COMP
        /// is C, CD_EVENT is V, CD_RISICO is R and GID_ACTIE is 17.
        /// </summary>
        private void ProcessSelectedRecordsTagged(object sender, System.EventArgs e) {
            if (this.ContextListView.SelectedItems.Count == 0) {
                return;
            }
            if (MessageBox.Show("Toch kopieren?", "CONDITIE", MessageBoxButtons.YesNo) == DialogResult.No) {
                return;
            }
            int start = 0;
            int count = ContextListView.SelectedItems.Count;
            this.PositionProgressPanel(start, count);
            this.progressBar.Value = 0;
            string text = this.objectList.FocusedItem.SubItems[this.CodeColumn.Index].Text;
            string text2 = this.objectList.FocusedItem.SubItems[this.ColumnName.Index].Text;
            foreach (System.Windows.Forms.ListViewItem listViewItem in this.ContextListView.SelectedItems) {
                this.progressBar.Value++;
                this.progressGroup.Refresh();
                string str = listViewItem.SubItems[9].Tag.ToString();
                char[] separator = new char[]
                {
                    '|'
                };
                string[] array = str.Split(separator);
                string[] array2 = new string[21];
                array2[0] = "delete from tw1502 where IND_KLANT='";
                array2[1] = EscapeSqlLiteral(this.clientName);
                array2[2] = "' and IND_OBJECT='";
                array2[3] = EscapeSqlLiteral(text);
                array2[4] = "' and IND_SUBOBJ='";
                array2[5] = EscapeSqlLiteral(text2);
                array2[6] = "' and MK_NUM='";
                array2[7] = EscapeSqlLiteral(listViewItem.SubItems[0].Text);
                array2[8] = "' and CD_DEEL='";
                array2[9] = EscapeSqlLiteral(array[0]);
                array2[10] = "' and CD_ELEMENT='";
                array2[11] = EscapeSqlLiteral(array[1]);
                array2[12] = "' and CD_COMP='";
                array2[13] = EscapeSqlLiteral(array[2]);
                array2[14] = "' and CD_EVENT='";
                array2[15] = EscapeSqlLiteral(array[3]);
                array2[16] = "' and CD_RISICO='";
                array2[17] = EscapeSqlLiteral(array[4]);
                array2[18] = "' and GID_ACTIE='";
                array2[19] = EscapeSqlLiteral(array[5]);
                array2[20] = "'";
                string oItem = string.Concat(array2);
                Console.WriteLine(oItem);
                this.ExecuteSql(oItem);
            }
            this.progressBar.Value = 0;
            this.progressGroup.Hide();
            foreach (System.Windows.Forms.ListViewItem selected in this.ContextListView.SelectedItems) {
                selected.Remove();
            }
        }
        /// <summary>
        /// Copies the tw1502 rows behind every row added on site into twh1502 with INSERT ...
        /// SELECT, over one connection that this method opens itself. A connection failure shows
        /// its message and stops before any row is read.
        /// </summary>
        private void ExportRecords(object sender, System.EventArgs e) {
            // The message caption starts as this text and becomes CONDITIEMETING only when the
            // whole loop finishes. If an exception is caught, the partial count is shown with the
            // first caption.
            string str = "Actieveld moet gevuld zijn!";
            int num2 = 0;
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = this.connectionString;
            try {
                connection.Open();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }

            // Client, object and subobject come from the first row's tag, not from clientName, so
            // the list must hold at least one row.
            string[] strArray = this.ContextListView.Items[0].Tag.ToString().Split(new char[] { '|' });
            try {
                string sStatement = "";
                for (int i = 0; i < this.ContextListView.Items.Count; i++) {
                    // Only rows whose subitem 1 starts with the on-site marker are copied. Their
                    // key is in the Tag of subitem 9, in the order
                    // deel|element|comp|event|risico|actie.
                    if (this.ContextListView.Items[i].SubItems[1].Text.StartsWith("Op locatie toegevoegd")) {

                        string str3 = this.ContextListView.Items[i].SubItems[9].Tag.ToString();
                        char[] separator = new char[] { '|' };
                        string[] strArray2 = str3.Split(separator);
                        string[] parts = new string[21];
                        parts[0] = "Insert into twh1502 select * from tw1502 where IND_KLANT='";
                        parts[1] = EscapeSqlLiteral(strArray[0]);
                        parts[2] = "' and IND_OBJECT='";
                        parts[3] = EscapeSqlLiteral(strArray[1]);
                        parts[4] = "' and IND_SUBOBJ='";
                        parts[5] = EscapeSqlLiteral(strArray[2]);
                        parts[6] = "' and MK_NUM='";
                        // Here the card number comes from subitem 10, whereas the delete handlers
                        // use subitem 0.
                        parts[7] = EscapeSqlLiteral(this.ContextListView.Items[i].SubItems[10].Text);
                        parts[8] = "' and CD_DEEL='";
                        parts[9] = EscapeSqlLiteral(strArray2[0].ToString());
                        parts[10] = "' and CD_ELEMENT='";
                        parts[11] = EscapeSqlLiteral(strArray2[1].ToString());
                        parts[12] = "' and CD_COMP='";
                        parts[13] = EscapeSqlLiteral(strArray2[2].ToString());
                        parts[14] = "' and CD_EVENT='";
                        parts[15] = EscapeSqlLiteral(strArray2[3].ToString());
                        parts[16] = "' and CD_RISICO='";
                        parts[17] = EscapeSqlLiteral(strArray2[4].ToString());
                        parts[18] = "' and GID_ACTIE='";
                        parts[19] = EscapeSqlLiteral(strArray2[5].ToString());
                        parts[20] = "'";
                        sStatement = string.Concat(parts);
                        this.ExecuteCommand(sStatement, connection);
                        // num2 counts the statements sent, not the rows inserted, and it is the
                        // number shown in the closing message.
                        num2++;
                    }
                }
                str = "CONDITIEMETING";
            } catch
            {

            }
            // The connection is closed after the loop, whether or not the catch ran. LoadPhotoList
            // runs before the count is shown.
            connection.Close();
            this.LoadPhotoList();
            MessageBox.Show(num2.ToString() + " opmerkingen gekopieerd naar de locaties", str);
        }
        /// <summary>
        /// Opens EditConditions with a fixed title string.
        /// </summary>
        private void OnOpenTabClick(object sender, System.EventArgs e) {
            this.EditConditions("Locaties van cmBasis'en");
        }
    }

}
