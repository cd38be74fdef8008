/*
 * Runs the condition screen's database lookups and shows their results in list views and floater
 * windows. Each row in the item list carries a '|'-separated key in its Tag. Methods split that
 * key and pass its fields, together with clientName, either as positional ODBC parameters through
 * AddQueryParameters or as text pasted into query and filter strings. The floater handlers create
 * and show a floater window before calling the matching Show* method, because each Show* method
 * returns early unless its floater is visible. Several methods share form state: clientName,
 * ArticleDataSet, PhotoDataSet, dataSet, CurrentQuery and the progress controls.
 */
using System.Windows.Forms;
using System.Data;
namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        #region ServiceFunctions
        /// <summary>
        /// Runs three queries on conditie that share the same nine key conditions and differ only
        /// in the final contr_id test, and returns the three StringTable texts appended to each
        /// other. For each query it appends a query-specific text when rows come back, and the
        /// 22207 text when there are none or CreateAdapter returned null. sParams must hold at
        /// least nine entries, because index 8 is read for the second query.
        /// </summary>
        private string BuildConditionStatus(string[] sParams, string sSelect, System.Data.Odbc.OdbcConnection theConnection)
        {
			string sReturn = "";
			// The trailing "and " lets each query append its own contr_id condition, giving ten
			// '?' markers in all. sWhereValues lists the first nine values in marker order:
			// clientName for kop, sParams[0] for contr_id, and so on through sParams[7] for
			// opm_blob.
			string sWhere = "kop = ? " +
							"and contr_id = ? " +
							"and stn_van = ? " +
							"and stn_tm = ? " +
							"and lft_van = ? " +
							"and lft_tm = ? " +
							"and btr_van = ? " +
							"and btr_tm = ? " +
							"and opm_blob = ? and ";
			object[] sWhereValues = { clientName, sParams[0].ToString(), sParams[1].ToString(), sParams[2].ToString(),
									  sParams[3].ToString(), sParams[4].ToString(), sParams[5].ToString(),
									  sParams[6].ToString(), sParams[7].ToString() };
			System.Data.Odbc.OdbcDataAdapter theAdapter;
			// CurrentQuery is a form field, and each of the three queries overwrites it, so after
			// the call it holds the last query. This query requires both contr_id = sParams[0] and
			// contr_id <> sSelect, so it can return rows only when sSelect differs from
			// sParams[0].
			CurrentQuery = "select count(*) total,contrl_nm from conditie where " + sWhere + "contr_id <> ? group by contrl_nm";
			theAdapter = CreateAdapter(CurrentQuery, theConnection);
			if (theAdapter == null)
			{
				// A missing adapter produces the same text as an empty result, so the returned
				// string cannot tell the two apart.
				sReturn += StringTable.cau(22207);
			}
			else
			{
				// Passing the object[] fills the params array directly, so each element becomes
				// its own parameter. The second call then continues the numbering at @p9 for the
				// final contr_id marker.
				AddQueryParameters(theAdapter, sWhereValues);
				AddQueryParameters(theAdapter, sSelect);
				DataSet theDataset = new DataSet();
				theAdapter.Fill(theDataset);
				if (theDataset.Tables[0].Rows.Count > 0)
				{
					sReturn += StringTable.cau(22205);
				}
				else
				{
					sReturn += StringTable.cau(22207);
				}
			}
			// This query requires contr_id to equal both sParams[0] and sParams[8], so it finds
			// rows only when those two key fields are the same.
			CurrentQuery = "select total, contrl_nm from conditie where " + sWhere + "contr_id = ?";
			theAdapter = CreateAdapter(CurrentQuery, theConnection);
			if (theAdapter == null)
			{
				sReturn += StringTable.cau(22207);
			}
			else
			{
				AddQueryParameters(theAdapter, sWhereValues);
				AddQueryParameters(theAdapter, sParams[8].ToString());
				DataSet theDataset = new DataSet();
				theAdapter.Fill(theDataset);
				if (theDataset.Tables[0].Rows.Count > 0)
				{
					sReturn += StringTable.cau(22907);
				}
				else
				{
					sReturn += StringTable.cau(22207);
				}
			}
			// This query uses sSelect again for the final contr_id marker, like the first query
			// but with equality instead of inequality.
			CurrentQuery = "SELECT p_belang,total FROM conditie where " + sWhere + "contr_id = ?";
			theAdapter = CreateAdapter(CurrentQuery, theConnection);
			if (theAdapter == null)
			{
				sReturn += StringTable.cau(22207);
			}
			else
			{
				AddQueryParameters(theAdapter, sWhereValues);
				AddQueryParameters(theAdapter, sSelect);
				DataSet theDataset = new DataSet();
				theAdapter.Fill(theDataset);
				if (theDataset.Tables[0].Rows.Count > 0){
					sReturn += StringTable.cau(20826);
				}
				else{
					sReturn += StringTable.cau(22207);
				}
			}
			return sReturn;
        }
        private static void AddQueryParameters(System.Data.Odbc.OdbcDataAdapter theAdapter, params object[] sValues)
        {
            foreach (object sValue in sValues)
            {
                theAdapter.SelectCommand.Parameters.AddWithValue("@p" + theAdapter.SelectCommand.Parameters.Count, sValue);
            }
        }
        /// <summary>
        /// Finds sFind in a filtered, sorted view and returns the bew_omsch column of the matching
        /// row, or "[ Geen ! ]" when there is no match. Mode 1 reads ArticleDataSet and mode 2
        /// reads dataSet. In mode 1, a miss in the filtered view is retried in a view limited to
        /// reg_omsch = 'Alle regio`s', which lets a general entry stand in when no region-specific
        /// row exists.
        /// </summary>
        private string LookupDisplayValue(int iReturn, string sTable, string sFilter, string sSort, string sFind)
        {
			// Both views start as empty instances so that the Dispose calls at the end have an
			// object to work on when mode 2 never assigns theTemp.
			DataView theData = new DataView();
			DataView theTemp = new DataView();
			string sReturn = "";
            if (iReturn == 1)
            {
                theData = new DataView(ArticleDataSet.Tables[sTable], sFilter, sSort, DataViewRowState.CurrentRows);
                theTemp = new DataView(ArticleDataSet.Tables[sTable], "reg_omsch = 'Alle regio`s'", sSort, DataViewRowState.CurrentRows);
            }
            if (iReturn == 2)
            {
                theData = new DataView(dataSet.Tables[sTable], sFilter, sSort, DataViewRowState.CurrentRows);
            }
            // DataView.Find compares sFind with the column or columns named in sSort, so the
            // caller's sort sets the lookup key. It returns the row's position in the view, or -1
            // when there is no match.
            int iindex = theData.Find(sFind);
            if (iindex > -1)
            {
                sReturn = theData[iindex]["bew_omsch"].ToString();
            }
            else {
                sReturn = "[ Geen ! ]";
            }
            // The fallback result replaces the "[ Geen ! ]" text only when it finds a row;
            // otherwise that text stays.
            if (iReturn == 1 && iindex == -1)
            {
                int iindex1 = theTemp.Find(sFind);
                if (iindex1 > -1)
                {
                    sReturn = theTemp[iindex1]["bew_omsch"].ToString();
                }
            }
            theTemp.Dispose();

            theData.Dispose();
            return sReturn;
        }
        /// <summary>
        /// Splits the key, opens its own connection from connectionString, and returns the first
        /// value of three DISTINCT queries joined as "contrl_nm;reg_omsch;bew_omsch". If the
        /// connection cannot be opened it returns an empty string. Each query must return at least
        /// one row, because Rows[0] is read without a check.
        /// </summary>
        private string BuildSummaryText(string scontr_id)
        {
            string sReturn = "";


            string[] sParam = new string[9];
            for (int i = 0; i < 9; i++)
            {
                sParam[i] = "";

            }

            // The key must split into at least nine fields, because sParam[8] is read in the WHERE
            // text below.
            sParam = scontr_id.Split('|');

      
            System.Data.Odbc.OdbcConnection bconn = new System.Data.Odbc.OdbcConnection();
            bconn.ConnectionString = connectionString;

                try
                {
                    bconn.Open();
                }
                catch
                {
                    return "";
                }

            // Unlike BuildConditionStatus, this method writes the opm_blob condition into the SQL
            // text by passing sParam[7] and sParam[8] through SqlText and joining them with
            // StringTable texts. This leaves eight '?' markers, matched in order by the eight
            // values below: clientName, then sParam[0] through sParam[6].
            string sWhere = "kop = ? " +
                            "and contr_id = ? " +
                            "and stn_van = ? " +
                            "and stn_tm = ? " +
                            "and lft_van = ? " +
                            "and lft_tm = ? " +
                            "and btr_van = ? " +
                            "and btr_tm = ? " +
                            "and opm_blob ='" + SqlText(sParam[7]) + StringTable.cau(22144) + SqlText(sParam[8]) + StringTable.cau(7733);
            object[] sWhereValues = { clientName, sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], sParam[5], sParam[6] };
            string sQuery;
           
            System.Data.Odbc.OdbcDataAdapter theAdapter;
             
            {
                // Each query gets a new adapter and new parameters, because parameters belong to
                // an adapter's select command and are not carried over.
                sQuery = "SELECT DISTINCT contrl_nm FROM conditie where " + sWhere;
                theAdapter = new System.Data.Odbc.OdbcDataAdapter(sQuery, bconn);
                AddQueryParameters(theAdapter, sWhereValues);
                DataSet theDataset = new DataSet();
                theAdapter.Fill(theDataset);
                sReturn += theDataset.Tables[0].Rows[0][0].ToString();

                sQuery = "SELECT DISTINCT reg_omsch FROM conditie where " + sWhere;
                theAdapter = new System.Data.Odbc.OdbcDataAdapter(sQuery, bconn);
                AddQueryParameters(theAdapter, sWhereValues);
                theDataset = new DataSet();
                theAdapter.Fill(theDataset);
                sReturn = sReturn + ";" + theDataset.Tables[0].Rows[0][0].ToString();

                sQuery = "SELECT DISTINCT bew_omsch FROM conditie where " + sWhere;
                theAdapter = new System.Data.Odbc.OdbcDataAdapter(sQuery, bconn);
                AddQueryParameters(theAdapter, sWhereValues);
                theDataset = new DataSet();
                theAdapter.Fill(theDataset);
                sReturn = sReturn + ";" + theDataset.Tables[0].Rows[0][0].ToString();

                theAdapter.Dispose();
                theDataset.Dispose();
            }

               // The connection is opened and closed inside this method, so it does not use the
               // caller's connection.
               bconn.Close();
            return sReturn;
        }
        /// <summary>
        /// Returns null rather than an empty string for null or empty input. Otherwise it replaces
        /// every occurrence of one StringTable text with another and trims the result. The Contains
        /// check only skips a Replace that would change nothing.
        /// </summary>
        private string NormalizeText(string sText)
        {
            if (string.IsNullOrEmpty(sText))
            {
                return null;
            }
            if (sText.Contains(StringTable.cau(4957)))
            {
                sText = sText.Replace(StringTable.cau(4957), StringTable.cau(14282));
            }
            return sText.Trim();
        }
        /// <summary>
        /// First turns every comma into a dot, then turns every dot into a comma when sDecimal
        /// equals the 7137 text. For example, "1,5" becomes "1.5" and, under that setting, "1,5"
        /// again. Separators are not told apart, so "1.234,5" becomes "1.234.5" and then "1,234,5".
        /// A null argument throws.
        /// </summary>
        private string ConvertDecimalSeparator(string sValue)
        {
            sValue = sValue.Replace(',', '.');
            if (sDecimal == StringTable.cau(7137))
            {
                sValue = sValue.Replace('.', ',');
            }
            return sValue;
        }
        /// <summary>
        /// double.Parse uses the current culture, so whether "1,5" counts as a number depends on
        /// that culture. Any exception, including the one for null, is reported as false.
        /// </summary>
        private bool IsNumber(string sValue)
        {
            try
            {
                double.Parse(sValue);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region formload and form closed
        private void ConnectionPlaceholder(System.Data.Odbc.OdbcConnection conn)
        {

 

        }
        #endregion 

        #region buttons
        #region Floaters
        /// <summary>
        /// Does nothing while the floater is visible. Otherwise it creates a new photo floater,
        /// hands it PhotoDataSet and shows it. Show must come before ShowDefectPhotos, because that
        /// method returns early when the floater is hidden. frmFloaterGebreken must already hold an
        /// instance, because its Visible property is read first.
        /// </summary>
        private void ToggleDefectFloater(object sender, System.EventArgs e){
            bool bVisible = frmFloaterGebreken.Visible;
            if (!bVisible)
            {
                frmFloaterGebreken = new objecten.FloaterFotoGebreken();
                frmFloaterGebreken.dsFoto = PhotoDataSet;
                frmFloaterGebreken.Show();
                ShowDefectPhotos();
            }
        }
        /// <summary>
        /// Follows the same pattern for the location floater: it creates and shows the floater when
        /// it is hidden, then fills it through ShowLocationDetails.
        /// </summary>
        private void ToggleLocationFloater(object sender, System.EventArgs e){
            bool bVisible = frmFloaterLocaties.Visible;
            if (!bVisible)
            {
                frmFloaterLocaties = new locatie_gebrek();
                frmFloaterLocaties.Show();
                ShowLocationDetails();
            }
        }
        /// <summary>
        /// Follows the same pattern for the text floater, which ShowTextDetails fills once it is
        /// visible.
        /// </summary>
        private void ToggleTextFloater(object sender, System.EventArgs e) {
            bool bVisible = frmFloaterTeksten.Visible;
            if (!bVisible) {
                frmFloaterTeksten = new teksten();
                frmFloaterTeksten.Show();
                ShowTextDetails();
            }
        }
        #endregion
        #region menuclick
        /// <summary>
        /// Flips the Checked state of the condition-overview menu item on each click.
        /// </summary>
        private void OnToggleOneClicked(object sender, System.EventArgs e)
        {
            if (conditieOverzichtMenuItem.Checked)
            {
                conditieOverzichtMenuItem.Checked = false;
            }
            else
            {
                conditieOverzichtMenuItem.Checked = true;
            }
        }
        private void OnToggleTwoClicked(object sender, System.EventArgs e)
        {
            if (statistiekenMenuItem.Checked)
            {
                statistiekenMenuItem.Checked = false;
            }
            else
            {
                statistiekenMenuItem.Checked = true;
            }
        }
        private void OnToggleThreeClicked(object sender, System.EventArgs e)
        {
            if (navigatieMenuItem.Checked)
            {
                navigatieMenuItem.Checked = false;
            }
            else
            {
                navigatieMenuItem.Checked = true;
            }
        }
        /// <summary>
        /// Copies the first three '|'-separated fields of the focused item's Tag into the three
        /// labels. When the item's text equals the 14322 text, the labels are cleared instead. For
        /// other items the Tag must have at least three fields, or indexing throws.
        /// </summary>
        private void ShowSelectedDetail(object sender, System.EventArgs e)
        {
            if (DetailListView.FocusedItem == null) { return; }
            if (DetailListView.FocusedItem.Text != StringTable.cau(14322))
            {
                string[] sValues = DetailListView.FocusedItem.Tag.ToString().Split('|');
                FirstValueLabel.Text = sValues[0].ToString();
                SecondValueLabel.Text = sValues[1].ToString();
                ThirdValueLabel.Text = sValues[2].ToString();
            }
            else
            {
                FirstValueLabel.Text = SecondValueLabel.Text = ThirdValueLabel.Text = "";
            }
        }
        #endregion
        #endregion
        #region functions
        #region list_DBFuncties
        /// <summary>
        /// For each item, fetches a table with QueryCommands._GetTable_OSM using the first three
        /// key fields, then narrows it in memory with a row filter built from the first eight
        /// fields. When at least one row matches, it writes that count into CountColumn through a
        /// window message. Items with no match keep the text they already had.
        /// </summary>
        private void RefreshDefectCounts(System.Data.Odbc.OdbcConnection theConnection)
        {
            progressBar.Value = 0;
            PositionProgressPanel(0, itemList.Items.Count);
            progressGroup.Visible = true;
            progressBar.ShowPercentage = false;
            // BeginUpdate holds back list repaints until EndUpdate, while the progress bar is
            // refreshed by hand on each pass because the loop keeps the UI thread busy.
            itemList.BeginUpdate();
            for (int iCount = 0; iCount < itemList.Items.Count; iCount++)
            {
                progressBar.Value = iCount;
                // The percentage is the position between Minimum and Maximum, truncated. For
                // example, with Minimum 0, Maximum 200 and Value 50: 50 / 200 * 100 = 25.
                int iPercent = (int)((double)(progressBar.Value - progressBar.Minimum) / (double)(progressBar.Maximum - progressBar.Minimum) * 100d);
                progressBar.CenterText = StringTable.cau(22576) + iPercent.ToString() + StringTable.cau(22572);
                ((System.Windows.Forms.Control)progressBar).Refresh();
                string sCont = itemList.Items[iCount].Tag.ToString();
                string[] sParam = sCont.Split('|');
                DataTable theTable = QueryCommands._GetTable_OSM(StringTable.cau(5027), sParam[0].ToString(), sParam[1].ToString(), sParam[2].ToString());
                string sFilter = StringTable.cau(10251) + sParam[0].ToString() +
                                 StringTable.cau(1906) + sParam[1].ToString() +
                                 StringTable.cau(12784) + sParam[2].ToString() +
                                 StringTable.cau(21250) + sParam[3].ToString() +
                                 StringTable.cau(21299) + sParam[4].ToString() +
                                 StringTable.cau(21280) + sParam[5].ToString() +
                                 StringTable.cau(21457) + sParam[6].ToString() +
                                 StringTable.cau(21440) + sParam[7].ToString() +
                                 StringTable.cau(7733);
                DataView theView = new DataView(theTable, sFilter, StringTable.cau(7126), DataViewRowState.CurrentRows);
                int iFound = theView.Count;
                if (iFound > 0)
                {
                    // Builds the cell update for row iCount in the count column, then sends it to
                    // the list view through its window handle.
                    OAKControls.OAKListView.LV_ITEM theItem = CreateListItem(iCount, CountColumn.Index, 5, iFound.ToString());
                    OAKControls.OAKListView.SendMessage(itemList.Handle, 4102, 0, ref theItem);
                }
                theView.Dispose();
                theTable.Dispose();
            }
            itemList.EndUpdate();
            DetailList.Refresh();
            progressGroup.Visible = false;
            progressBar.ShowPercentage = false;
            progressBar.Value = 0;
        }
        /// <summary>
        /// Fills one dataset for the client with a single query before the loop, so each item is
        /// filtered in memory rather than queried separately. The filter here uses all nine key
        /// fields, including sParam[8].
        /// </summary>
        private void LoadItemDetails(System.Data.Odbc.OdbcConnection theConnection)
        {
            progressBar.Value = 0;
            PositionProgressPanel(0, itemList.Items.Count);
            progressGroup.Visible = true;
            progressBar.ShowPercentage = false;
            // The client name is pasted into the query text between two StringTable texts rather
            // than passed as a parameter.
            System.Data.Odbc.OdbcDataAdapter theAdapter = new System.Data.Odbc.OdbcDataAdapter(StringTable.cau(22570) + clientName + StringTable.cau(4957), theConnection);
            DataSet theDataset = new DataSet();
            theAdapter.Fill(theDataset);
            theAdapter.Dispose();
            itemList.BeginUpdate();
            for (int iCount = 0; iCount < itemList.Items.Count; iCount++)
            {
                progressBar.Value = iCount;
                int iPercent = (int)((double)(progressBar.Value - progressBar.Minimum) / (double)(progressBar.Maximum - progressBar.Minimum) * 100d);
                progressBar.CenterText = StringTable.cau(22772) + iPercent.ToString() + StringTable.cau(22572);
                ((System.Windows.Forms.Control)progressBar).Refresh();
                string sCont = itemList.Items[iCount].Tag.ToString();
                string[] sParam = sCont.Split('|');
                string sFilter = StringTable.cau(22766) + sParam[0].ToString() +
                                 StringTable.cau(1906) + sParam[1].ToString() +
                                 StringTable.cau(12784) + sParam[2].ToString() +
                                 StringTable.cau(21250) + sParam[3].ToString() +
                                 StringTable.cau(21299) + sParam[4].ToString() +
                                 StringTable.cau(21280) + sParam[5].ToString() +
                                 StringTable.cau(21457) + sParam[6].ToString() +
                                 StringTable.cau(21440) + sParam[7].ToString() +
                                 StringTable.cau(22675) + sParam[8].ToString() +
                                 StringTable.cau(7733);
                DataView theView = new DataView(theDataset.Tables[0], sFilter, StringTable.cau(7126), DataViewRowState.CurrentRows);
                theView.Dispose();
            }
            itemList.EndUpdate();
            progressGroup.Visible = false;
            progressBar.Value = 0;
        }
        /// <summary>
        /// Rebuilds the 22046 table in ArticleDataSet from a client query, with an extra clause
        /// added when bQuest is set. Each row stores a trimmed key, a trimmed lower-case value, and
        /// three source fields joined with the 12935 text. ShowDefectPhotos later reads this table
        /// through LookupDisplayValue mode 1, filtering on key fields joined with the same 12935
        /// text and sorting on the first column.
        /// </summary>
        private void LoadLookupTable(System.Data.Odbc.OdbcConnection theConnection)
        {
            string sQuery = StringTable.cau(23422) + clientName + StringTable.cau(4957);
            if (bQuest)
            {
                sQuery = sQuery + StringTable.cau(11380);
            }
            // Removing the old table first lets the method run again, because adding a second
            // table with the same name throws DuplicateNameException.
            if (ArticleDataSet.Tables.Contains(StringTable.cau(22046)))
            {
                ArticleDataSet.Tables.Remove(StringTable.cau(22046));
            }
            System.Data.Odbc.OdbcDataAdapter theAdapter = new System.Data.Odbc.OdbcDataAdapter(sQuery, theConnection);
            DataSet theDataset = new DataSet();
            theAdapter.Fill(theDataset);
            theAdapter.Dispose();
            ArticleDataSet.Tables.Add(StringTable.cau(22046));
            ArticleDataSet.Tables[StringTable.cau(22046)].Columns.Add(StringTable.cau(5547));
            ArticleDataSet.Tables[StringTable.cau(22046)].Columns.Add(StringTable.cau(5141));
            ArticleDataSet.Tables[StringTable.cau(22046)].Columns.Add(StringTable.cau(9521));
            foreach (DataRow theRow in theDataset.Tables[0].Rows)
            {
                DataRow newRow = ArticleDataSet.Tables[StringTable.cau(22046)].Rows.Add();
                newRow[StringTable.cau(5547)] = theRow[StringTable.cau(4411)].ToString().Trim();
                newRow[StringTable.cau(5141)] = theRow[StringTable.cau(5082)].ToString().Trim().ToLower();
                newRow[StringTable.cau(9521)] = theRow[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) +
                                                  theRow[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) +
                                                  theRow[StringTable.cau(5264)].ToString().Trim();
            }
            theDataset.Dispose();
        }
        #endregion
        #region Photo_Menu
        /// <summary>
        /// Returns early unless the photo floater is visible and an item has focus. It first
        /// queries the photo rows for the focused item's key, adding a condition on sParam[8] when
        /// IncludeExtraOption is checked. It then runs one more query per row to look up a file
        /// name. Finally it rebuilds PhotoDataSet from the results and points the floater at the
        /// first photo.
        /// </summary>
        private void ShowDefectPhotos()
        {
            if (!frmFloaterGebreken.Visible) { return; }
            if (itemList.FocusedItem == null) { return; }
            string sJaar = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text;
            string sKop = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text;
            string sCont = itemList.Items[itemList.FocusedItem.Index].Tag.ToString();
            string sGebrek = itemList.Items[itemList.FocusedItem.Index].SubItems[15].Text;
            string[] sParam = new string[9];
            for (int i = 0; i < 9; i++)
            {
                sParam[i] = "";
            }
            sParam = sCont.Split('|');

            string sQuery = StringTable.cau(22924) + clientName +
                            StringTable.cau(1863) + sParam[0].ToString() +
                            StringTable.cau(1906) + sParam[1].ToString() +
                            StringTable.cau(12784) + sParam[2].ToString() +
                            StringTable.cau(21250) + sParam[3].ToString() +
                            StringTable.cau(21299) + sParam[4].ToString() +
                            StringTable.cau(21280) + sParam[5].ToString() +
                            StringTable.cau(21457) + sParam[6].ToString() +
                            StringTable.cau(21440) + sParam[7].ToString() +
                            StringTable.cau(7733);
            if (IncludeExtraOption.CheckState == CheckState.Checked)
            {
                sQuery = sQuery + StringTable.cau(22614) + sParam[8].ToString() + StringTable.cau(7733);
            }
            System.Data.Odbc.OdbcDataAdapter theAdapter = OpenAdapter(sQuery);
            if (theAdapter == null) { return; }
            DataSet theDataset = new DataSet();
            theAdapter.Fill(theDataset);
            theAdapter.Dispose();
            int iCount = theDataset.Tables[0].Rows.Count;
            if (iCount > 0)
            {
                string[] sCodes = new string[iCount];
                string[] sFiles = new string[iCount];
                string[] sDescriptions = new string[iCount];
                string[] sKeys = new string[iCount];
                for (int i = 0; i < iCount; i++)
                {
                    sCodes[i] = sFiles[i] = sDescriptions[i] = "";
                }
                int iRow = 0;
                foreach (DataRow theRow in theDataset.Tables[0].Rows)
                {
                    sCodes[iRow] = theRow[StringTable.cau(7123)].ToString().Trim();
                    // The filter joins key fields 4, 5 and 7 with the same 12935 text that
                    // LoadLookupTable uses to build its third column, so it matches against that
                    // combined value.
                    string sFilter = StringTable.cau(22042) + sParam[4].ToString() + StringTable.cau(12935) + sParam[5].ToString() + StringTable.cau(12935) + sParam[7].ToString() + StringTable.cau(4957);
                    sDescriptions[iRow] = theRow[StringTable.cau(22599)].ToString().Trim() + StringTable.cau(4024) +
                                          LookupDisplayValue(1, StringTable.cau(22046), sFilter, StringTable.cau(5547), theRow[StringTable.cau(22599)].ToString().Trim());
                    sKeys[iRow] = theRow[StringTable.cau(6968)].ToString().Trim() + StringTable.cau(12935) + theRow[StringTable.cau(6945)].ToString().Trim();
                    iRow++;
                }
                theDataset.Dispose();
                // This is a second pass, because the first dataset is disposed before the per-row
                // file-name queries run. A failed OpenAdapter here leaves the method early, so
                // PhotoDataSet and the floater stay unchanged.
                for (int i = 0; i < iCount; i++)
                {
                    string[] sKey = sKeys[i].Split('|');
                    sQuery = StringTable.cau(22604) + clientName + StringTable.cau(3835) + sCodes[i].ToString() + StringTable.cau(4957);
                    sQuery = sQuery + StringTable.cau(22544) + sKey[0] + StringTable.cau(1906) + sKey[1] + StringTable.cau(4957);
                    theAdapter = OpenAdapter(sQuery);
                    if (theAdapter == null) { return; }
                    theDataset = new DataSet();
                    theAdapter.Fill(theDataset);
                    theAdapter.Dispose();
                    if (theDataset.Tables[0].Rows.Count > 0)
                    {
                        // Only the first matching row supplies the file name. An empty name marks
                        // a photo row that has no file.
                        sFiles[i] = theDataset.Tables[0].Rows[0][StringTable.cau(11157)].ToString().Trim();
                    }
                    else
                    {
                        sFiles[i] = "";
                    }
                }
                // The table and its three columns are created on first use. Later calls only clear
                // the rows, so the floater keeps a table with the same schema.
                if (PhotoDataSet.Tables.Count == 0)
                {
                    PhotoDataSet.Tables.Add(StringTable.cau(22542));
                    PhotoDataSet.Tables[0].Columns.Add(StringTable.cau(22539));
                    PhotoDataSet.Tables[0].Columns.Add(StringTable.cau(22582));
                    PhotoDataSet.Tables[0].Columns.Add(StringTable.cau(22581));
                }
                else
                {
                    PhotoDataSet.Tables[0].Rows.Clear();
                }
                for (int i = 0; i < iCount; i++)
                {
                    string sFile = sFiles[i].ToString();
                    // A name without ':' is treated as relative and gets the Project.sMapFoto
                    // folder in front of it. A name that already has a drive is kept as it is.
                    if (sFile.IndexOf(':') == -1)
                    {
                        sFile = Project.sMapFoto + sFile;
                    }
                    if (sFile != "")
                    {
                        DataRow newRow = PhotoDataSet.Tables[0].Rows.Add();
                        newRow[StringTable.cau(22539)] = sCodes[i].ToString();
                        newRow[StringTable.cau(22582)] = sFile;
                        newRow[StringTable.cau(22581)] = sDescriptions[i].ToString();
                        newRow.EndEdit();
                    }
                }
                frmFloaterGebreken.dsFoto = PhotoDataSet;
                frmFloaterGebreken.sGebrek = sGebrek;
                // Passes the rebuilt dataset and the defect text from column 15 to the floater,
                // then shows the file of the first photo row.
                frmFloaterGebreken._ChangePicture(PhotoDataSet.Tables[0].Rows[0][StringTable.cau(22582)].ToString());
            }
            else
            {
                // When the focused item has no photo rows, the floater is cleared with null for
                // both the dataset and the picture.
                frmFloaterGebreken.dsFoto = null;
                frmFloaterGebreken.sGebrek = sGebrek;
                frmFloaterGebreken._ChangePicture(null);
            }
        }
        #endregion
        #region Location_Menu
        /// <summary>
        /// Queries msys_gebrek_locaties with ten positional values: clientName followed by all nine
        /// key fields in order, so riool gets sParam[0] and vakdeel gets sParam[8]. The rows are
        /// copied by position into a new tblFloaterGebreken table, with locatie, description and
        /// remark number in SELECT order, and that table is passed to the location floater. When
        /// there are no rows, the floater gets null instead.
        /// </summary>
        private void ShowLocationDetails()
        {
            if (frmFloaterLocaties.Visible)
            {
                if (itemList.FocusedItem != null)
                {
                    string sJaar = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text;
                    string sKop = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text;
                    string sCont = itemList.Items[itemList.FocusedItem.Index].Tag.ToString();
                    string sGebrek = itemList.Items[itemList.FocusedItem.Index].SubItems[15].Text;
                string[] sParam = new string[9];
                for (int i = 0; i < 9; i++)
                {
                    sParam[i] = "";

                }
                sParam = sCont.Split('|');
             
                    string sQuery = "SELECT locatie, omschrijving,opmerkingnr from msys_gebrek_locaties where kop = ? " +
                                    "and riool = ? " +
                                    "and stn_van = ? " +
                                    "and stn_tm = ? " +
                                    "and vallft_van = ? " +
                                    "and vallft_tm = ? " +
                                    "and btr_van = ? " +
                                    "and btr_tm = ? " +
                                    "and opm_blob = ? " +
                                    "and vakdeel = ? ";

                    System.Data.Odbc.OdbcDataAdapter theAdapter = OpenAdapter(sQuery);
                    if (theAdapter == null)
                    {
                        return;
                    }
                    // The ten values must follow the order of the ten '?' markers above, because
                    // ODBC binds parameters by position.
                    AddQueryParameters(theAdapter, clientName, sParam[0].ToString(), sParam[1].ToString(), sParam[2].ToString(),
                                       sParam[3].ToString(), sParam[4].ToString(), sParam[5].ToString(),
                                       sParam[6].ToString(), sParam[7].ToString(), sParam[8].ToString());
                    DataSet theDataset = new DataSet();
                    theAdapter.Fill(theDataset);
                    theAdapter.Dispose();
                    DataSet jet = new DataSet();
                    jet.Tables.Add("tblFloaterGebreken");
                    jet.Tables["tblFloaterGebreken"].Columns.Add("locatie");
                    jet.Tables["tblFloaterGebreken"].Columns.Add("gebrek2");
                    jet.Tables["tblFloaterGebreken"].Columns.Add("opmerkingnr");
                    int iCount = theDataset.Tables[0].Rows.Count;
                    if (iCount > 0)
                    {
                        foreach (DataRow theRow in theDataset.Tables[0].Rows)
                        {
                            DataRow ijty = jet.Tables[0].Rows.Add();
                            ijty["locatie"] = theRow[0].ToString();
                            ijty["gebrek2"] = theRow[1].ToString();
                            ijty["opmerkingnr"] = theRow[2].ToString();
                            ijty.EndEdit();
                        }
                        frmFloaterLocaties._ChangeObject(jet);
                    }
                    else
                    {
                        frmFloaterLocaties._ChangeObject(null);
                    }
                }
            }
        }
    #endregion
        #region Texts_Menu
        /// <summary>
        /// Queries msys_gebrek_teksten with nine positional values: clientName followed by key
        /// fields 0 through 7. The vakdeel and sParam[8] used for locations are not part of this
        /// query. The filled dataset is passed directly to the text floater, or null when no rows
        /// match.
        /// </summary>
        private void ShowTextDetails()
        {
            if (frmFloaterTeksten.Visible)
            {
                if (itemList.FocusedItem != null)
                {
                    string sJaar = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text;
                    string sKop = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text;
                    string sCont = itemList.Items[itemList.FocusedItem.Index].Tag.ToString();
                    string sGebrek = itemList.Items[itemList.FocusedItem.Index].SubItems[15].Text;
                    string[] sParam = new string[9];
                    for (int i = 0; i < 9; i++)
                    {
                        sParam[i] = "";

                    }
                    sParam = sCont.Split('|');

                    string sQuery = "select omschrijving from msys_gebrek_teksten";
                    sQuery += " where kop = ?";
                    sQuery += " and riool = ?";
                    sQuery += " and stn_van = ?";
                    sQuery += " and stn_tm = ?";
                    sQuery += " and vallft_van = ?";
                    sQuery += " and vallft_tm = ?";
                    sQuery += " and btr_van = ?";
                    sQuery += " and btr_tm = ?";
                    sQuery += " and opm_blob = ?";

                    System.Data.Odbc.OdbcDataAdapter theAdapter = OpenAdapter(sQuery);
                    if (theAdapter == null)
                    {
                        return;
                    }
                    AddQueryParameters(theAdapter, clientName, sParam[0].ToString(), sParam[1].ToString(), sParam[2].ToString(),
                                       sParam[3].ToString(), sParam[4].ToString(), sParam[5].ToString(),
                                       sParam[6].ToString(), sParam[7].ToString());
                    DataSet theDataset = new DataSet();
                    theAdapter.Fill(theDataset);
                    theAdapter.Dispose();
                    int iCount = theDataset.Tables[0].Rows.Count;
                    if (iCount > 0)
                    {
                        frmFloaterTeksten._ChangeObject(theDataset);
                    }
                    else
                    {
                        frmFloaterTeksten._ChangeObject(null);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
} 
