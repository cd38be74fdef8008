/*
 * Drives the analysis screen of the main form. Selecting rows in betterResultList runs
 * ReportBuilder, fills three small doughnut charts and the large chart, and passes the data set to
 * analyseControl; RestoreSelection, RefreshWithWaitCursor and UpdatePanelVisibility trigger that
 * refresh or switch between the panels. DuplicateFocusedItem copies a record with its m_foto,
 * m_video, m_afm_los and m_afm_ist rows under the next free opname, and ApplyMenuVisibility shows
 * or hides report menu items from an XML file. The chart, the progress controls and QueryCommands
 * are shared by many of these members.
 */
#pragma warning disable 1591

namespace conditie
{
    /// <summary>
    /// Hoofdscherm Conditie meting
    /// </summary>
    public partial class conditie : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the record behind the focused item of list e, with its rows in m_foto, m_video,
        /// m_afm_los and m_afm_ist, under the lowest opname not yet used, then inserts a matching
        /// list item right below the focused one. Every insert is collected first and handed to
        /// _ExecuteCommands in one call after all queries have been read.
        /// </summary>
        private void DuplicateFocusedItem(global::ComponentOwl.BetterListView.BetterListView e) {
            global::System.Collections.Generic.List<global::System.Data.Odbc.OdbcCommand> x = new global::System.Collections.Generic.List<global::System.Data.Odbc.OdbcCommand>();
            global::ComponentOwl.BetterListView.BetterListViewItem focusedItem = e.FocusedItem;
            global::ComponentOwl.BetterListView.BetterListViewItem ncItem = focusedItem;
            // The Tag must split on '|' into at least nine parts: 0 to 6 are ids, 7 is used for
            // id_progres and for video_naam, and 8 is the current opname.
            string sTag = ncItem.Tag.ToString();
            string[] sTemps = sTag.Split('|');
            string[] sTemps2 = new string[19]
            {
                "SELECT * FROM ",
                this.clientName,
                " W"
                + "here id_eigenschap = ",
                sTemps[0],
                " AND id_deelgebied=",
                sTemps[1],
                " AND id_dekking=",
                sTemps[2],
                " AND id_gebrek=",
                sTemps[3],
                " AND id_object=",
                sTemps[4],
                " AND id_richting=",
                sTemps[5],
                " AND id_diameter=",
                sTemps[6],
                " AND id_progres=",
                sTemps[7],
                ""
            };
            string sQuery = string.Concat(sTemps2);
            global::System.Data.DataTable dataTable = QueryCommands._GetTableB(sQuery);
            // Finds the lowest opname missing from the matching rows: each pass scans all rows and
            // restarts after a hit. For opnames 0, 1 and 3 the passes raise num to 1, then 2, then
            // find no hit, so num is 2.
            int num = 0;
            bool flag = true;
            while (flag) {
                flag = false;
                foreach (global::System.Data.DataRow row in dataTable.Rows) {
                    int num2 = int.Parse(row["opname"].ToString());
                    if (num2 == num) {
                        num++;
                        flag = true;
                        break;
                    }
                }
            }
            // Only the first matching row is copied, with its opname replaced.
            dataTable.Rows[0]["opname"] = num.ToString();
            // One positional ? per column, so the values are bound in the column order that SELECT
            // * returned.
            string sComm = "insert into " + this.clientName + " values(?";
            for (int i = 1; i < dataTable.Columns.Count; i++) {
                sComm += ",?";
            }
            sComm += ");";
            global::System.Data.Odbc.OdbcCommand item = new global::System.Data.Odbc.OdbcCommand(sComm);
            for (int j = 0; j < dataTable.Columns.Count; j++) {
                // Single values are sent with a dot as decimal separator, because ToString follows
                // the current culture and may produce a comma.
                if (dataTable.Columns[j].DataType.Name == "Single") {
                    item.Parameters.AddWithValue("@", dataTable.Rows[0][j].ToString().Replace(',', '.'));
                }
                else {
                    item.Parameters.AddWithValue("@", dataTable.Rows[0][j].ToString());
                }
            }
            x.Add(item);
            // The m_foto rows are selected by the original opname in Tag part 8; each copy is then
            // given the new num.
            string[] sTemps3 = new string[19]
            {
                "SELECT * FROM m_foto WHERE suppid_eigenschap = ",
                this.clientName,
                " AND id_eigenschap = ",
                sTemps[0],
                " AND id_deelgebied=",
                sTemps[1],
                " AND id_dekking=",
                sTemps[2],
                " AND id_gebrek=",
                sTemps[3],
                " AND id_object=",
                sTemps[4],
                " AND id_richting=",
                sTemps[5],
                " AND id_diameter=",
                sTemps[6],
                " AND opname=",
                sTemps[8],
                ""
            };
            sQuery = string.Concat(sTemps3);
            dataTable = QueryCommands._GetTableB(sQuery);
            foreach (global::System.Data.DataRow row2 in dataTable.Rows) {
                row2["opname"] = num.ToString();
                sComm = "insert into m_foto values(?";
                for (int k = 1; k < dataTable.Columns.Count; k++) {
                    sComm += ",?";
                }
                sComm += ");";
                item = new global::System.Data.Odbc.OdbcCommand(sComm);
                for (int l = 0; l < dataTable.Columns.Count; l++) {
                    if (dataTable.Columns[l].DataType.Name == "Single") {
                        item.Parameters.AddWithValue("@", row2[l].ToString().Replace(',', '.'));
                    }
                    else {
                        item.Parameters.AddWithValue("@", row2[l].ToString());
                    }
                }
                x.Add(item);
            }
            // The m_video query is the m_foto query with the table renamed and with volgorde=0 and
            // the video name from Tag part 7 added.
            sQuery = sQuery.Replace("m_foto", "m_video");
            sQuery = sQuery + " AND volgorde=0 AND video_naam='" + sTemps[7] + "'";
            dataTable = QueryCommands._GetTableB(sQuery);
            foreach (global::System.Data.DataRow row3 in dataTable.Rows) {
                row3["opname"] = num.ToString();
                sComm = "insert into m_video values(?";
                for (int m = 1; m < dataTable.Columns.Count; m++) {
                    sComm += ",?";
                }
                sComm += ");";
                item = new global::System.Data.Odbc.OdbcCommand(sComm);
                for (int n = 0; n < dataTable.Columns.Count; n++) {
                    if (dataTable.Columns[n].DataType.Name == "Single") {
                        item.Parameters.AddWithValue("@", row3[n].ToString().Replace(',', '.'));
                    }
                    else {
                        item.Parameters.AddWithValue("@", row3[n].ToString());
                    }
                }
                x.Add(item);
            }
            // Built from the m_video query, so the m_afm_los and m_afm_ist queries also carry the
            // volgorde and video_naam conditions.
            sQuery = sQuery.Replace("m_video", "m_afm_los");
            dataTable = QueryCommands._GetTableB(sQuery);
            foreach (global::System.Data.DataRow row4 in dataTable.Rows) {
                row4["opname"] = num.ToString();
                sComm = "insert into m_afm_los values(?";
                for (int num3 = 1; num3 < dataTable.Columns.Count; num3++) {
                    sComm += ",?";
                }
                sComm += ");";
                item = new global::System.Data.Odbc.OdbcCommand(sComm);
                for (int num4 = 0; num4 < dataTable.Columns.Count; num4++) {
                    if (dataTable.Columns[num4].DataType.Name == "Single") {
                        item.Parameters.AddWithValue("@", row4[num4].ToString().Replace(',', '.'));
                    }
                    else {
                        item.Parameters.AddWithValue("@", row4[num4].ToString());
                    }
                }
                x.Add(item);
            }
            sQuery = sQuery.Replace("m_afm_los", "m_afm_ist");
            dataTable = QueryCommands._GetTableB(sQuery);
            foreach (global::System.Data.DataRow row5 in dataTable.Rows) {
                row5["opname"] = num.ToString();
                sComm = "insert into m_afm_ist values(?";
                for (int num5 = 1; num5 < dataTable.Columns.Count; num5++) {
                    sComm += ",?";
                }
                sComm += ");";
                item = new global::System.Data.Odbc.OdbcCommand(sComm);
                for (int num6 = 0; num6 < dataTable.Columns.Count; num6++) {
                    if (dataTable.Columns[num6].DataType.Name == "Single") {
                        item.Parameters.AddWithValue("@", row5[num6].ToString().Replace(',', '.'));
                    }
                    else {
                        item.Parameters.AddWithValue("@", row5[num6].ToString());
                    }
                }
                x.Add(item);
            }
            if (x.Count > 0) {
                QueryCommands._ExecuteCommands(x);
            }
            // The new item copies the focused item's texts; the opname column shows num, and the
            // archief, sc, video and afm_los columns are centred. Columns are recognised by their
            // Tag, so every column from index 1 on needs a non-null Tag.
            global::ComponentOwl.BetterListView.BetterListViewItem betterListViewItem = new global::ComponentOwl.BetterListView.BetterListViewItem(ncItem.SubItems[0].Text);
            for (int num9 = 1; num9 < e.Columns.Count; num9++) {
                betterListViewItem.SubItems.Add(ncItem.SubItems[num9].Text);
                if (e.Columns[num9].Tag.ToString() == "opname") {
                    betterListViewItem.SubItems[num9].Text = num.ToString();
                }
                if (e.Columns[num9].Tag.ToString() == "archief") {
                    betterListViewItem.SubItems[num9].AlignHorizontal = global::ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
                }
                if (e.Columns[num9].Tag.ToString() == "sc") {
                    betterListViewItem.SubItems[num9].AlignHorizontal = global::ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
                }
                if (e.Columns[num9].Tag.ToString() == "video") {
                    betterListViewItem.SubItems[num9].AlignHorizontal = global::ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
                }
                if (e.Columns[num9].Tag.ToString() == "afm_los") {
                    betterListViewItem.SubItems[num9].AlignHorizontal = global::ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
                }
            }
            // The new Tag is the old one with part 8 set to num, so a later duplicate of the copy
            // finds the copy's own photo and video rows.
            sTemps[8] = num.ToString();
            string text = string.Join("|", sTemps);
            betterListViewItem.Tag = text;
            // Inserted at the focused index plus one, so the copy appears directly below the
            // original.
            e.Items.Insert(e.FocusedItem.Index + 1, betterListViewItem);
        }

