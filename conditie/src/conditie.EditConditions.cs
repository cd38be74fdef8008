/*
 * Event handlers and helpers of the conditie form that change the quality and priority values of
 * the selected object, open the report dialogs, apply a filter and read a version value from the
 * database. EditConditions takes key fields from the '|'-separated tag of the focused item and
 * reads the PVE row and the client's SObject and Attribuut tables over ODBC. It shows them in a
 * PvEWijzig dialog and, when that dialog reports a change, writes the new values back and updates
 * the detail list. Every query binds its values through AddParameters, so the value order must
 * follow the '?' order in the SQL text. The report handlers pass data to the reporting form as a
 * file path, after the user picks a report file; the filter handler stores its result on
 * ClearImage.Tag and loads it into the comparison tab.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

using speciaalfilter;

namespace conditie
{
    /// <summary>
    /// Onderdelen van Conditiemeting
    /// </summary>
    public partial class conditie: Form
    {
        /// <summary>
        /// Kwaliteit en prioriteit wijzigen
        /// </summary>
        /// <param name="sMenuItem"></param>
        private void EditConditions(string sMenuItem)
        {
            // The task path needs both a focused detail row and a focused item, and the PVE path
            // needs only a focused item. Any other sMenuItem value skips both checks and later
            // runs the PVE update branch.
            if (sMenuItem == "mnuBewerkenTaak")
            {
                if (DetailList.FocusedItem == null || itemList.FocusedItem == null)
                {
                    return;
                }
            }
            else if (sMenuItem == "mnuPve")
            {
                if (itemList.FocusedItem == null)
                {
                    return;
                }
            }

            // The tag holds the key fields joined by '|'. cols[0] and cols[1] are matched against
            // the SObject and attribute ids, and both updates use cols[0] to cols[7], so the tag
            // needs at least eight parts. For example, "12|3|a|b|c|d|e|f" gives cols[0]="12" and
            // cols[1]="3".
            String setag = itemList.FocusedItem.Tag.ToString();
            char[] findtag = new char[] { '|' };

            String[] tagdata = setag.Split(findtag);
            String[] cols = tagdata;

            OdbcConnection dbConnection = new OdbcConnection(connectionString);
            dbConnection.Open();
            String SqlCommand = "SELECT * FROM PVE " +
                                "WHERE PVE_Klant=? " +
                                "AND PVE_SObject_ID=? " +
                                "AND PVE_Attr_ID=?";
            OdbcDataAdapter dbAdapter = new OdbcDataAdapter(SqlCommand, dbConnection);
            AddParameters(dbAdapter.SelectCommand.Parameters, clientName, cols[0], cols[1]);
            DataSet pvedata = new DataSet();
            dbAdapter.Fill(pvedata);
            dbAdapter.Dispose();

            // Only the first matching PVE row is used. With no row the method stops before any
            // dialog is shown.
            if (pvedata.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("Geen pve gevonden voor dit object", "Foutmelding");
                dbConnection.Close();
                pvedata.Dispose();
                return;
            }

            String dbPrio = pvedata.Tables[0].Rows[0]["PVE_PrioDef"].ToString().Trim();
            String dbKwal_Def = pvedata.Tables[0].Rows[0]["PVE_KwalDef"].ToString().Trim();
            // The current quality and priority start as the PVE default values. Only the task path
            // replaces them with the values in columns 8 and 9 of the focused detail row.
            String dbKwal_Nu = pvedata.Tables[0].Rows[0]["PVE_KwalDef"].ToString().Trim();
            String dbPrio_Nu = pvedata.Tables[0].Rows[0]["PVE_PrioDef"].ToString().Trim();
            String dbTitel1 = "";
            String dbTitel2 = "";
            // The first title comes from the first article row, if there is one. Otherwise it
            // stays empty.
            if (this.ArticleListView.Items.Count > 0)
            {
                dbTitel1 = this.ArticleListView.Items[0].SubItems[ArticleTextColumn.Index].Text;
            }
            String sObject_ID = "";

            if (sMenuItem == "mnuBewerkenTaak")
            {
                ListViewItem itmTk = DetailList.FocusedItem;
                // Actuele prio en actuele kwaliteit
                dbKwal_Nu = itmTk.SubItems[8].Text;
                dbPrio_Nu = itmTk.SubItems[9].Text;
                dbTitel2 = itmTk.SubItems[ColumnItemName.Index].Text;
                // The work package id is the text in the first column before the first '-',
                // trimmed. For example, "WP12 - Dak" gives "WP12". That id is used as GObject_WpId
                // in the task update.
                String[] arrObj = itmTk.SubItems[0].Text.Split('-');
                sObject_ID = arrObj[0].Trim();
            }

            SqlCommand = "SELECT * FROM SObject WHERE " + 
                "SObject_Klant = ?";
            dbAdapter = new OdbcDataAdapter(SqlCommand, dbConnection);
            AddParameters(dbAdapter.SelectCommand.Parameters, clientName);
            DataSet formdata = new DataSet();
            dbAdapter.Fill(formdata);
            dbAdapter.Dispose();
            // The first table is renamed before the second Fill. Otherwise the second Fill would
            // map to the same default "Table" name and add the Attribuut rows to the SObject table
            // instead of creating Tables[1].
            formdata.Tables[0].TableName = "sobject";

            SqlCommand = "SELECT * FROM Attribuut WHERE " +
                "Attr_Klant = ?";
            dbAdapter = new OdbcDataAdapter(SqlCommand, dbConnection);
            AddParameters(dbAdapter.SelectCommand.Parameters, clientName);
            dbAdapter.Fill(formdata);
            dbAdapter.Dispose();
            formdata.Tables[1].TableName = "attribuut";

            // The read connection is closed before the modal dialog opens. Each update later opens
            // a new connection.
            dbConnection.Close();
            System.Console.WriteLine("Actie: " + sMenuItem);
            PvEWijzig pvForm = new PvEWijzig();
            pvForm.PveData = formdata;
            pvForm.sKwalDef = dbKwal_Def;
            pvForm.sPrioDef = dbPrio;
            pvForm.sKwalNu = dbKwal_Nu;
            pvForm.sPrioNu = dbPrio_Nu;
            pvForm.sVanuit = sMenuItem;
            pvForm.sTitel1 = dbTitel1;   // Titel in scherm (bestekpost)
            pvForm.sTitel2 = dbTitel2;   // Werkpakket id
            
            System.Console.WriteLine("In list staat kwalteit: " + dbKwal_Nu + 
                " en prio " + dbPrio_Nu);
            pvForm.ShowDialog();
            pvForm.Dispose();
            Boolean bChData = false;
            // The dialog reports through bChanged and its sPrioNu and sKwalNu properties. When
            // nothing changed, neither the database nor the list is touched.
            bChData = pvForm.bChanged;
            if(!bChData)
            {
                pvForm.Dispose();
                return;
            }
            String sPrio_Ch = pvForm.sPrioNu;
            String sKwal_Ch = pvForm.sKwalNu;
            pvForm.Dispose();
            System.Console.WriteLine("Kwalteit: " + sKwal_Ch + 
                " en prio " + sPrio_Ch);
            if (sMenuItem == "mnuBewerkenTaak")
            {
                // On the task path only the priority is written, into GObject_MaintCost. The row
                // is matched on the client, the eight tag keys and the work package id, and the
                // chosen quality is not stored.
                String sql_cmd = "UPDATE GewijzigdObject " +
                                 "SET GObject_MaintCost = ? " +
                                 "WHERE GObject_Klant = ? " +
                                 "AND GObject_ID = ? " +
                                 "AND GObject_Attr_ID = ? " +
                                 "AND GObject_Sleutel3 = ? " +
                                 "AND GObject_Sleutel4 = ? " +
                                 "AND GObject_Sleutel5 = ? " +
                                 "AND GObject_Sleutel6 = ? " +
                                 "AND GObject_Sleutel7 = ? " +
                                 "AND GObject_Sleutel8 = ? " +
                                 "AND GObject_WpId = ?";
                // The values follow the '?' order of the statement: the new priority, the client,
                // the eight tag keys, then the work package id.
                String[] sqlValues = new String[] { sPrio_Ch, clientName,
                    cols[0], cols[1], cols[2], cols[3], cols[4], cols[5], cols[6], cols[7],
                    sObject_ID };
                System.Console.WriteLine("Sql  : " + sql_cmd);

                try
                {
                    dbConnection = new OdbcConnection(connectionString);
                    dbConnection.Open();
                    OdbcCommand upCommand = new OdbcCommand(sql_cmd, dbConnection);
                    AddParameters(upCommand.Parameters, sqlValues);
                    upCommand.ExecuteNonQuery();
                    // The list is updated inside the try only after the update succeeds. A failed
                    // update leaves the list as it was and shows an error message.
                    DetailList.FocusedItem.SubItems[9].Text = sPrio_Ch;
                }
                catch 
                {
                    MessageBox.Show("Wijziging niet opgeslagen", "Foutmelding");
                }
                dbConnection.Close();
            }
            else
            {
                String sql_cmd = "UPDATE PVE " +
                                 "SET PVE_PrioDef = ?, " +
                                 "PVE_KwalDef = ?, " +
                                 "PVE_DateUpd=now() " +
                                 "WHERE PVE_Klant = ? " +
                                 "AND PVE_SObject_ID = ? " +
                                 "AND PVE_Attr_ID = ? " +
                                 "AND PVE_Sleutel3 = ? " +
                                 "AND PVE_Sleutel4 = ? " +
                                 "AND PVE_Sleutel5 = ? " +
                                 "AND PVE_Sleutel6 = ? " +
                                 "AND PVE_Sleutel7 = ? " +
                                 "AND PVE_Sleutel8 = ?";
                // The values follow the '?' order: priority, quality, client, then the eight tag
                // keys. PVE_DateUpd is set by the database's now().
                String[] sqlValues = new String[] { sPrio_Ch, sKwal_Ch, clientName,
                    cols[0], cols[1], cols[2], cols[3], cols[4], cols[5], cols[6], cols[7] };
                System.Console.WriteLine("Sql  : " + sql_cmd);
                try
                {
                    dbConnection = new OdbcConnection(connectionString);
                    dbConnection.Open();
                    OdbcCommand upCommand = new OdbcCommand(sql_cmd, dbConnection);
                    AddParameters(upCommand.Parameters, sqlValues);
                    upCommand.ExecuteNonQuery();
                    // A PVE change applies to the whole object and attribute, so every detail row
                    // gets the new priority in column 9 and the new quality in column 8.
                    for (int i = 0; i < DetailList.Items.Count; i++)
                    {
                        DetailList.Items[i].SubItems[9].Text = sPrio_Ch;
                        DetailList.Items[i].SubItems[8].Text = sKwal_Ch;
                    }
                }
                catch
                {
                    MessageBox.Show("Wijziging niet opgeslagen", "Foutmelding");
                }
                dbConnection.Close();
            }
        }

        /// <summary>
        /// Waarden als parameters aan een commando toevoegen
        /// </summary>
        /// <param name="pars">Parameters van het commando</param>
        /// <param name="values">Waarden in volgorde van de vraagtekens</param>
        private static void AddParameters(OdbcParameterCollection pars, params String[] values)
        {
            // ODBC binds '?' placeholders by position, not by name, so every parameter gets the
            // same name and only the order of values counts. A null value is bound as an empty
            // string.
            foreach (String val in values)
            {
                pars.AddWithValue("?", val ?? "");
            }
        }

        private void OnConditionEditClick(object sender, EventArgs e)
        {
            // The condition edit menu always takes the PVE path, so it needs only a focused item
            // in itemList.
            EditConditions("mnuPve");
        }

        private void OnPrintReport(object sender, EventArgs e)
        {
            // Nothing happens without at least one selected object.
            if (objectList.SelectedItems.Count == 0)
            {
                return;
            }
			// The array has one entry per list column, and only the four columns named here get a
			// label. The other entries stay null.
			String[] colOrder = new String[objectList.Columns.Count];
            colOrder[CodeColumn.Index] = "Code";
			
			colOrder[ColumnName.Index] = "Number";
			colOrder[CardNumberColumn.Index] = "Quantity";
			colOrder[ColumnDetail1.Index] = "Unit";

			Cursor.Current = Cursors.WaitCursor;
			cm_opmerkingen.Form1 opForm = new cm_opmerkingen.Form1();
			opForm.sKlant = clientName;
            opForm.sConnection = connectionString;
			opForm.sKolomOrder = colOrder;
            DataSet ds = new DataSet();
			// The remarks form builds the report data from objectList using the column labels
			// above. It is disposed right after it returns the DataSet.
			ds = opForm._LoadItems(objectList);
            opForm.Dispose();
            Cursor.Current = Cursors.Default;
            // Only Tables[0] is checked. When it has no rows, no file is written and no report
            // opens.
            if (ds.Tables[0].Rows.Count == 0)
            {
				MessageBox.Show("Geen gegevens beschikbaar", "Foutmelding");
                ds.Dispose();
                return;
            }
			String sFlTmp = Path.GetTempFileName();

			// The schema is written with the data so the reporting form can read the file back
			// with its column types.
			ds.WriteXml(sFlTmp, XmlWriteMode.WriteSchema);
			ds.Dispose();
            String sProgram = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

			// Ran301.rpt in the program folder is the report selected first. The selection dialog
			// returns the chosen path in sParam, or Constants.cCancel when the user cancels.
			String sFlRpt = Path.Combine(sProgram, "Ran301.rpt"); // Default rapport PVE
            SelectReport.ShowReports shReport = new SelectReport.ShowReports(sFlRpt,
                Constants.cSelectRates, Project.sMapRep);
            shReport.ShowDialog();
            sFlRpt = shReport.sParam;
            shReport.Dispose();
            if (sFlRpt == Constants.cCancel)
            {
                return;
            }
            reporting rpForm = new reporting();
            rpForm.sTempFileName = sFlTmp;
            rpForm.sReportName = sFlRpt;
            rpForm.Show();
        }

        /// <summary>
        /// Menu-items alleen tonen als de bijbehorende modules aanwezig zijn
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UpdateMenuVisibility2(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The two menu items are hidden when their DLL is missing from the report folder next
			// to the executable. This runs each time the menu opens.
			String sThemaMap = Path.GetDirectoryName(Application.ExecutablePath) + "\\report\\";
			bool bis = File.Exists(sThemaMap + "cmrapma.dll");
			if(!bis)
			{
                MetingenNamelijstCtms.Visible = false;
 			}
			
			if(!File.Exists(sThemaMap + "cmgmp.dll"))
			{
                bulkmetingtoevoegenCtms.Visible = false;
				
			}

		}

        /// <summary>
        /// Rapportage manager opstarten
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnStartReport(object sender, System.EventArgs e)
		{
            // rapportmanager starten
            cm_rapportage.StartFormLv shForm = new cm_rapportage.StartFormLv();
            shForm.sConnection = connectionString;
            shForm.sKlant = this.clientName;
            shForm.sKlantNm = this.ContactName;
            // The report manager works on objectList directly and returns the path of the data it
            // produced in sReturnStr.
            shForm.bCMNen = this.IsSigned;
            shForm.lvwObjecten = objectList;


			shForm.ShowDialog();
			String sPath = shForm.sReturnStr;
            shForm.Dispose();

			// An empty return string means the report manager produced no data, so no report is
			// selected or shown.
			if(sPath == "")
			{
				MessageBox.Show("Geen gegevens om te tonen", "Foutmelding");
                return;
			}

			// Selecteer 1 van de reports
			// Originele naam wordt doorgegeven

			String sProgram = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			// r95488.rpt in the report folder is the report selected first. A cancel in the
			// selection dialog ends the method without opening a report.
			String sFlReport = sProgram + "\\report\\" + "r95488.rpt";
            SelectReport.ShowReports shReport = new SelectReport.ShowReports(sFlReport,
                Constants.cSelectRates, Project.sMapRep);
            shReport.ShowDialog();
            sFlReport = shReport.sParam;
            if (sFlReport == Constants.cCancel)
            {
                return;
            }

            reporting rpReport = new reporting();
			// The path returned by the report manager is passed to the report as its data file.
			rpReport.sTempFileName = sPath;
			rpReport.sReportName = sFlReport;
            rpReport.Show();
			
		}

        /// <summary>
        /// Returns the trimmed DioVersion of the first Diodates row, or an empty string.
        /// </summary>
        private String ReadDatabaseValue(OdbcConnection dbConnection)
        {
            String dbVersionNr = "";
            string SqlCommand = "SELECT DioVersion FROM Diodates";
            OdbcDataAdapter objAdapter = new OdbcDataAdapter(SqlCommand, dbConnection);
            DataSet objDataSet = new DataSet();
            Int32 rowsaff = 0;
            try
            {
                // A failing query is ignored, which leaves the DataSet with no tables and leads to
                // the create step below.
                rowsaff = objAdapter.Fill(objDataSet);
            }
            catch (OdbcException)
            {
            }
            objAdapter.Dispose();
            // When the table cannot be read or is empty, the method tries to create diodates. An
            // error from CREATE TABLE is ignored as well, for example when the table exists but
            // holds no rows.
            if (objDataSet.Tables.Count == 0 || objDataSet.Tables[0].Rows.Count == 0)
            {
                SqlCommand = "CREATE TABLE diodates(DioVersion VARCHAR(12))";
                OdbcCommand objcommand = new OdbcCommand(SqlCommand, dbConnection);
                try
                {
                    objcommand.ExecuteNonQuery();
                }
                catch
                {
                }
                objcommand.Dispose();
            }
            else
            {
                dbVersionNr = objDataSet.Tables[0].Rows[0]["DioVersion"].ToString().Trim();
            }
            objDataSet.Dispose();
            return dbVersionNr;
        }

        /// <summary>
        /// Returns the text between the first '@' and the next '@', or up to the end. For example,
        /// "A12@WP3@x" gives "WP3" and "A12@WP3" gives "WP3". Without an '@' it returns an empty
        /// string.
        /// </summary>
        private string ExtractAfterAt(String sWorkId)
        {
            string sResult = "";
            Int32 pos = sWorkId.IndexOf("@");

            // Uitsluiting van oude @
            Int32 i = pos;
            Int32 count = -1;
            // This condition is the same as pos >= 0, that is, the text contains an '@'.
            if (i > count)
            {
                string wk = sWorkId.Substring(pos);
                // rest in beginpositie
                sWorkId = sWorkId.Substring(0, pos);
                string[] arr;
                // wk starts with '@', so the split's first element is empty and arr[1] holds the
                // part after it.
                arr = wk.Split('@');
                try
                {
                    sResult = arr[1];
                }
                catch
                {
                    // negeer
                }
            }
            return sResult;
        }

        /// <summary>
        /// Mogelijkheid tot filteren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFilterClick(object sender, EventArgs e)
        {
            // The filter needs at least one selected object. Code and name of each selected object
            // are passed to the filter dialog as a table.
            if (objectList.SelectedItems.Count == 0)
            {
                return;
            }

            // doorgeven:
            System.Data.DataTable dtSel = new System.Data.DataTable("selected");
            DataColumn clC = dtSel.Columns.Add("Code");
            DataColumn clO = dtSel.Columns.Add("Omschrijving");

            foreach (ListViewItem lwSel in objectList.SelectedItems)
            {
                DataRow dr;
                dr = dtSel.Rows.Add();
                dr["Code"] = lwSel.SubItems[CodeColumn.Index].Text;
                dr["Omschrijving"] = lwSel.SubItems[ColumnName.Index].Text;
            }
            cm_filter specialForm1 = new cm_filter();

            specialForm1.sConnection = connectionString;
            specialForm1.sKlant = this.clientName;
            specialForm1.dtSelectie = dtSel;
            specialForm1.ShowDialog();

            // A null dsSqlCommand leaves the filter state, the icon and the tab unchanged.
            if (specialForm1.dsSqlCommand != null)
            {
                Console.WriteLine("Begin rekentijd: " + DateTime.Now.ToString("HH:mm:ss.fff"));
                // uitpakken, kan via dataset en die dan weer in een list<string>

                String[] arrRows = new String[specialForm1.dsSqlCommand.Tables[0].Rows.Count];
                Int32 i = 0;
                foreach (DataRow drSql in specialForm1.dsSqlCommand.Tables[0].Rows)
                {
                    // Each result row is flattened into one string of 14 fields joined by '|', in
                    // this fixed column order. For example, the SObject_ID is always the first
                    // field and SObject_DateUpd the last.
                    arrRows[i] = drSql["SObject_ID"].ToString().Trim() + "|" +
                        drSql["SObject_CodeWithSeparator"].ToString().Trim() + "|" +
                        drSql["SObject_Pos"].ToString().Trim() + "|" +
                        drSql["SObject_PosReal"].ToString().Trim() + "|" +
                        drSql["SObject_Name"].ToString().Trim() + "|" +
                        drSql["SObject_TechnValueRest"].ToString().Trim() + "|" +
                        drSql["SObject_TechnRemLifeTime"].ToString().Trim() + "|" +
                        drSql["SObject_CoefPriority"].ToString().Trim() + "|" +
                        drSql["SObject_ObjectRemLifeTime"].ToString().Trim() + "|" +
                        drSql["SObject_InspectYear"].ToString().Trim() + "|" +
                        drSql["SObject_UserName"].ToString().Trim() + "|" +
                        drSql["SObject_Status"].ToString().Trim() + "|" +
                        drSql["SObject_Remark"].ToString().Trim() + "|" +
                        drSql["SObject_DateUpd"].ToString().Trim();

                    i++;
                }
                // The flattened rows are kept on ClearImage.Tag, and the state icon shows whether
                // the filter matched any object.
                ClearImage.Tag = arrRows;
                if (arrRows.Length > 0)
                {
                    UpdateStateIcon(true);
                }
                else
                {
                    UpdateStateIcon(false);
                }

                Console.WriteLine("Einde rekentijd: " + DateTime.Now.ToString("HH:mm:ss.fff"));
                // The comparison view is loaded from the filter's DataSet itself, and tab 1 is
                // then brought to the front.
                LoadComparison(specialForm1.dsSqlCommand);
                if (tabControl.SelectedIndex != 1)
                {
                    tabControl.SelectedIndex = 1;
                }
            }

            specialForm1.Dispose();
            dtSel.Dispose();
        }
    }
}
