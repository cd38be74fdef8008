/*
 * Turns the rows selected in the form's object list into a report data set and opens it in a
 * report window, either one report per item or one combined report. BuildReport first narrows the
 * selection, then for each item fills an object row, a one-row card table and one detail row per
 * defect that QueryCommands returns. Codes are turned into texts through sorted DataViews over the
 * form's lookup data sets. While walking the defects it keeps running state (last seen codes,
 * cached texts, a group key, score sums), so repeated texts are printed once and each defect group
 * gets an aggregate value on its last row. It then copies group values across rows, adds image
 * size columns, writes the data set with its schema to a temporary XML file and opens the report
 * on it.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

namespace conditie {
    public partial class conditie : Form {
        /// <summary>
        /// Builds and shows the report named reportName for each qualifying selected item. When
        /// combined is false, each item gets a fresh data set, its own temporary file and its own
        /// report window. When true, all items accumulate in one data set, which is written and
        /// shown once after the loop. Each stage writes a timestamped line to the console, and
        /// cancelRequested can stop the run between defects and between items.
        /// </summary>
        private void BuildReport(string reportName, bool combined) {
            DateTime now = DateTime.Now;
            Console.WriteLine(now.ToLongTimeString() + StringTable.cau(26912));
            Cursor.Current = Cursors.WaitCursor;
            // The connection gates the run: if Open throws, the message is shown and the method
            // returns before any row is touched. It is closed once items have been handled, or
            // when nothing qualifies.
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = connectionString;
            try {
                connection.Open();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }
            now = DateTime.Now;
            Console.WriteLine(now.ToLongTimeString() + StringTable.cau(27101));
            // Reset before the loops so that a cancel left over from an earlier run does not stop
            // this one. The flag is read after Application.DoEvents has let pending UI events run.
            cancelRequested = false;
            // Only items whose status column equals cau(15492) and whose ColumnPart differs from
            // cau(15210) stay selected and are reported.
            foreach (ListViewItem item in objectList.SelectedItems) {
                // Deselecting here also changes what the user sees in the list. The loop below
                // iterates SelectedItems again, so only the remaining selection is reported.
                if (item.SubItems[ColumnPart.Index].Text == StringTable.cau(15210)) {
                    item.Selected = false;
                } else if (item.SubItems[ColumnStatus.Index].Text != StringTable.cau(15492)) {
                    item.Selected = false;
                }
            }
            // With nothing left selected, the user gets a message box and the connection is closed
            // before returning. No temporary file or report window is created in that case.
            if (objectList.SelectedItems.Count == 0) {
                MessageBox.Show(StringTable.cau(27282), StringTable.cau(13820));
                connection.Close();
                return;
            }
            // reportData is created once up front for the combined case. When combined is false it
            // is replaced for each item below, so rows from earlier items never appear in later
            // reports. tempFile starts empty, so the first item always gets a new temporary file.
            DataSet reportData = CreateDataSet();
            string tempFile = "";
            foreach (ListViewItem selected in objectList.SelectedItems) {
                if (!combined) {
                    reportData = CreateDataSet();
                }
                // CreateDataSet must supply these tables, and the one looked up by cau(26794)
                // further down, with every column assigned here; assigning an unknown column name
                // throws. Rows.Add with an empty array adds a row with column defaults, which is
                // then filled field by field.
                DataTable objects = reportData.Tables[StringTable.cau(8511)];
                DataTable details = reportData.Tables[StringTable.cau(16537)];
                DataRow objectRow = objects.Rows.Add(new object[0]);
                objectRow[StringTable.cau(27116)] = clientName.Trim();
                objectRow[StringTable.cau(27029)] = ContactName.Trim();
                objectRow[StringTable.cau(27034)] = selected.SubItems[CodeColumn.Index].Text;
                objectRow[StringTable.cau(27013)] = selected.SubItems[ColumnDetail1.Index].Text;
                objectRow[StringTable.cau(27020)] = selected.SubItems[ColumnName.Index].Text;
                objectRow[StringTable.cau(9001)] = selected.SubItems[ColumnDetail2.Index].Text;
                objectRow[StringTable.cau(9171)] = selected.SubItems[ColumnDetail3.Index].Text;
                objectRow[StringTable.cau(27063)] = selected.SubItems[ColumnDetail6.Index].Text;
                objectRow[StringTable.cau(7142)] = selected.SubItems[ColumnDetail7.Index].Text;
                objectRow[StringTable.cau(27070)] = selected.SubItems[HeaderDatum.Index].Text;
                objectRow[StringTable.cau(27065)] = selected.SubItems[HeaderNaam.Index].Text;
                // IsSigned is stored as the lower-case text "true" or "false".
                objectRow[StringTable.cau(8617)] = IsSigned.ToString().ToLower();
                objectRow[StringTable.cau(8620)] = logoPath;
                objectRow[StringTable.cau(17871)] = QueryCommands._FotoObject(selected.SubItems[CodeColumn.Index].Text, selected.SubItems[ColumnName.Index].Text);
                objectRow[StringTable.cau(27040)] = "";
                // The view is filtered and sorted so that Find can look up the item's name. When a
                // match exists, its cau(5141) text replaces the empty default set just before;
                // otherwise the column stays empty. The view is disposed right after use because
                // it is rebuilt for each item.
                DataView nameView = new DataView(dataSet.Tables[0], StringTable.cau(8734), StringTable.cau(4411), DataViewRowState.CurrentRows);
                int nameIndex = nameView.Find(objectRow[StringTable.cau(27020)]);
                if (nameIndex > -1) {
                    objectRow[StringTable.cau(27040)] = nameView[nameIndex][StringTable.cau(5141)].ToString();
                }
                nameView.Dispose();

                // A private one-table data set holds the card rows for this item. Only one row is
                // ever added to it below, so the card loop further down runs once per selected
                // item and the progress maximum is 2.
                DataSet cardData = new DataSet();
                cardData.Tables.Add(StringTable.cau(9521));
                DataTable cards = cardData.Tables[StringTable.cau(9521)];
                cards.Columns.Add(StringTable.cau(16580));
                cards.Columns.Add(StringTable.cau(26727));
                cards.Columns.Add(StringTable.cau(26734));
                cards.Columns.Add(StringTable.cau(26729));
                string objectCode = selected.SubItems[CodeColumn.Index].Text;
                string objectName = selected.SubItems[ColumnName.Index].Text;
                // Both header values fall back to 0 when the list text is empty or not a number in
                // the current culture, because the parse exceptions are swallowed. For example, an
                // empty date column stores "0" in cau(26729).
                double headerDateValue = 0d;
                double headerNameValue = 0d;
                try {
                    headerDateValue = double.Parse(selected.SubItems[HeaderDatum.Index].Text);
                } catch {
                }
                try {
                    headerNameValue = double.Parse(selected.SubItems[HeaderNaam.Index].Text);
                } catch {
                }
                DataRow cardRow = cards.Rows.Add(new object[0]);
                // The card key joins code, name and card number with the cau(12935) separator. The
                // next lines split it on '|' and rejoin the first three pieces, so the split must
                // yield at least three pieces or the indexing throws.
                cardRow[StringTable.cau(16580)] = objectCode + StringTable.cau(12935) + objectName + StringTable.cau(12935) + selected.SubItems[CardNumberColumn.Index].Text;
                string[] cardParts = cardRow[StringTable.cau(16580)].ToString().Split('|');
                cardRow[StringTable.cau(26727)] = cardParts[0] + StringTable.cau(12935) + cardParts[1] + StringTable.cau(12935) + cardParts[2];
                cardRow[StringTable.cau(26729)] = headerDateValue.ToString();
                cardRow[StringTable.cau(26734)] = headerNameValue.ToString();

                // Each lookup view is sorted on the key that Find uses later. Find compares
                // against the sort columns, so the number of values passed must match the number
                // of sort columns. codeView and classView are searched with two values, so their
                // sort expressions must name two columns.
                DataView elementView = new DataView(ObjectDataSet.Tables[StringTable.cau(9482)], "", StringTable.cau(9526), DataViewRowState.CurrentRows);
                DataView subElementView = new DataView(ObjectDataSet.Tables[StringTable.cau(9525)], "", StringTable.cau(9521), DataViewRowState.CurrentRows);
                DataView codeView = new DataView(dataSet.Tables[StringTable.cau(9531)], "", StringTable.cau(9505), DataViewRowState.CurrentRows);
                DataView classView = new DataView(LookupData.Tables[StringTable.cau(9684)], "", StringTable.cau(26715), DataViewRowState.CurrentRows);
                DataView locationView = new DataView(LookupData.Tables[StringTable.cau(9666)], "", StringTable.cau(9521), DataViewRowState.CurrentRows);
                // Running totals for the current defect group: scoreSum and scoreCount in the
                // plain mode, plus factorSum and weightSum when IsSigned is true. They are flushed
                // into a group's last row whenever the group key changes, and once more after the
                // defect loop.
                double scoreSum = 0d;
                int scoreCount = 0;
                string groupKey = "";
                double factorSum = 0d;
                double weightSum = 0d;
                DataView cardView = new DataView(cards, "", StringTable.cau(16580), DataViewRowState.CurrentRows);
                // The maximum is one more than the number of cards, so the bar does not reach its
                // end during the loop; it is reset to 0 afterwards.
                PositionProgressPanel(0, cardView.Count + 1);
                progressGroup.Visible = true;
                progressGroup.BringToFront();
                progressBar.CenterText = StringTable.cau(26674);
                progressBar.Refresh();
                progressBar.Value = 0;
                progressBar.Maximum = cardView.Count + 1;
                DataView defectView = new DataView();
                DataView measureView = new DataView();
                // objectCode, which held the selected code above, is cleared so that the first
                // card differs from the stored triple and loads its tables, unless its code, name
                // and card number are all empty.
                objectCode = "";
                string currentName = "";
                string currentCard = "";
                string headerValue1 = "";
                string headerValue2 = "";
                // These last* values remember the previous defect's codes, so element,
                // sub-element, component, location and class texts are looked up only when a code
                // changes. elementText and its siblings carry the cached texts onto the following
                // rows.
                string lastElement = "";
                string lastSubElement = "";
                string lastComponent = "";
                string elementText = "";
                string subElementText = "";
                string componentText = "";
                string lastClassCode = "";
                string lastLocation = "";
                string headerDate = "";
                string headerName = "";
                DataView photoLinkView = new DataView();
                DataView photoView = new DataView();
                DataView remarkView = new DataView();
                // firstGroup and the cached codes are reset for each selected item, so a separator
                // detail row is inserted only between groups processed within the same item.
                bool firstGroup = true;
                bool locationChanged = false;
                QueryCommands._I260Check();
                foreach (DataRowView card in cardView) {
                    // DoEvents keeps the form responsive and lets a cancel set cancelRequested.
                    // Breaking here keeps the rows built so far; they are still post-processed and
                    // shown after the loop.
                    Application.DoEvents();
                    if (cancelRequested) {
                        break;
                    }
                    progressBar.Value = progressBar.Value + 1;
                    progressBar.Refresh();
                    now = DateTime.Now;
                    Console.WriteLine(now.ToLongTimeString() + StringTable.cau(8722) + card[StringTable.cau(16580)].ToString() + StringTable.cau(27308));
                    string[] parts = card[StringTable.cau(16580)].ToString().Split('|');
                    // A new code, name or card starts a new group, and all per-card tables are
                    // reloaded through QueryCommands. The stored triple is updated only after the
                    // loads, which use the parts of the new card.
                    if (objectCode != parts[0] || currentName != parts[1] || currentCard != parts[2]) {
                        now = DateTime.Now;
                        Console.WriteLine(now.ToLongTimeString() + StringTable.cau(27997));
                        if (firstGroup) {
                            firstGroup = false;
                        } else {
                            DataRow separatorRow = details.Rows.Add(new object[0]);
                            separatorRow[StringTable.cau(8511)] = StringTable.cau(26669);
                            separatorRow.EndEdit();
                        }
                        // Each _GetTable_OSM call takes a query name plus the card's parts. The
                        // returned tables are wrapped in sorted views because Find and FindRows
                        // are used on them for every defect.
                        DataTable defectTable = QueryCommands._GetTable_OSM(StringTable.cau(4762), parts[0], parts[1], parts[2]);
                        defectView = new DataView(defectTable, "", StringTable.cau(10435), DataViewRowState.CurrentRows);
                        now = DateTime.Now;
                        Console.WriteLine(now.ToLongTimeString() + StringTable.cau(26877));
                        DataTable table = QueryCommands._GetTable_OSM(StringTable.cau(4855), parts[0], parts[1], parts[2]);
                        measureView = new DataView(table, "", StringTable.cau(26846), DataViewRowState.CurrentRows);
                        now = DateTime.Now;
                        Console.WriteLine(now.ToLongTimeString() + StringTable.cau(26814));
                        table = QueryCommands._GetTable_OSM(StringTable.cau(4937), parts[0], parts[1], parts[2]);
                        // The header row is written only when the query returns rows, and only its
                        // first row is used. When a later query returns nothing, headerValue1 and
                        // headerValue2 keep the previous group's values.
                        if (table.Rows.Count > 0) {
                            DataRow headerRow = reportData.Tables[StringTable.cau(26794)].Rows.Add(new object[0]);
                            headerRow[StringTable.cau(27472)] = table.Rows[0][StringTable.cau(6968)].ToString().Trim();
                            headerRow[StringTable.cau(27484)] = table.Rows[0][StringTable.cau(6945)].ToString().Trim();
                            headerRow[StringTable.cau(27480)] = table.Rows[0][StringTable.cau(5547)].ToString().Trim();
                            headerRow[StringTable.cau(27460)] = table.Rows[0][StringTable.cau(4339)].ToString().Trim();
                            headerRow[StringTable.cau(27456)] = table.Rows[0][StringTable.cau(4874)].ToString().Trim();
                            headerRow[StringTable.cau(18101)] = table.Rows[0][StringTable.cau(6181)].ToString().Trim();
                            headerRow[StringTable.cau(27468)] = table.Rows[0][StringTable.cau(9209)].ToString().Trim();
                            headerValue1 = headerRow[StringTable.cau(27460)].ToString();
                            headerValue2 = headerRow[StringTable.cau(27456)].ToString();
                        }
                        now = DateTime.Now;
                        Console.WriteLine(now.ToLongTimeString() + StringTable.cau(27978));
                        // The photo table is queried by code and name only, while the link and
                        // remark tables also use the card number. Photo ids found through the link
                        // view are therefore looked up in this wider table.
                        table = QueryCommands._GetTable_OSM(StringTable.cau(28029), parts[0], parts[1]);
                        photoView = new DataView(table, "", StringTable.cau(5547), DataViewRowState.CurrentRows);
                        table = QueryCommands._GetTable_OSM(StringTable.cau(5027), parts[0], parts[1], parts[2]);
                        photoLinkView = new DataView(table, "", StringTable.cau(27410), DataViewRowState.CurrentRows);
                        table = QueryCommands._GetTable_OSM(StringTable.cau(4637), parts[0], parts[1], parts[2]);
                        remarkView = new DataView(table, "", StringTable.cau(27410), DataViewRowState.CurrentRows);
                        now = DateTime.Now;
                        Console.WriteLine(now.ToLongTimeString() + StringTable.cau(28006));
                        objectCode = parts[0];
                        currentName = parts[1];
                        currentCard = parts[2];
                        // The first object row with the same code and name supplies headerDate and
                        // headerName. In combined mode the table also holds earlier items' rows,
                        // so the first matching entry wins. If none matches, the values from the
                        // previous group stay.
                        foreach (DataRow objectInfo in objects.Rows) {
                            if (objectCode == objectInfo[StringTable.cau(27034)].ToString() && currentName == objectInfo[StringTable.cau(27020)].ToString()) {
                                headerDate = objectInfo[StringTable.cau(27070)].ToString();
                                headerName = objectInfo[StringTable.cau(27065)].ToString();
                                break;
                            }
                        }
                        // For each defect the key and the parts array are rebuilt. parts[0] to
                        // parts[2] come from the card, and parts[3] onward come from defect
                        // columns.
                        foreach (DataRowView defect in defectView) {
                            string separator = StringTable.cau(12935);
                            string key = objectCode + separator + objectName + separator + currentCard
                                + separator + defect[StringTable.cau(5202)].ToString().Trim()
                                + separator + defect[StringTable.cau(5226)].ToString().Trim()
                                + separator + defect[StringTable.cau(5337)].ToString().Trim()
                                + separator + defect[StringTable.cau(7126)].ToString().Trim()
                                + separator + defect[StringTable.cau(5264)].ToString().Trim()
                                + separator + defect[StringTable.cau(5911)].ToString().Trim()
                                + separator + defect[StringTable.cau(6101)].ToString().Trim()
                                + separator + defect[StringTable.cau(6051)].ToString().Trim()
                                + separator + defect[StringTable.cau(6122)].ToString().Trim()
                                + separator + defect[StringTable.cau(5752)].ToString().Trim()
                                + separator + defect[StringTable.cau(5524)].ToString().Trim()
                                + separator + defect[StringTable.cau(5289)].ToString().Trim();
                            // After the split, positions 4 to 13 are reassigned directly from the
                            // trimmed defect columns, so those slots hold the column values
                            // however the split divided the key. When the cau(5524) value is
                            // empty, parts[13] becomes parts[4], parts[5] and parts[7]
                            // concatenated; for example "A", "B" and "C" give "ABC".
                            parts = key.Split('|');
                            parts[4] = defect[StringTable.cau(5226)].ToString().Trim();
                            parts[5] = defect[StringTable.cau(5337)].ToString().Trim();
                            parts[6] = defect[StringTable.cau(7126)].ToString().Trim();
                            parts[7] = defect[StringTable.cau(5264)].ToString().Trim();
                            parts[8] = defect[StringTable.cau(5911)].ToString().Trim();
                            parts[9] = defect[StringTable.cau(6101)].ToString().Trim();
                            parts[10] = defect[StringTable.cau(6051)].ToString().Trim();
                            parts[11] = defect[StringTable.cau(6122)].ToString().Trim();
                            parts[12] = defect[StringTable.cau(5752)].ToString().Trim();
                            parts[13] = defect[StringTable.cau(5524)].ToString().Trim();
                            if (parts[13] == "") {
                                parts[13] = parts[4] + parts[5] + parts[7];
                            }
                            // Each defect adds one detail row. The cached element, sub-element and
                            // component texts are copied in first and the other text columns are
                            // cleared, so the lookups below overwrite them only where a code
                            // changed.
                            DataRow detailRow = details.Rows.Add(new object[0]);
                            detailRow[StringTable.cau(16580)] = card[StringTable.cau(16580)].ToString();
                            detailRow[StringTable.cau(26727)] = card[StringTable.cau(26727)].ToString();
                            detailRow[StringTable.cau(8511)] = parts[0];
                            detailRow[StringTable.cau(27584)] = parts[1];
                            detailRow[StringTable.cau(27595)] = parts[2];
                            detailRow[StringTable.cau(16592)] = parts[3];
                            detailRow[StringTable.cau(9526)] = parts[4];
                            detailRow[StringTable.cau(11634)] = parts[5];
                            detailRow[StringTable.cau(27634)] = parts[6];
                            detailRow[StringTable.cau(11633)] = parts[7];
                            detailRow[StringTable.cau(27633)] = parts[8];
                            detailRow[StringTable.cau(27644)] = parts[9];
                            detailRow[StringTable.cau(27641)] = parts[10];
                            detailRow[StringTable.cau(27618)] = parts[11];
                            detailRow[StringTable.cau(27631)] = parts[12];
                            detailRow[StringTable.cau(16607)] = parts[13];
                            detailRow[StringTable.cau(27624)] = defect[StringTable.cau(5668)].ToString().Trim();
                            detailRow[StringTable.cau(27541)] = defect[StringTable.cau(5673)].ToString().Trim();
                            detailRow[StringTable.cau(27550)] = headerValue1;
                            detailRow[StringTable.cau(27544)] = headerValue2;
                            detailRow[StringTable.cau(7142)] = defect[StringTable.cau(7421)].ToString().Trim();
                            detailRow[StringTable.cau(28979)] = defect[StringTable.cau(7661)].ToString().Trim();
                            // A row with no cau(27541) value of its own inherits headerName. With
                            // both values numeric, the difference sets the flag: 5 and 3 give 2,
                            // which is above zero and sets cau(15210), while 3 and 3 give 0 and
                            // set cau(15492). A non-numeric value leaves the flag unset.
                            if (detailRow[StringTable.cau(27541)].ToString() == "") {
                                detailRow[StringTable.cau(27541)] = headerName;
                            }
                            if (detailRow[StringTable.cau(27541)].ToString() != "" && detailRow[StringTable.cau(27641)].ToString() != "") {
                                try {
                                    double difference = double.Parse(detailRow[StringTable.cau(27541)].ToString()) - double.Parse(detailRow[StringTable.cau(27641)].ToString());
                                    if (difference > 0d) {
                                        detailRow[StringTable.cau(27522)] = StringTable.cau(15210);
                                    } else {
                                        detailRow[StringTable.cau(27522)] = StringTable.cau(15492);
                                    }
                                } catch {
                                }
                            }
                            // An empty headerName overrides the comparison above and sets
                            // cau(15492).
                            if (headerName == "") {
                                detailRow[StringTable.cau(27522)] = StringTable.cau(15492);
                            }
                            detailRow[StringTable.cau(27575)] = elementText;
                            detailRow[StringTable.cau(27568)] = subElementText;
                            detailRow[StringTable.cau(27581)] = componentText;
                            detailRow[StringTable.cau(27558)] = "";
                            detailRow[StringTable.cau(27555)] = "";
                            detailRow[StringTable.cau(27564)] = "";
                            detailRow[StringTable.cau(28964)] = "";
                            detailRow[StringTable.cau(28961)] = "";
                            detailRow[StringTable.cau(3201)] = defect[StringTable.cau(3201)].ToString().Trim();
                            detailRow[StringTable.cau(3253)] = defect[StringTable.cau(3253)].ToString().Trim();
                            detailRow[StringTable.cau(27535)] = "";
                            detailRow[StringTable.cau(16114)] = "";
                            detailRow[StringTable.cau(16093)] = "";
                            detailRow[StringTable.cau(15911)] = "";
                            // Only a non-empty cau(3208) value is decoded. cau(10590) is appended
                            // to the trimmed value before the four single-character reads, which
                            // need at least four characters. A character equal to cau(14403)
                            // leaves its target column empty; any other character is stored as is.
                            if (defect[StringTable.cau(3208)].ToString().Trim().Length > 0) {
                                string flags = defect[StringTable.cau(3208)].ToString().Trim() + StringTable.cau(10590);
                                if (flags.Substring(0, 1) != StringTable.cau(14403)) {
                                    detailRow[StringTable.cau(15911)] = flags.Substring(0, 1);
                                }
                                if (flags.Substring(1, 1) != StringTable.cau(14403)) {
                                    detailRow[StringTable.cau(16093)] = flags.Substring(1, 1);
                                }
                                if (flags.Substring(2, 1) != StringTable.cau(14403)) {
                                    detailRow[StringTable.cau(16114)] = flags.Substring(2, 1);
                                }
                                if (flags.Substring(3, 1) != StringTable.cau(14403)) {
                                    detailRow[StringTable.cau(27535)] = flags.Substring(3, 1);
                                }
                            }
                            // previousElement is saved before lastElement is updated, because the
                            // sub-element check below must still see whether the element changed
                            // on this row.
                            string previousElement = lastElement;
                            int index = -1;
                            object[] findKey = new object[2];
                            // When the element code changes and is found, its capitalized text
                            // replaces the copied cache. When it is not found, the row keeps the
                            // previous element's text, and that text stays cached for the
                            // following rows.
                            if (lastElement != parts[4]) {
                                index = elementView.Find(parts[4]);
                                if (index > -1) {
                                    detailRow[StringTable.cau(27575)] = Capitalize(elementView[index][StringTable.cau(5141)].ToString());
                                }
                                elementText = detailRow[StringTable.cau(27575)].ToString();
                                lastElement = parts[4];
                            }
                            if (previousElement != parts[4] || lastSubElement != parts[5]) {
                                // The sub-element is looked up by element and sub-element joined
                                // with cau(6227). The same sub-element code under a different
                                // element therefore triggers a new lookup.
                                index = subElementView.Find(parts[4] + StringTable.cau(6227) + parts[5]);
                                if (index > -1) {
                                    detailRow[StringTable.cau(27568)] = Capitalize(subElementView[index][StringTable.cau(5141)].ToString());
                                }
                                subElementText = detailRow[StringTable.cau(27568)].ToString();
                                lastSubElement = parts[5];
                            }
                            // codeView holds texts for several code types. Each two-value key
                            // pairs a type name from the string table with the code to find, here
                            // the component code in parts[7].
                            if (lastComponent != parts[7]) {
                                findKey = new object[2];
                                findKey[0] = StringTable.cau(28797);
                                findKey[1] = parts[7];
                                index = codeView.Find(findKey);
                                if (index > -1) {
                                    detailRow[StringTable.cau(27581)] = Capitalize(codeView[index][StringTable.cau(5141)].ToString());
                                }
                                componentText = detailRow[StringTable.cau(27581)].ToString();
                                lastComponent = parts[7];
                            }
                            // The location text is written only on the row where parts[3] changes.
                            // locationChanged records this so that the class text below is
                            // repeated at the start of each new location.
                            if (lastLocation != parts[3]) {
                                string locationKey = parts[0] + StringTable.cau(6227) + parts[1] + StringTable.cau(6227) + parts[3];
                                index = locationView.Find(locationKey);
                                if (index > -1) {
                                    detailRow[StringTable.cau(27558)] = Capitalize(locationView[index][StringTable.cau(5141)].ToString());
                                }
                                lastLocation = parts[3];
                                locationChanged = true;
                            } else {
                                locationChanged = false;
                            }
                            // The cau(27221) and cau(27225) texts are looked up on every row,
                            // without caching, from parts[11] and parts[12].
                            findKey = new object[2];
                            findKey[0] = StringTable.cau(27560);
                            findKey[1] = parts[11];
                            index = codeView.Find(findKey);
                            if (index > -1) {
                                detailRow[StringTable.cau(27221)] = Capitalize(codeView[index][StringTable.cau(5141)].ToString());
                            }
                            findKey = new object[2];
                            findKey[0] = StringTable.cau(27228);
                            findKey[1] = parts[12];
                            index = codeView.Find(findKey);
                            if (index > -1) {
                                detailRow[StringTable.cau(27225)] = Capitalize(codeView[index][StringTable.cau(5141)].ToString());
                            }
                            // groupKey holds the previous defect row's group key, built further
                            // down, and its sixth '|'-separated field is compared with this row's
                            // parts[6]. Before any key exists, the row's own value is used, so the
                            // comparison cannot report a change.
                            string previousGroupPart = parts[6];
                            if (groupKey.Length > 0) {
                                string[] groupParts = groupKey.Split('|');
                                previousGroupPart = groupParts[5];
                            }
                            // The class text is written only when the class code, that group field
                            // or the location changed. A run of equal rows therefore shows it
                            // once, at its start.
                            if (lastClassCode != parts[13] || previousGroupPart != parts[6] || locationChanged) {
                                findKey = new object[2];
                                findKey[0] = StringTable.cau(26465);
                                findKey[1] = parts[13];
                                index = codeView.Find(findKey);
                                if (index > -1) {
                                    detailRow[StringTable.cau(27555)] = Capitalize(codeView[index][StringTable.cau(5141)].ToString());
                                }
                                lastClassCode = parts[13];
                            }
                            // findKey is reused here and below; both slots are overwritten before
                            // each Find. A parts[8] of exactly one character after trimming clears
                            // the cau(27200) text even when a lookup found one.
                            findKey[0] = StringTable.cau(22219);
                            findKey[1] = parts[9];
                            index = codeView.Find(findKey);
                            if (index > -1) {
                                detailRow[StringTable.cau(27200)] = Capitalize(codeView[index][StringTable.cau(5141)].ToString());
                            }
                            if (parts[8].Trim().Length == 1) {
                                detailRow[StringTable.cau(27200)] = "";
                            }
                            findKey[0] = StringTable.cau(28830);
                            findKey[1] = parts[10];
                            index = codeView.Find(findKey);
                            if (index > -1) {
                                detailRow[StringTable.cau(27926)] = Capitalize(codeView[index][StringTable.cau(5141)].ToString());
                            }
                            // The group key combines the card key, the location, the joined
                            // element, sub-element and component codes, and parts[6]. The first
                            // row just stores it. A different key means the previous group ended
                            // on the row before this one.
                            string currentGroup = card[StringTable.cau(26727)].ToString() + separator + parts[3] + separator + parts[4] + parts[5] + parts[7] + separator + parts[6];
                            if (groupKey == "") {
                                groupKey = currentGroup;
                            } else if (groupKey != currentGroup) {
                                groupKey = currentGroup;
                                // The aggregate goes to details.Rows[Count - 2] because the
                                // current defect's row has already been added and belongs to the
                                // new group. Groups with fewer than two classed rows get no
                                // aggregate. In the signed mode, scoreSum's size class goes to
                                // cau(27252) and cau(27211) becomes the weight category. Otherwise
                                // cau(27211) is the mean: for example, a sum of 7 over 2 rows
                                // gives 3.5, formatted with cau(18156).
                                if (scoreCount > 1) {
                                    double previousValue = 0d;
                                    DataRow previousRow = details.Rows[details.Rows.Count - 2];
                                    if (IsSigned) {
                                        previousRow[StringTable.cau(27211)] = GetSizeClass(scoreSum).ToString(StringTable.cau(18155));
                                        try {
                                            previousValue = double.Parse(previousRow[StringTable.cau(27624)].ToString());
                                        } catch {
                                        }
                                        previousRow[StringTable.cau(27252)] = previousRow[StringTable.cau(27211)].ToString();
                                        previousRow[StringTable.cau(27211)] = GetWeightCategory(factorSum, int.Parse(weightSum.ToString()));
                                    } else {
                                        try {
                                            previousRow[StringTable.cau(27211)] = (scoreSum / scoreCount).ToString(StringTable.cau(18156));
                                        } catch {
                                            previousRow[StringTable.cau(27211)] = StringTable.cau(14403);
                                        }
                                    }
                                    // previousValue is parsed only in the signed mode. In the
                                    // plain mode it stays 0, so the flag is cau(15492) when the
                                    // aggregate is zero or negative and cau(15210) otherwise.
                                    if (previousValue - double.Parse(previousRow[StringTable.cau(27211)].ToString()) >= 0d) {
                                        previousRow[StringTable.cau(27260)] = StringTable.cau(15492);
                                    } else {
                                        previousRow[StringTable.cau(27260)] = StringTable.cau(15210);
                                    }
                                    scoreSum = 0d;
                                    scoreCount = 0;
                                    factorSum = weightSum = 0d;
                                }
                                // The counters are reset on every group change, even when no
                                // aggregate was written. This happens before the current row is
                                // scored further down, so the current row becomes the first member
                                // of the new group, and its own aggregate cell is cleared.
                                scoreCount = 0;
                                detailRow[StringTable.cau(27211)] = "";
                                scoreSum = 0d;
                                factorSum = weightSum = 0d;
                            }
                            detailRow[StringTable.cau(17871)] = "";
                            detailRow[StringTable.cau(27239)] = "";
                            // The photo link and remark views are searched with six parts,
                            // location through defect number, and the measurement view below with
                            // the first five, matching their sort expressions. The first matching
                            // link gives the photo id. The file is taken from the Project.sMapFoto
                            // folder if it exists there, else from the stored path, else left
                            // empty. The id is recorded whenever a link exists.
                            object[] partKey = new object[6];
                            partKey[0] = parts[3];
                            partKey[1] = parts[4];
                            partKey[2] = parts[5];
                            partKey[3] = parts[6];
                            partKey[4] = parts[7];
                            partKey[5] = parts[8];
                            int position = photoLinkView.Find(partKey);
                            if (position > -1) {
                                string photoId = photoLinkView[position][StringTable.cau(7123)].ToString();
                                position = photoView.Find(photoId);
                                if (position > -1) {
                                    string photoFile = photoView[position][StringTable.cau(11157)].ToString().Trim();
                                    if (File.Exists(Project.sMapFoto + photoFile)) {
                                        detailRow[StringTable.cau(17871)] = Project.sMapFoto + photoFile;
                                    } else if (File.Exists(photoFile)) {
                                        detailRow[StringTable.cau(17871)] = photoFile;
                                    }
                                }
                                detailRow[StringTable.cau(27239)] = photoId;
                            }
                            // The count of all matching links is stored, even though only the
                            // first link's file was resolved.
                            DataRowView[] photoRows = photoLinkView.FindRows(partKey);
                            detailRow[StringTable.cau(27243)] = photoRows.Length.ToString();
                            // Remarks are placed into ten slots by their numeric cau(5547) index
                            // and concatenated in index order, each followed by cau(3696). Indexes
                            // of 10 or more are skipped, and a non-numeric or negative index
                            // throws inside the try and is skipped. When two remarks share an
                            // index, the later one is kept.
                            string[] remarks = new string[10];
                            for (int i = 0; i < 10; i++) {
                                remarks[i] = "";
                            }
                            foreach (DataRowView remark in remarkView.FindRows(partKey)) {
                                try {
                                    int remarkIndex = int.Parse(remark[StringTable.cau(5547)].ToString());
                                    if (remarkIndex < 10) {
                                        remarks[remarkIndex] = remark[StringTable.cau(5082)].ToString().Trim() + StringTable.cau(3696);
                                    }
                                } catch {
                                }
                            }
                            string remarkText = "";
                            for (int i = 0; i < 10; i++) {
                                remarkText += remarks[i];
                            }
                            detailRow[StringTable.cau(27335)] = remarkText;
                            partKey = new object[5];
                            partKey[0] = parts[3];
                            partKey[1] = parts[4];
                            partKey[2] = parts[5];
                            partKey[3] = parts[6];
                            partKey[4] = parts[7];
                            // A measurement match fills six columns. Without one, the three
                            // columns cleared earlier stay empty and the other three stay unset.
                            position = measureView.Find(partKey);
                            if (position > -1) {
                                detailRow[StringTable.cau(27564)] = measureView[position][StringTable.cau(7578)].ToString().Trim();
                                detailRow[StringTable.cau(27167)] = measureView[position][StringTable.cau(7142)].ToString().Trim();
                                detailRow[StringTable.cau(27161)] = measureView[position][StringTable.cau(7661)].ToString().Trim();
                                detailRow[StringTable.cau(27139)] = measureView[position][StringTable.cau(7573)].ToString().Trim();
                                detailRow[StringTable.cau(28964)] = measureView[position][StringTable.cau(7554)].ToString().Trim();
                                detailRow[StringTable.cau(28961)] = measureView[position][StringTable.cau(7562)].ToString().Trim();
                            }
                            // The class is resolved in fallback order. First the row's class code
                            // with parts[8], then the codes cau(27190) and cau(27186) with
                            // parts[8], then a Select over the whole table filtered on parts[8],
                            // sorted by cau(11644), taking the first row. classCode stays empty
                            // when every step fails.
                            string classCode = "";
                            object[] classKey = new object[2];
                            classKey[0] = parts[13];
                            classKey[1] = parts[8];
                            position = classView.Find(classKey);
                            if (position > -1) {
                                classCode = classView[position][StringTable.cau(9884)].ToString();
                                detailRow[StringTable.cau(27149)] = classView[position][StringTable.cau(5141)].ToString();
                            } else {
                                bool found = false;
                                classKey[0] = StringTable.cau(27190);
                                position = classView.Find(classKey);
                                if (position > -1) {
                                    classCode = classView[position][StringTable.cau(9884)].ToString();
                                    detailRow[StringTable.cau(27149)] = classView[position][StringTable.cau(5141)].ToString();
                                    found = true;
                                }
                                if (!found) {
                                    classKey[0] = StringTable.cau(27186);
                                    position = classView.Find(classKey);
                                    if (position > -1) {
                                        classCode = classView[position][StringTable.cau(9884)].ToString();
                                        detailRow[StringTable.cau(27149)] = classView[position][StringTable.cau(5141)].ToString();
                                        found = true;
                                    }
                                }
                                if (!found) {
                                    DataRow[] classRows = LookupData.Tables[StringTable.cau(9684)].Select(StringTable.cau(27196) + classKey[1].ToString() + StringTable.cau(4957), StringTable.cau(11644));
                                    if (classRows.Length > 0) {
                                        classCode = classRows[0][StringTable.cau(9884)].ToString();
                                        detailRow[StringTable.cau(27149)] = classRows[0][StringTable.cau(5141)].ToString();
                                    }
                                }
                            }
                            // The resolved class is stored before the 990 to 999 check, so such
                            // defects still show their class but are not scored. For example,
                            // parts[8] "995" parses to 995 and clears classCode, while "1000" or a
                            // non-numeric value keeps it.
                            detailRow[StringTable.cau(9884)] = classCode;
                            int defectNumber = -1;
                            bool isNumber = int.TryParse(parts[8], out defectNumber);
                            if (isNumber && defectNumber > 989 && defectNumber < 1000) {
                                classCode = "";
                            }
                            // Every row with a class counts toward scoreCount, including the three
                            // excluded defect codes whose values are not added to scoreSum. An
                            // exception in this block skips the rest of the row's scoring after
                            // the count was already raised.
                            if (classCode != "") {
                                scoreCount++;
                                try {
                                    // The first lookup row matching the class and this row's
                                    // cau(27644) value supplies cau(27171). The plain branch below
                                    // repeats the same search to fill cau(27179).
                                    foreach (DataRow factorRow in LookupData.Tables[StringTable.cau(9341)].Rows) {
                                        if (factorRow[StringTable.cau(22222)].ToString() == classCode && factorRow[StringTable.cau(22219)].ToString() == detailRow[StringTable.cau(27644)].ToString()) {
                                            detailRow[StringTable.cau(27171)] = factorRow[StringTable.cau(9907)].ToString();
                                            break;
                                        }
                                    }
                                    bool excluded = parts[8] == StringTable.cau(1230) || parts[8] == StringTable.cau(24374) || parts[8] == StringTable.cau(24370);
                                    // In the signed mode, the load factor adds to scoreSum, and
                                    // CalculateFactorPair adds its two values to factorSum and
                                    // weightSum, which feed GetWeightCategory when the group
                                    // closes. int.Parse requires parts[9] and cau(27644) to be
                                    // whole numbers.
                                    if (IsSigned) {
                                        double loadFactor = LookupLoadFactor(classCode, int.Parse(parts[9]));
                                        if (!excluded) {
                                            scoreSum += loadFactor;
                                        }
                                        double[] factors = CalculateFactorPair(classCode, int.Parse(detailRow[StringTable.cau(27644)].ToString()), detailRow[StringTable.cau(3253)].ToString());
                                        factorSum += factors[0];
                                        weightSum += factors[1];
                                        detailRow[StringTable.cau(27179)] = LookupClassCode(classCode, int.Parse(detailRow[StringTable.cau(27644)].ToString()));
                                    } else {
                                        foreach (DataRow factorRow in LookupData.Tables[StringTable.cau(9341)].Rows) {
                                            if (factorRow[StringTable.cau(22222)].ToString() == classCode && factorRow[StringTable.cau(22219)].ToString() == detailRow[StringTable.cau(27644)].ToString()) {
                                                detailRow[StringTable.cau(27179)] = factorRow[StringTable.cau(9907)].ToString();
                                                break;
                                            }
                                        }
                                        if (!excluded) {
                                            try {
                                                scoreSum += double.Parse(detailRow[StringTable.cau(27179)].ToString());
                                            } catch {
                                            }
                                        }
                                    }
                                    // The margin compares headerDate with the row's cau(27179)
                                    // value. A header of 4 and a value of 3 give 1, which is not
                                    // negative and sets cau(15492); a value of 5 gives -1 and sets
                                    // cau(15210). The overall flag cau(27354) is cau(15210) when
                                    // either this flag or the earlier cau(27522) flag is.
                                    string targetValue = headerDate;
                                    if (detailRow[StringTable.cau(27624)].ToString() == "") {
                                        detailRow[StringTable.cau(27624)] = headerDate;
                                    }
                                    if (targetValue != "") {
                                        try {
                                            double margin = double.Parse(targetValue) - double.Parse(detailRow[StringTable.cau(27179)].ToString());
                                            if (margin >= 0d) {
                                                detailRow[StringTable.cau(27348)] = StringTable.cau(15492);
                                            } else {
                                                detailRow[StringTable.cau(27348)] = StringTable.cau(15210);
                                            }
                                            detailRow[StringTable.cau(27345)] = margin.ToString();
                                            if (detailRow[StringTable.cau(27348)].ToString() == StringTable.cau(15210) || detailRow[StringTable.cau(27522)].ToString() == StringTable.cau(15210)) {
                                                detailRow[StringTable.cau(27354)] = StringTable.cau(15210);
                                            } else {
                                                detailRow[StringTable.cau(27354)] = StringTable.cau(15492);
                                            }
                                        } catch {
                                        }
                                    }
                                } catch {
                                }
                            }
                        }
                        // After the last defect, the open group is closed as on a key change,
                        // except that its last row is the final row of details, since no newer row
                        // exists.
                        if (scoreCount > 1) {
                            double lastValue = 0d;
                            DataRow lastRow = details.Rows[details.Rows.Count - 1];
                            if (IsSigned) {
                                lastRow[StringTable.cau(27211)] = GetSizeClass(scoreSum).ToString(StringTable.cau(18155));
                                try {
                                    lastValue = double.Parse(lastRow[StringTable.cau(27624)].ToString());
                                } catch {
                                }
                                lastRow[StringTable.cau(27252)] = lastRow[StringTable.cau(27211)].ToString();
                                lastRow[StringTable.cau(27211)] = GetWeightCategory(factorSum, int.Parse(weightSum.ToString()));
                            } else {
                                try {
                                    lastRow[StringTable.cau(27211)] = (scoreSum / scoreCount).ToString(StringTable.cau(18156));
                                } catch {
                                    lastRow[StringTable.cau(27211)] = StringTable.cau(14403);
                                }
                            }
                            if (lastValue - double.Parse(lastRow[StringTable.cau(27211)].ToString()) >= 0d) {
                                lastRow[StringTable.cau(27260)] = StringTable.cau(15492);
                            } else {
                                lastRow[StringTable.cau(27260)] = StringTable.cau(15210);
                            }
                            scoreSum = 0d;
                            scoreCount = 0;
                            factorSum = weightSum = 0d;
                        }
                    }
                }
                now = DateTime.Now;
                Console.WriteLine(now.ToLongTimeString() + StringTable.cau(27328));
                // Once all cards are processed, cau(16093) in every row is replaced by the row's
                // cau(27179) value, including any flag character decoded into it earlier.
                foreach (DataRow row in details.Rows) {
                    row[StringTable.cau(16093)] = row[StringTable.cau(27179)].ToString();
                }
                // For each row that passes the cau(27923) filter, its group aggregate in
                // cau(27211) is copied into cau(16093) of every detail row sharing the same eight
                // key columns, so all group members carry the group's value. The filter inserts
                // the row's values between fragments from the string table.
                DataView summaryView = new DataView(details, StringTable.cau(27923), StringTable.cau(16592), DataViewRowState.CurrentRows);
                foreach (DataRowView summary in summaryView) {
                    string summaryValue = summary[StringTable.cau(27211)].ToString();
                    string filter = StringTable.cau(27910) + summary[StringTable.cau(8511)].ToString()
                        + StringTable.cau(27917) + summary[StringTable.cau(27584)].ToString()
                        + StringTable.cau(27962) + summary[StringTable.cau(27595)].ToString()
                        + StringTable.cau(27947) + summary[StringTable.cau(16592)].ToString()
                        + StringTable.cau(28124) + summary[StringTable.cau(9526)].ToString()
                        + StringTable.cau(28097) + summary[StringTable.cau(11634)].ToString()
                        + StringTable.cau(28146) + summary[StringTable.cau(11633)].ToString()
                        + StringTable.cau(28135) + summary[StringTable.cau(27634)].ToString()
                        + StringTable.cau(4957);
                    DataView groupView = new DataView(details, filter, StringTable.cau(16592), DataViewRowState.CurrentRows);
                    foreach (DataRowView groupRow in groupView) {
                        groupRow[StringTable.cau(16093)] = summaryValue;
                    }
                }
                // Hides the progress panel and disposes the item's views and card data set. The
                // connection is closed here on every pass; closing an already closed
                // OdbcConnection has no effect.
                progressBar.Value = 0;
                progressBar.Refresh();
                progressBar.CenterText = "";
                progressGroup.Visible = false;
                cardView.Dispose();
                cardData.Dispose();
                codeView.Dispose();
                classView.Dispose();
                elementView.Dispose();
                subElementView.Dispose();
                locationView.Dispose();
                measureView.Dispose();
                defectView.Dispose();
                photoLinkView.Dispose();
                photoView.Dispose();
                connection.Close();
                PhotoDataSet2.Dispose();
                now = DateTime.Now;
                Console.WriteLine(now.ToLongTimeString() + StringTable.cau(28136));
                // The three image columns are added only if missing, so in combined mode later
                // items reuse the columns added by the first. A row with a photo path gets the two
                // values from GetImageSize, plus cau(22907) when the first is at least the second,
                // else cau(15560). A row without a path gets 0 in all three.
                if (!details.Columns.Contains(StringTable.cau(28058))) {
                    details.Columns.Add(StringTable.cau(28058));
                }
                if (!details.Columns.Contains(StringTable.cau(28036))) {
                    details.Columns.Add(StringTable.cau(28036));
                }
                if (!details.Columns.Contains(StringTable.cau(28047))) {
                    details.Columns.Add(StringTable.cau(28047));
                }
                foreach (DataRow row in details.Rows) {
                    if (row[StringTable.cau(17871)].ToString().Trim() != "") {
                        int[] size = GetImageSize(row[StringTable.cau(17871)].ToString());
                        row[StringTable.cau(28058)] = size[0];
                        row[StringTable.cau(28036)] = size[1];
                        if (size[0] >= size[1]) {
                            row[StringTable.cau(28047)] = StringTable.cau(22907);
                        } else {
                            row[StringTable.cau(28047)] = StringTable.cau(15560);
                        }
                    } else {
                        row[StringTable.cau(28058)] = row[StringTable.cau(28036)] = row[StringTable.cau(28047)] = 0;
                    }
                }
                now = DateTime.Now;
                Console.WriteLine(now.ToLongTimeString() + StringTable.cau(28086));
                // hasRows decides whether the picture resize step runs.
                bool hasRows = true;
                if (details.Rows.Count < 1) {
                    hasRows = false;
                }
                // In combined mode, the temporary file is created for the first item and reused;
                // otherwise each item gets its own. Path.GetTempFileName creates an empty file on
                // disk and returns its path.
                if (tempFile == "") {
                    tempFile = Path.GetTempFileName();
                } else if (!combined) {
                    tempFile = Path.GetTempFileName();
                }
                // Writing with the schema keeps the table and column definitions in the file
                // alongside the rows. The data set is disposed once written, because the next item
                // builds a new one.
                if (!combined) {
                    reportData.WriteXml(tempFile, XmlWriteMode.WriteSchema);
                    reportData.Dispose();
                }
                if (!combined) {
                    // The resize dialog runs modally on the written file before the report opens.
                    // It runs only when there are detail rows and the file at
                    // Application.StartupPath plus cau(28090) exists.
                    if (hasRows && File.Exists(Application.StartupPath + StringTable.cau(28090))) {
                        resizepictures.PictureResize resizer = new resizepictures.PictureResize();
                        resizer.sFileName2 = tempFile;
                        resizer.ShowDialog();
                        resizer.Dispose();
                    }
                }
                Cursor.Current = Cursors.Default;
                // The report form is shown non-modally, so in separate mode one window per item
                // opens while the loop continues.
                if (!combined) {
                    reporting report = new reporting();
                    report.sTempFileName = tempFile;
                    report.sReportName = reportName;
                    report.Show();
                }
                Application.DoEvents();
                // A cancel during an item stops further items. In combined mode, the data gathered
                // so far is still written and shown.
                if (cancelRequested) {
                    break;
                }
            }
            // The combined report writes the shared data set once, to the file created for the
            // first item, and opens a single report window.
            if (combined) {
                reportData.WriteXml(tempFile, XmlWriteMode.WriteSchema);
                reportData.Dispose();
                reporting combinedReport = new reporting();
                combinedReport.sTempFileName = tempFile;
                combinedReport.sReportName = reportName;
                combinedReport.Show();
            }
        }
    }
}