        /// <summary>
        /// Reloads the table named by clientName, ordered by id_eigenschap and id_diameter, into
        /// LookupData under the empty table name. Tables.Remove by name throws when no such table
        /// exists, so LookupData must already hold an empty-named table. A copy is added, so
        /// LookupData owns its own table once the loaded one is disposed.
        /// </summary>
        public void _i640Reload()
        {
            global::System.Data.DataTable dataTable = QueryCommands._GetTableB("SELECT * FROM " + clientName + " ORDER BY id_eigenschap, id_diameter");
            string tableName = "";
            dataTable.TableName = tableName;
            LookupData.Tables.Remove("");
            LookupData.Tables.Add(dataTable.Copy());
            dataTable.Dispose();
        }

        /// <summary>
        /// Sets the caption of itemList's colRank column to cFilters.objreg1_naam, then calls
        /// loadedHandler. Any exception from that call is swallowed, so the tab control is still
        /// shown and the logo still moved to x = 12.
        /// </summary>
        private void ApplyFilterName(object sender, global::System.EventArgs e) {
            global::System.Windows.Forms.ColumnHeader item = itemList.Columns[colRank.Index];
            string temp = cFilters.objreg1_naam;
            item.Text = temp;
            try {
                loadedHandler.Invoke();
            }
            catch {
            }
            tabControl.Visible = true;
            logoPicture.Left = 12;
        }

        public void _tabPagesHide() {
            tabControl.Visible = false;
        }

        /// <summary>
        /// Opens cm_rptmenu modally, with contextMenu passed as ctmObject and iFrom set to 0, then
        /// reapplies the menu visibility from CM.xml once it closes.
        /// </summary>
        private void ShowPrintMenu(object sender, global::System.EventArgs e) {
            global::printmenu.cm_rptmenu cm_rptmenu = new global::printmenu.cm_rptmenu();
            global::printmenu.cm_rptmenu cm_rptmenu2 = cm_rptmenu;
            global::System.Windows.Forms.ContextMenuStrip contextMenuStrip = contextMenu;
            cm_rptmenu2.ctmObject = contextMenuStrip;
            cm_rptmenu.iFrom = 0;
            cm_rptmenu.ShowDialog();
            ApplyMenuVisibility();
        }

        /// <summary>
        /// Shows or hides reportMenu items on three levels from CM.xml, whose path is the
        /// executable's directory name with CM.xml appended; when that file is absent nothing
        /// changes. Each level is matched by item Name against the position key of its own table:
        /// cm_hoofdscherm, cm_hoofdscherm_kolom1 and cm_hoofdscherm_kolom1_item15. A row with
        /// zichtbaar J shows the item, any other value hides it, and an item with no row keeps its
        /// visibility.
        /// </summary>
        private void ApplyMenuVisibility() {
            string temp = global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath) + "CM.xml";
            if (!global::System.IO.File.Exists(temp)) {
                return;
            }
            global::System.Data.DataSet dataSet = new global::System.Data.DataSet();
            global::System.Data.XmlReadMode readMode = dataSet.ReadXml(temp);
            global::System.Data.DataView dataView = new global::System.Data.DataView(dataSet.Tables["cm_hoofdscherm"], "", "position", global::System.Data.DataViewRowState.CurrentRows);
            global::System.Data.DataView dataView2 = new global::System.Data.DataView(dataSet.Tables["cm_hoofdscherm_kolom1"], "", "position", global::System.Data.DataViewRowState.CurrentRows);
            global::System.Data.DataView dataView3 = new global::System.Data.DataView(dataSet.Tables["cm_hoofdscherm_kolom1_item15"], "", "position", global::System.Data.DataViewRowState.CurrentRows);
            foreach (global::System.Windows.Forms.ToolStripItem dropDownItem in reportMenu.DropDownItems) {
                int num = dataView.Find(dropDownItem.Name);
                if (num <= -1) {
                    continue;
                }
                if (dataView[num]["zichtbaar"].ToString() == "J") {
                    dropDownItem.Visible = true;
                }
                else {
                    dropDownItem.Visible = false;
                }
                try {
                    // An item that is not a ToolStripMenuItem gives null here; the
                    // HasDropDownItems call then throws into the empty catch, which skips that
                    // item's children without stopping the loop.
                    global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = dropDownItem as global::System.Windows.Forms.ToolStripMenuItem;
                    if (toolStripMenuItem.HasDropDownItems) {
                        foreach (global::System.Windows.Forms.ToolStripItem dropDownItem2 in toolStripMenuItem.DropDownItems) {
                            int num2 = dataView2.Find(dropDownItem2.Name);
                            if (num2 <= -1) {
                                continue;
                            }
                            if (dataView2[num2]["zichtbaar"].ToString() == "J") {
                                dropDownItem2.Visible = true;
                            }
                            else {
                                dropDownItem2.Visible = false;
                            }
                            try {
                                // Same at the third level: an error there only ends the children
                                // of this one second-level item.
                                global::System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2 = dropDownItem2 as global::System.Windows.Forms.ToolStripMenuItem;
                                if (!toolStripMenuItem2.HasDropDownItems) {
                                    continue;
                                }
                                foreach (global::System.Windows.Forms.ToolStripItem dropDownItem3 in toolStripMenuItem2.DropDownItems) {
                                    int num3 = dataView3.Find(dropDownItem3.Name);
                                    if (num3 <= -1) {
                                        continue;
                                    }
                                    if (dataView3[num3]["zichtbaar"].ToString() == "J") {
                                        dropDownItem3.Visible = true;
                                    }
                                    else {
                                        dropDownItem3.Visible = false;
                                    }
                                }
                            }
                            catch {
                            }
                        }
                    }
                }
                catch {
                }
            }
            if (dataView3 != null) {
                dataView3.Dispose();
            }
            if (dataView2 != null) {
                dataView2.Dispose();
            }
            if (dataView != null) {
                dataView.Dispose();
            }
            dataSet.Dispose();
        }

        /// <summary>
        /// Reselects in betterResultList the items whose Tag equals code|name of an item selected
        /// in objectList; code 12 and name Noord give the key 12|Noord. The selection handler is
        /// detached while items are selected, so it does not run once per item, and is then called
        /// once by hand after drawing resumes.
        /// </summary>
        private void RestoreSelection() {
            global::ComponentOwl.BetterListView.BetterListView betterListView = betterResultList;
            betterListView.BeginUpdate();
            betterResultList.SelectedItems.Clear();
            global::System.Collections.Generic.List<string> list = new global::System.Collections.Generic.List<string>();
            foreach (global::System.Windows.Forms.ListViewItem selectedItem in objectList.SelectedItems) {
                global::System.Windows.Forms.ListViewItem listViewItem = selectedItem;
                list.Add(listViewItem.SubItems[CodeColumn.Index].Text + "|" + listViewItem.SubItems[ColumnName.Index].Text);
            }
            betterResultList.SelectedItemsChanged -= OnSelectedItemsChanged;
            global::System.Collections.Generic.IEnumerator<global::ComponentOwl.BetterListView.BetterListViewItem> enumerator2 = betterResultList.GetEnumerator();
            try {
                while (enumerator2.MoveNext()) {
                    global::ComponentOwl.BetterListView.BetterListViewItem current2 = enumerator2.Current;
                    if (!list.Contains(current2.Tag.ToString())) {
                        continue;
                    }
                    current2.Selected = true;
                    current2.EnsureVisible();
                }
            }
            finally {
                if (enumerator2 != null) {
                    enumerator2.Dispose();
                }
            }
            betterListView.EndUpdate();
            betterResultList.SelectedItemsChanged += OnSelectedItemsChanged;
            OnSelectedItemsChanged(null, null);
        }

        /// <summary>
        /// Resets the large chart by clearing axis titles, custom labels, series, titles and
        /// legends. Only a chart whose idChart ends in pie is then drawn, as one doughnut series
        /// bound to its X and Y values; any other id leaves the chart empty. The tooltip shows the
        /// X value, the Y value and the percentage, and chart.Tag keeps the id.
        /// </summary>
        private void BindDoughnutChart(smallmap smallChart) {
            global::System.Windows.Forms.DataVisualization.Charting.Axis axisX = chart.ChartAreas[0].AxisX;
            string value = "";
            axisX.Title = value;
            global::System.Windows.Forms.DataVisualization.Charting.Axis axisY = chart.ChartAreas[0].AxisY;
            string value2 = "";
            axisY.Title = value2;
            global::System.Windows.Forms.DataVisualization.Charting.CustomLabelsCollection customLabels = chart.ChartAreas[0].AxisX.CustomLabels;
            customLabels.Clear();
            chart.Series.Clear();
            chart.Titles.Clear();
            chart.Legends.Clear();
            if (!smallChart.idChart.EndsWith("pie")) {
                return;
            }
            string text = "Series1";
            chart.Legends.Add("");
            chart.Series.Add(text);
            chart.Titles.Add(smallChart.sTitel);
            chart.Titles[0].Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12f, global::System.Drawing.FontStyle.Bold);
            global::System.Windows.Forms.DataVisualization.Charting.DataPointCollection points = chart.Series[text].Points;
            string[] xValues = smallChart.XValues;
            global::System.Collections.IEnumerable[] yValues = new global::System.Collections.IEnumerable[1] { smallChart.YValues };
            points.DataBindXY(xValues, yValues);
            chart.Series[text].ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut;
            chart.Series[0].ToolTip = "#VALX ( #VALY ) #PERCENT";
            chart.Series[text]["DoughnutRadius"] = "70";
            chart.Series[text]["PielLabelStyle"] = "Outside";
            chart.Series[text].SmartLabelStyle.Enabled = true;
            chart.Tag = smallChart.idChart;
        }

        /// <summary>
        /// Same drawing as BindDoughnutChart, but taken from the clGrafiek in the small map's
        /// _SmallChart; it is the _SmallToLarge handler of every small map, so each one can put its
        /// chart into the large chart.
        /// </summary>
        private void ShowLargeChart(smallmap smallChart) {
            global::System.Windows.Forms.DataVisualization.Charting.Axis axisX = chart.ChartAreas[0].AxisX;
            string value = "";
            axisX.Title = value;
            global::System.Windows.Forms.DataVisualization.Charting.Axis axisY = chart.ChartAreas[0].AxisY;
            string value2 = "";
            axisY.Title = value2;
            global::System.Windows.Forms.DataVisualization.Charting.CustomLabelsCollection customLabels = chart.ChartAreas[0].AxisX.CustomLabels;
            customLabels.Clear();
            chart.Series.Clear();
            chart.Titles.Clear();
            chart.Legends.Clear();
            if (!smallChart._SmallChart.idChart.EndsWith("pie")) {
                return;
            }
            string text = "Series1";
            chart.Legends.Add("");
            chart.Series.Add(text);
            chart.Titles.Add(smallChart._SmallChart.sTitel);
            chart.Titles[0].Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12f, global::System.Drawing.FontStyle.Bold);
            global::System.Windows.Forms.DataVisualization.Charting.DataPointCollection points = chart.Series[text].Points;
            string[] xValues = smallChart._SmallChart.XValues;
            global::System.Collections.IEnumerable[] yValues = new global::System.Collections.IEnumerable[1] { smallChart._SmallChart.YValues };
            points.DataBindXY(xValues, yValues);
            chart.Series[text].ChartType = global::System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut;
            chart.Series[0].ToolTip = "#VALX ( #VALY ) #PERCENT";
            chart.Series[text]["DoughnutRadius"] = "70";
            chart.Series[text]["PielLabelStyle"] = "Outside";
            chart.Series[text].SmartLabelStyle.Enabled = true;
            chart.Tag = smallChart._SmallChart.idChart;
        }

        /// <summary>
        /// Recomputes the analysis under a wait cursor and restores the default cursor afterwards.
        /// </summary>
        private void RefreshWithWaitCursor(object sender, global::System.EventArgs e) {
            global::System.Windows.Forms.Cursor current = global::System.Windows.Forms.Cursors.WaitCursor;
            global::System.Windows.Forms.Cursor.Current = current;
            OnSelectedItemsChanged(null, null);
            global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Copies the chart to the clipboard as a bitmap made from a JPEG image. The memory stream
        /// is left open, because a Bitmap built from a stream needs that stream for its whole
        /// lifetime.
        /// </summary>
        private void CopyChartToClipboard(object sender, global::System.EventArgs e) {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            chart.SaveImage(stream, global::System.Drawing.Imaging.ImageFormat.Jpeg);
            global::System.Drawing.Bitmap val = new global::System.Drawing.Bitmap(stream);
            global::System.Windows.Forms.Clipboard.SetDataObject(val);
        }

        /// <summary>
        /// Rebuilds the whole analysis for the current selection of betterResultList; it also runs
        /// with null arguments from RestoreSelection and RefreshWithWaitCursor. num2, the selection
        /// count plus one, goes to PositionProgressPanel, so three selected items give 4.
        /// </summary>
        private void OnSelectedItemsChanged(object sender, global::ComponentOwl.BetterListView.BetterListViewSelectedItemsChangedEventArgs e) {
            global::System.Console.WriteLine("OnSelectedItemsChanged->" + global::System.DateTime.Now.ToString("mm:ss.ffff"));
            global::ReportBuilder builder = new global::ReportBuilder();
            builder.CurrentProject = Project;
            builder.Commands = QueryCommands;
            builder.ProgressChanged += UpdateProgress;
            int num = 0;
            int num2 = betterResultList.SelectedItems.Count + 1;
            PositionProgressPanel(num, num2);
            progressGroup.Visible = true;
            progressGroup.BringToFront();
            statusLabel4.Text = "";
            // statusLabel4 shows a marker for more than one item, the first three texts of a
            // single item joined by " - ", or nothing when no item is selected.
            if (betterResultList.SelectedItems.Count > 1) {
                statusLabel4.Text = "*- GELIJKTIJDIGE SELECTIE -*";
            }
            else if (betterResultList.SelectedItems.Count == 1) {
                global::ComponentOwl.BetterListView.BetterListViewItem betterListViewItem = betterResultList.SelectedItems[0];
                statusLabel4.Text = betterListViewItem.SubItems[0].Text + " - " + betterListViewItem.SubItems[1].Text + " - " + betterListViewItem.SubItems[2].Text;
            }
            // The progress group is hidden again after BuildReport returns, whatever
            // UpdateProgress did in the meantime.
            global::System.Data.DataSet dataSet = builder.BuildReport(betterResultList);
            progressBar.Value = 0;
            progressGroup.Visible = false;
            // Each of the result tables zoekopdracht, zoekopdracht2 and zoekopdracht3 becomes one
            // chart, given an id ending in pie so that BindDoughnutChart and ShowLargeChart will
            // draw it.
            global::conditie.classes.clGrafiek overall = builder.BuildNonZeroChart(dataSet.Tables["zoekopdracht"], "1");
            overall.idChart = "overall-pie";
            global::conditie.classes.clGrafiek traject = builder.BuildNonZeroChart(dataSet.Tables["zoekopdracht2"], "2");
            traject.idChart = "traject-pie";
            global::conditie.classes.clGrafiek afmeting = builder.BuildNonZeroChart(dataSet.Tables["zoekopdracht3"], "3");
            afmeting.idChart = "afmeting-pie";
            smallChartsPanel.Controls.Clear();
            smallmap map = new smallmap();
            map._SmallChart = overall;
            map._ShowMapPie(overall);
            map._SmallToLarge += ShowLargeChart;
            // Only the first chart, overall, is drawn large right away; the other two reach the
            // large chart through their _SmallToLarge event.
            ShowLargeChart(map);
            smallChartsPanel.Controls.Add(map);
            map = new smallmap();
            map._SmallChart = traject;
            map._ShowMapPie(traject);
            map._SmallToLarge += ShowLargeChart;
            smallChartsPanel.Controls.Add(map);
            map = new smallmap();
            map._SmallChart = afmeting;
            map._ShowMapPie(afmeting);
            map._SmallToLarge += ShowLargeChart;
            smallChartsPanel.Controls.Add(map);
            global::System.Console.WriteLine("OnSelectedItemsChanged->" + global::System.DateTime.Now.ToString("mm:ss.ffff"));
            // analyseControl receives the same data set, after the charts are built.
            analyseControl._dsGenerate(dataSet);
        }

        /// <summary>
        /// Progress callback from ReportBuilder. Step -1 resets the bar and hides the progress
        /// group. Any other step goes to the bar, and its centre text becomes the share of the
        /// maximum: step 3 of maximum 12 gives 25%. A maximum of 0 makes the division throw into
        /// the empty catch, leaving the text empty.
        /// </summary>
        private void UpdateProgress(int step) {
            if (step == -1) {
                progressBar.Value = 0;
                progressGroup.Visible = false;
                return;
            }
            string text = "";
            progressBar.Value = step;
            try {
                int num3 = step * 100 / progressBar.Maximum;
                text = num3.ToString() + "%";
            }
            catch {
            }
            progressBar.CenterText = text;
            progressBar.Refresh();
        }

        /// <summary>
        /// Selects in objectList the first item whose first two texts, trimmed and joined by " - ",
        /// equal the fourth text of the focused betterResultList item; 12 and Noord match "12 -
        /// Noord". The old selection is cleared first, even when nothing matches.
        /// </summary>
        private void SelectMatchingItem(object sender, global::System.EventArgs e) {
            if (betterResultList.FocusedItem == null) {
                return;
            }
            string text = betterResultList.FocusedItem.SubItems[3].Text;
            objectList.SelectedItems.Clear();
            foreach (global::System.Windows.Forms.ListViewItem item in objectList.Items) {
                global::System.Windows.Forms.ListViewItem current = item;
                if (!(current.SubItems[0].Text.Trim() + " - " + current.SubItems[1].Text.Trim() == text)) {
                    continue;
                }
                current.Selected = current.Focused = true;
                current.EnsureVisible();
                break;
            }
        }

        /// <summary>
        /// Switches between two views. When the small charts are visible, they, the large chart and
        /// statusLabel4 are hidden and analyseControl is shown; otherwise the reverse.
        /// </summary>
        private void UpdatePanelVisibility()
        {
            bool flag = true;
            bool flag2 = smallChartsPanel.Visible;
            if (flag2) {
                flag = false;
                analyseControl.Visible = true;
            }
            else {
                flag = true;
                analyseControl.Visible = false;
            }
            smallChartsPanel.Visible = flag;
            chart.Visible = flag;
            statusLabel4.Visible = flag;
        }

        private void HandleVisibilityUpdate(object sender, global::System.EventArgs e) {
            UpdatePanelVisibility();
        }
    }
}

#pragma warning restore 1591
