/*
 * Fills a results grid from measurement rows read over ODBC, and turns the filter fields into the
 * query text that drives the result list. RunSearch handles each entry selected in DetailListView.
 * From the entry's pipe-separated date and start time, plus a weighing key for normal entries, it
 * builds two SQL statements, loads the relation rows into classicGrid, and adds one itemList row
 * for each distinct measurement key. Code descriptions come from in-memory DataViews and a
 * weighted score table. EscapeSql and NumericSql shape user and list text before it is spliced
 * into SQL. ApplySearch and ResetFilters rebuild CurrentQuery, blank the "pklc" labels through
 * ClearLabels, and pass the query to LoadResults.
 */
namespace conditie
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class conditie : Form
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted SQL literal. A
        /// null value becomes an empty string. Example: a'b becomes a''b, which the database reads
        /// back as a'b.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Allows only a plain number into SQL. The trimmed text is parsed as a decimal in
        /// invariant culture, accepting only an optional leading sign and a decimal point, and is
        /// then written out again. Null, empty text, letters, thousands separators or exponents
        /// make decimal.Parse throw FormatException, which reaches the caller.
        /// </summary>
        private static string NumericSql(string value)
        {
            decimal number = decimal.Parse(
                value == null ? "" : value.Trim(),
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture);
            // A decimal keeps its scale, so trailing zeros survive and leading zeros are dropped.
            // Example: " -12.50 " gives "-12.50", and "007" gives "7".
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rebuilds itemList, classicGrid and the related lists from the entries selected in
        /// DetailListView, reading over the given connection. It closes and reopens the connection
        /// before the focus checks and closes it again at the end. It returns early, changing
        /// nothing, when objectList's Tag holds one of two marker strings or when objectList has no
        /// focused item.
        /// </summary>
        private void RunSearch(OdbcConnection dbase)
        {
            // Either marker string in objectList's Tag makes the method return before it touches
            // the connection or any control.
            if (this.objectList.Tag.ToString() == "<ALLES>")
            {
                return;
            }
            if (this.objectList.Tag.ToString() == "<GEEN SELECTIE>")
            {
                return;
            }
            // Closing and then opening gives an open connection whatever state it was in. Close on
            // a connection that is already closed does nothing.
            dbase.Close();
            dbase.Open();
            // These flags are shared by every TryParse below. Each value only matters to the check
            // that directly follows the parse that set it.
            bool parsed = false;
            bool parsedLimit = false;
            if (this.objectList.FocusedItem == null)
            {
                return;
            }
            if (this.objectList.FocusedItem.Index == -1)
            {
                return;
            }
            // A fresh sorter is kept aside and itemList runs unsorted while rows are added. The
            // sorter is attached again just before EndUpdate at the end.
            Cursor.Current = Cursors.WaitCursor;
            this.columnSorter = new ListViewColumnSorter();
            this.itemList.ListViewItemSorter = null;
            this.progressBar.Value = 0;
            this.PositionProgressPanel(0, this.objectList.SelectedItems.Count);
            this.progressGroup.Visible = true;
            this.progressGroup.BringToFront();
            this.itemList.Items.Clear();
            // BeginUpdate suspends redrawing of itemList until the matching EndUpdate after the
            // entry loop. The other lists and the grid are emptied here so each run starts from
            // nothing.
            this.itemList.BeginUpdate();
            this.ArticleListView.Items.Clear();
            this.DetailList.Items.Clear();
            this.classicGrid._TableClear();
            // Each lookup table is wrapped in a DataView sorted on its key, because DataView.Find
            // searches only the Sort columns and returns a row index or -1. pointView is later
            // searched by the horizontal position value.
            DataView pointView = new DataView(
                this.ObjectDataSet.Tables["oasdata_keuringspunten"],
                "",
                "keuringspuntmatrix",
                DataViewRowState.CurrentRows);
            // productView is searched with the horizontal and vertical values joined by one space.
            DataView productView = new DataView(
                this.ObjectDataSet.Tables["oasdata_productcode_geschiktekp"],
                "",
                StringTable.cau(9521),
                DataViewRowState.CurrentRows);
            // codeView is searched with two-element arrays, a code type from StringTable and a
            // code value. Find needs one key value per sort column, so this view's sort must list
            // two columns in that order.
            DataView codeView = new DataView(
                this.dataSet.Tables["cm_code"],
                "",
                StringTable.cau(9505),
                DataViewRowState.CurrentRows);
            // matrixView is searched with "dicht|" or "toegepast|" followed by a specification
            // key, as the fallback when measurementView has no match.
            DataView matrixView = new DataView(
                this.LookupData.Tables["oasdata_faalklassematrix"],
                "",
                "faalklassencategorie",
                DataViewRowState.CurrentRows);
            // countView is searched with location, date and manhole type joined by single spaces,
            // for example "L D T".
            DataView countView = new DataView(
                this.LookupData.Tables["oasdata_faalklasse_teltabel"],
                "",
                StringTable.cau(9521),
                DataViewRowState.CurrentRows);
            // The client's rows are read once for the whole run. The client name goes through
            // EscapeSql, so a quote in it stays inside the literal.
            string sql = "READ uitval loc / loc_code: " + EscapeSql(this.clientName) + ";";
            OdbcDataAdapter da = new OdbcDataAdapter(sql, dbase);
            DataSet resultSet = new DataSet();
            da.Fill(resultSet);
            da.Dispose();
            // measurementView is searched with four values: horizontal, vertical, piece key and
            // specification. Its sort string must therefore name four columns in that order.
            DataView measurementView = new DataView(
                resultSet.Tables[0],
                "",
                StringTable.cau(9305),
                DataViewRowState.CurrentRows);
            // materialView is searched with the comment found for a row and its
            // wp_verharding_code.
            DataView materialView = new DataView(
                this.LookupData.Tables["oasdata_matrix_materiaalmeting"],
                "",
                StringTable.cau(9315),
                DataViewRowState.CurrentRows);
            // Cleared so that a cancel left from an earlier run does not stop this one. The row
            // loop reads it after Application.DoEvents, which lets a click handler set it.
            this.cancelRequested = false;
            // itemNumber counts entries for the progress bar. reportIndex starts at 1 and chooses
            // which DetailListView row supplies the data for each "Externe rapporten" entry.
            int itemNumber = 1;
            string measurementLabel = "";
            string startTime = "";
            int reportIndex = 1;
            if (this.DetailListView.SelectedItems.Count == 0)
            {
                this.PhotoGroup.Visible = true;
                this.PhotoGroup.Visible = false;
            }
            // Each selected entry is one measurement session. SubItems[1] holds date|start time,
            // SubItems[0] the weighing key, and SubItems[2] reads "fout" when the entry is
            // flagged. The Tag holds a pipe-separated list whose fifth and sixth parts are the
            // maximum and minimum depth.
            foreach (ListViewItem item in this.DetailListView.SelectedItems)
            {
                string measurementSql = "";
                bool failed = false;
                string relationSql = "";
                string[] fields;
                // An "Externe rapporten" entry takes its values from
                // DetailListView.Items[reportIndex] instead of the item itself, and reportIndex
                // moves on once per such entry. Both of its queries leave out weging_key, so every
                // weighing with that date and start time matches.
                if (item.Text == "Externe rapporten")
                {
                    measurementSql = "select meting_key, global_id from cm_meting where loc_code = '" + EscapeSql(this.clientName) + "' ";
                    // Example: "D|T" gives parts[0] = D, used as mdatum, and parts[1] = T, used as
                    // begintijd. Text without a pipe makes parts[1] throw
                    // IndexOutOfRangeException.
                    string[] parts = this.DetailListView.Items[reportIndex].SubItems[1].Text.Split(new char[] { '|' });
                    measurementSql = measurementSql + " and mdatum = '" + EscapeSql(parts[0]) + "' and begintijd = '" + EscapeSql(parts[1]) + "';";
                    measurementLabel = parts[0];
                    startTime = parts[1];
                    // The progress caption is date, start time and the trimmed first subitem,
                    // separated by single spaces.
                    measurementLabel = measurementLabel + " " + startTime + " " + this.DetailListView.Items[reportIndex].SubItems[0].Text.Trim();
                    if (this.DetailListView.Items[reportIndex].SubItems[2].Text == "fout")
                    {
                        failed = true;
                    }
                    fields = this.DetailListView.Items[reportIndex].Tag.ToString().Split(new char[] { '|' });
                    reportIndex++;
                    // The relation query is built from two StringTable fragments around the
                    // escaped client name and date. Its rows are later loaded into classicGrid.
                    relationSql = StringTable.cau(9410) + EscapeSql(this.clientName) + StringTable.cau(10124) + EscapeSql(parts[0])
                                  + "' and begintijd = '" + EscapeSql(parts[1]) + "';";
                }
                else
                {
                    measurementSql = "select meting_key, global_id from cm_meting where loc_code = '" + EscapeSql(this.clientName) + "' ";
                    string text = item.SubItems[1].Text;
                    char[] separator = new char[] { '|' };
                    string[] parts = text.Split(separator);
                    // NumericSql runs while the statement is built. A weighing key that is not a
                    // plain number therefore throws FormatException, and the exception leaves
                    // RunSearch before any query runs for this entry.
                    measurementSql = measurementSql + " and mdatum = '" + EscapeSql(parts[0]) + "' and begintijd = '" + EscapeSql(parts[1]) + "' and weging_key = " + NumericSql(item.SubItems[0].Text) + ";";
                    measurementLabel = parts[0];
                    startTime = parts[1];
                    measurementLabel = measurementLabel + " " + startTime + " " + item.SubItems[0].Text.Trim();
                    if (item.SubItems[2].Text == "fout")
                    {
                        failed = true;
                    }
                    // These parts supply the session's depth defaults below. The same split on '|'
                    // is used as for the subitem text.
                    fields = item.Tag.ToString().Split(new char[] { '|' });
                    relationSql = StringTable.cau(9410) + EscapeSql(this.clientName) + StringTable.cau(10124) + EscapeSql(parts[0])
                                  + "' and begintijd = '" + EscapeSql(parts[1]) + "' and weging_key = " + NumericSql(item.SubItems[0].Text) + ";";
                }
                // Shows the count of entries finished so far, so the first entry shows 0.
                this.progressBar.Value = itemNumber - 1;
                string caption = measurementLabel + "...";
                this.progressBar.CenterText = caption;
                this.progressBar.Refresh();
                itemNumber++;
                double minDepth;
                // Both depths start at 0.0, so a missing or unreadable Tag part leaves 0 as the
                // session default.
                double maxDepth = minDepth = 0.0;
                try
                {
                    // Turning a comma into a point lets "1,5" parse as 1.5 in invariant culture. A
                    // failed TryParse writes 0. A Tag with fewer than five parts throws
                    // IndexOutOfRangeException, the empty catch swallows it, and the initial 0
                    // stays.
                    parsed = double.TryParse(fields[4].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out maxDepth);
                }
                catch
                {
                }
                try
                {
                    // Same handling for the minimum depth, taken from the sixth Tag part.
                    parsed = double.TryParse(fields[5].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out minDepth);
                }
                catch
                {
                }
                // The progress bar is reused for the row loop: reset to 0 here, its Maximum set to
                // the row count, and stepped once per row.
                caption = "GlobalID's ophalen ...";
                this.progressBar.CenterText = caption;
                this.progressBar.Value = 0;
                this.progressBar.Refresh();
                // Both queries run on the same open connection, one after the other. The adapter
                // variable is reused for each statement.
                OdbcDataAdapter adapter = new OdbcDataAdapter(measurementSql, dbase);
                DataSet measurements = new DataSet();
                adapter.Fill(measurements);
                adapter = new OdbcDataAdapter(relationSql, dbase);
                DataTable relations = new DataTable();
                adapter.Fill(relations);
                // The relation rows go into the grid marked "fout" or "ok" according to the
                // entry's flag.
                if (failed)
                {
                    this.classicGrid._TableImport(relations, "", "fout");
                }
                else
                {
                    this.classicGrid._TableImport(relations, "", "ok");
                }
                if (measurements != null)
                {
                    string description = "";
                    // values holds the raw field for each slot, and problems holds the matching
                    // lower-cased code description. Both have 34 slots, addressed by a layout
                    // attribute's attribuut_volgorde. Slots 0 to 23 of values get filled below.
                    string[] values = new string[34];
                    string[] problems = new string[34];
                    // Sorting by meting_key sets the visiting order. The previousKey check below
                    // only merges duplicate rows that end up next to each other in this order.
                    DataView measurementRows = new DataView(
                        measurements.Tables[0],
                        "",
                        "meting_key",
                        DataViewRowState.CurrentRows);
                    DataTable elements = new DataTable();
                    // The element rows for the client and the measurement table are passed to the
                    // weighted score routine. The table it returns is sorted into scoreView and
                    // searched by a composite key further down.
                    adapter = new OdbcDataAdapter(StringTable.cau(9747) + EscapeSql(this.clientName) + ";", dbase);
                    adapter.Fill(elements);
                    gewogen.score score = new gewogen.score();
                    DataTable weighted = score._GewogenScore(measurements.Tables[0], elements);
                    elements.Dispose();
                    DataView scoreView = new DataView(
                        weighted,
                        "",
                        StringTable.cau(9521),
                        DataViewRowState.CurrentRows);
                    this.progressBar.Maximum = measurementRows.Count;
                    string previousKey = "";
                    foreach (DataRowView row in measurementRows)
                    {
                        // DoEvents lets pending window messages run on each row, including
                        // repaints and a handler that sets cancelRequested. A cancel ends this
                        // entry's loop, but the remaining selected entries are still queried.
                        Application.DoEvents();
                        this.progressBar.Value++;
                        this.progressBar.Refresh();
                        if (this.cancelRequested)
                        {
                            break;
                        }
                        // The row key joins eight trimmed fields with '|'. A list row is built
                        // only when the key differs from the previous row's key. Example: two
                        // consecutive rows that differ only in specificatie_key give one list row,
                        // built from the first of them.
                        string rowKey = row["loc_code"].ToString().Trim() + "|" + row["mdatum"].ToString().Trim()
                                        + "|"
                                        + row["begintijd"].ToString().Trim()
                                        + "|"
                                        + row["mangat_type"].ToString().Trim()
                                        + "|"
                                        + row["plaatsstuk_hor"].ToString().Trim()
                                        + "|"
                                        + row["plaatsstuk_ver"].ToString().Trim()
                                        + "|"
                                        + row["plaatsstuk_key"].ToString().Trim()
                                        + "|"
                                        + row["verharding_code"].ToString().Trim();
                        if (rowKey != previousKey)
                        {
                            previousKey = rowKey;
                            // All 34 slots of both arrays are blanked, so no description from the
                            // previous row remains.
                            for (int k = 0; k < values.Length; k++)
                            {
                                values[k] = problems[k] = "";
                            }
                            string location = row["loc_code"].ToString().Trim();
                            string date = row["mdatum"].ToString().Trim();
                            values[0] = location;
                            values[1] = date;
                            string reference = row[StringTable.cau(10478)].ToString().Trim();
                            values[3] = reference;
                            // Slot 4 carries the session flag. It is copied into colClient when
                            // the layout includes the annex_informatie column.
                            values[4] = "fout";
                            if (!failed)
                            {
                                values[4] = "ok";
                            }
                            description = "";
                            // Looks up the manhole type's description with the space-joined
                            // location, date and type. problems[2] stays empty on a miss.
                            int index = countView.Find(location + " " + date + " " + row["mangat_type"].ToString().Trim());
                            if (index > -1)
                            {
                                description = countView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[2] = row["mangat_type"].ToString().Trim();
                            problems[2] = description;
                            string horizontal = row["plaatsstuk_hor"].ToString().Trim();
                            string vertical = row["plaatsstuk_ver"].ToString().Trim();
                            string pieceKey = row["plaatsstuk_key"].ToString().Trim();
                            string specification = row["specificatie_key"].ToString().Trim();
                            index = codeView.Find(new object[] { StringTable.cau(9958), row[StringTable.cau(5524)].ToString().Trim() });
                            if (index > -1)
                            {
                                problems[5] = codeView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[5] = row[StringTable.cau(5524)].ToString().Trim();
                            // The record key joins fifteen trimmed fields with '|'. It leaves out
                            // begintijd and has a different order from the row key. It becomes the
                            // list item's Tag and is the lookup key for FindRecordRow.
                            string recordKey = location + "|" + date
                                               + "|"
                                               + reference
                                               + "|"
                                               + row["mangat_type"].ToString().Trim()
                                               + "|"
                                               + horizontal
                                               + "|"
                                               + vertical
                                               + "|"
                                               + row["verharding_code"].ToString().Trim()
                                               + "|"
                                               + pieceKey
                                               + "|"
                                               + specification;
                            recordKey = recordKey + "|"
                                        + row["wp_verharding_code"].ToString().Trim()
                                        + "|"
                                        + row["wp_diameter"].ToString().Trim()
                                        + "|"
                                        + row["productcode"].ToString().Trim()
                                        + "|"
                                        + row["conditie_key"].ToString().Trim()
                                        + "|"
                                        + row[StringTable.cau(9969)].ToString().Trim()
                                        + "|"
                                        + row["bediening_hoofd_loc"].ToString().Trim();
                            // Slots 6, 7 and 8 hold the horizontal position, vertical position and
                            // piece key. Each gets a lower-cased description when its lookup hits.
                            index = pointView.Find(horizontal);
                            problems[6] = "";
                            if (index > -1)
                            {
                                problems[6] = pointView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[6] = horizontal;
                            index = productView.Find(horizontal + " " + vertical);
                            problems[7] = "";
                            if (index > -1)
                            {
                                problems[7] = productView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[7] = vertical;
                            index = codeView.Find(new object[] { StringTable.cau(9878), pieceKey });
                            problems[8] = "";
                            if (index > -1)
                            {
                                problems[8] = codeView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[8] = pieceKey;
                            values[9] = row["verharding_code"].ToString().Trim();
                            values[10] = row["bedieningsopening_type_code"].ToString().Trim();
                            values[11] = row["bediening_code"].ToString().Trim();
                            values[12] = row["systeem_code"].ToString().Trim();
                            values[13] = row["software_code"].ToString().Trim();
                            index = codeView.Find(new object[] { StringTable.cau(9875), row["bediening_hoofd_loc"].ToString().Trim() });
                            if (index > -1)
                            {
                                problems[14] = codeView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[14] = row["bediening_hoofd_loc"].ToString().Trim();
                            description = "";
                            string comment = "";
                            bool fromMeasurement = true;
                            // The measured code for this position and specification comes first.
                            // On a miss, matrixView is tried with "dicht|" and then with
                            // "toegepast|". A matrix hit is stored through InsertRecord with the
                            // key horizontal|vertical|piece|specification, and its description and
                            // comment are used as well.
                            index = measurementView.Find(
                                new object[] {
                                    horizontal, vertical, pieceKey, specification
                                });
                            if (index > -1)
                            {
                                description = measurementView[index]["code_omschr"].ToString().Trim();
                                comment = measurementView[index]["comment"].ToString().Trim();
                            }
                            else
                            {
                                if (index == -1)
                                {
                                    index = matrixView.Find("dicht|" + specification);
                                    fromMeasurement = false;
                                }
                                if (index == -1)
                                {
                                    index = matrixView.Find("toegepast|" + specification);
                                    fromMeasurement = false;
                                }
                                if (index > -1)
                                {
                                    description = matrixView[index]["code_omschr"].ToString().Trim();
                                    comment = matrixView[index]["comment"].ToString().Trim();
                                    if (!fromMeasurement)
                                    {
                                        this.InsertRecord(
                                            matrixView[index],
                                            dbase,
                                            horizontal + "|" + vertical + "|" + pieceKey + "|" + specification);
                                    }
                                }
                            }
                            // Slot 15 takes the specification with its description, which keeps
                            // its case unlike the other descriptions. Slot 16 takes the comment.
                            values[15] = row["specificatie_key"].ToString().Trim();
                            problems[15] = description;
                            values[16] = comment;
                            index = codeView.Find(new object[] { StringTable.cau(10473), row["wp_verharding_code"].ToString().Trim() });
                            if (index > -1)
                            {
                                problems[17] = codeView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[17] = row["wp_verharding_code"].ToString().Trim();
                            description = "";
                            // The comment found above, paired with wp_verharding_code, selects the
                            // material measurement. Slot 18 stays empty when there is no match.
                            index = materialView.Find(new object[] { comment, row["wp_verharding_code"].ToString().Trim() });
                            if (index > -1)
                            {
                                description = materialView[index][StringTable.cau(9907)].ToString();
                            }
                            values[18] = description;
                            index = codeView.Find(new object[] { StringTable.cau(9916), row["productcode"].ToString().Trim() });
                            if (index > -1)
                            {
                                problems[19] = codeView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[19] = row["productcode"].ToString().Trim();
                            values[20] = row["wp_diameter"].ToString().Trim();
                            // The diameter description comes from tableLookup, given the diameter,
                            // dataSet and one other column of the row.
                            problems[20] = this.tableLookup.FindValueInDataSet(
                                row["wp_diameter"].ToString().Trim(),
                                this.dataSet,
                                row[StringTable.cau(3201)].ToString());
                            index = codeView.Find(new object[] { StringTable.cau(9913), row["conditie_key"].ToString().Trim() });
                            if (index > -1)
                            {
                                problems[21] = codeView[index]["code_omschr"].ToString().ToLower().Trim();
                            }
                            values[21] = row["conditie_key"].ToString().Trim();
                            // A row's own max_diepte_ig replaces the session maximum when it
                            // parses. Example: "2,75" gives 2.75. Empty text, including a database
                            // null, keeps maxDepth.
                            double maxValue = maxDepth;
                            try
                            {
                                parsed = double.TryParse(row["max_diepte_ig"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out maxValue);
                                if (!parsed)
                                {
                                    maxValue = maxDepth;
                                }
                            }
                            catch
                            {
                            }
                            // Same rule for min_diepte_ig against the session minimum.
                            double minValue = minDepth;
                            try
                            {
                                parsed = double.TryParse(row["min_diepte_ig"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out minValue);
                                if (!parsed)
                                {
                                    minValue = minDepth;
                                }
                            }
                            catch
                            {
                            }
                            // ToString uses the current culture, so the depths appear with that
                            // culture's decimal separator.
                            values[22] = maxValue.ToString();
                            values[23] = minValue.ToString();
                            // The new item gets one empty subitem per column, so every column
                            // index below has a cell to write into.
                            ListViewItem listItem = this.itemList.Items.Add("");
                            for (int n = 1; n < this.itemList.Columns.Count; n++)
                            {
                                listItem.SubItems.Add("");
                            }
                            // The layout attributes are sorted by attribuut_id so that each
                            // column's Tag can be found in them.
                            DataView attributes = new DataView(
                                this.LayoutDataSet.Tables["oasdata_attribuut"],
                                "",
                                "attribuut_id",
                                DataViewRowState.CurrentRows);
                            // For each column whose Tag matches an attribute, the cell starts with
                            // the raw value when the StringTable-named flag column is "true". It
                            // then gets " | " and the description when code_omschr is "true" and
                            // the description is non-empty. Example: "12" and "beton" with both
                            // flags set give "12 | beton".
                            for (int column = 0; column < this.itemList.Columns.Count; column++)
                            {
                                string attributeId = this.itemList.Columns[column].Tag.ToString();
                                index = attributes.Find(attributeId);
                                if (index > -1)
                                {
                                    description = "";
                                    // attribuut_volgorde must be an integer from 0 to 33 to
                                    // address the 34-slot arrays. int.Parse throws on any other
                                    // text.
                                    int position = int.Parse(attributes[index]["attribuut_volgorde"].ToString());
                                    if (attributes[index][StringTable.cau(4411)].ToString() == "true")
                                    {
                                        description = description + values[position];
                                    }
                                    if ((attributes[index]["code_omschr"].ToString() == "true")
                                        && (problems[position].Length > 0))
                                    {
                                        if (attributes[index][StringTable.cau(4411)].ToString() == "true")
                                        {
                                            description = description + " | ";
                                        }
                                        description = description + problems[position];
                                    }
                                    // The last item in the list is listItem, which was just added.
                                    this.itemList.Items[this.itemList.Items.Count - 1].SubItems[column].Text = description;
                                    if (attributeId == "annex_informatie")
                                    {
                                        this.itemList.Items[this.itemList.Items.Count - 1].SubItems[this.colClient.Index].Text = values[4];
                                    }
                                }
                            }
                            // Colours the average red when it exceeds a nonzero limit in
                            // ColumnLabel. Both are parsed in the current culture. The test uses
                            // the cell text as it stands now, before the score is written into
                            // colAverage further down. Example: 7 against 5 turns red, while a
                            // limit of 0 leaves it uncoloured.
                            try
                            {
                                double value = 0.0;
                                double limit = 0.0;
                                parsed = double.TryParse(listItem.SubItems[this.colAverage.Index].Text, out value);
                                parsedLimit = double.TryParse(listItem.SubItems[this.ColumnLabel.Index].Text, out limit);
                                if (((parsed && parsedLimit) && (value > limit))
                                    && (double.Parse(listItem.SubItems[this.ColumnLabel.Index].Text) != 0.0))
                                {
                                    listItem.UseItemStyleForSubItems = false;
                                    listItem.SubItems[this.colAverage.Index].ForeColor = Color.Red;
                                }
                            }
                            catch
                            {
                            }
                            // The row's diameter is read in invariant culture with a comma turned
                            // into a point. It is compared with ColumnPeriod's nonzero limit, and
                            // colValueHigh turns red when the diameter is larger.
                            try
                            {
                                double value = 0.0;
                                double limit = 0.0;
                                parsed = double.TryParse(
                                    row["wp_diameter"].ToString().Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture,
                                    out value);
                                parsedLimit = double.TryParse(listItem.SubItems[this.ColumnPeriod.Index].Text, out limit);
                                if (((parsed && parsedLimit) && (value > limit))
                                    && (double.Parse(listItem.SubItems[this.ColumnPeriod.Index].Text) != 0.0))
                                {
                                    listItem.UseItemStyleForSubItems = false;
                                    listItem.SubItems[this.colValueHigh.Index].ForeColor = Color.Red;
                                }
                            }
                            catch
                            {
                            }
                            // Blue marks a depth that came from the row rather than the session
                            // Tag. ColumnLabel is used for the maximum and ColumnPeriod for the
                            // minimum. The comparison is exact, so an equal row value stays
                            // uncoloured.
                            try
                            {
                                if (maxDepth != maxValue)
                                {
                                    listItem.UseItemStyleForSubItems = false;
                                    listItem.SubItems[this.ColumnLabel.Index].ForeColor = Color.Blue;
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (minDepth != minValue)
                                {
                                    listItem.UseItemStyleForSubItems = false;
                                    listItem.SubItems[this.ColumnPeriod.Index].ForeColor = Color.Blue;
                                }
                            }
                            catch
                            {
                            }
                            listItem.Tag = recordKey;
                            // Two spaces are appended, and each of the first four characters that
                            // is not a space goes to its own column. Example: "AB" becomes "AB  ",
                            // which puts A in colSlotOne and B in colMinValue. colMinValue may be
                            // overwritten by the score below.
                            if (row["doorlaat_soort"].ToString().Trim() != "")
                            {
                                caption = row["doorlaat_soort"].ToString().Trim() + "  ";
                                if (caption.Substring(0, 1) != " ")
                                {
                                    listItem.SubItems[this.colSlotOne.Index].Text = caption.Substring(0, 1);
                                }
                                if (caption.Substring(1, 1) != " ")
                                {
                                    listItem.SubItems[this.colMinValue.Index].Text = caption.Substring(1, 1);
                                }
                                if (caption.Substring(2, 1) != " ")
                                {
                                    listItem.SubItems[this.colSlotThree.Index].Text = caption.Substring(2, 1);
                                }
                                if (caption.Substring(3, 1) != " ")
                                {
                                    listItem.SubItems[this.colSlotFour.Index].Text = caption.Substring(3, 1);
                                }
                            }
                            // The three info cells are blanked first. They are filled from the
                            // first three columns of the stored record only when FindRecordRow
                            // returns a row.
                            listItem.SubItems[this.colInfo1.Index].Text = listItem.SubItems[this.colInfo2.Index].Text = listItem.SubItems[this.colInfo3.Index].Text = "";
                            DataRow record = this.FindRecordRow(recordKey, dbase);
                            if (record != null)
                            {
                                listItem.SubItems[this.colInfo1.Index].Text = record[0].ToString().Trim();
                                listItem.SubItems[this.colInfo2.Index].Text = record[1].ToString().Trim();
                                listItem.SubItems[this.colInfo3.Index].Text = record[2].ToString().Trim();
                            }
                            // Built from the same eight fields in the same order as the row key. A
                            // score hit overwrites both colAverage and colMinValue.
                            string scoreKey = row["loc_code"].ToString().Trim() + "|" + row["mdatum"].ToString().Trim()
                                              + "|"
                                              + row["begintijd"].ToString().Trim()
                                              + "|"
                                              + row["mangat_type"].ToString().Trim()
                                              + "|"
                                              + row["plaatsstuk_hor"].ToString().Trim()
                                              + "|"
                                              + row["plaatsstuk_ver"].ToString().Trim()
                                              + "|"
                                              + row["plaatsstuk_key"].ToString().Trim()
                                              + "|"
                                              + row["verharding_code"].ToString().Trim();
                            int scoreIndex = scoreView.Find(scoreKey);
                            if (scoreIndex > -1)
                            {
                                listItem.SubItems[this.colAverage.Index].Text = scoreView[scoreIndex]["score"].ToString();
                                listItem.SubItems[this.colMinValue.Index].Text = scoreView[scoreIndex]["score"].ToString();
                            }
                        }
                    }
                    measurementRows.Dispose();
                    scoreView.Dispose();
                    weighted.Dispose();
                }
                measurements.Dispose();
                adapter.Dispose();
                // These three calls run once per selected entry, after that entry's rows have been
                // added. The count label then shows the running total of list rows.
                this.RefreshDefectCounts(dbase);
                this.ConnectionPlaceholder(dbase);
                this.LoadItemDetails(dbase);
                this.countLabel.Text = StringTable.cau(10598) + this.itemList.Items.Count.ToString().Trim();
                this.countLabel.Visible = true;
            }
            // Cleanup after all entries: numeric cells are coloured, the progress panel is hidden,
            // the sorter is reattached before EndUpdate, the count is shown and the connection is
            // closed.
            resultSet.Dispose();
            measurementView.Dispose();
            materialView.Dispose();
            this.ColorNumericCells();
            this.progressGroup.Visible = false;
            this.progressBar.Value = 0;
            this.progressGroup.Text = "";
            this.itemList.ListViewItemSorter = this.columnSorter;
            this.itemList.EndUpdate();
            this.statusLabel2.Text = "Aantal loc/mof codes: " + this.itemList.Items.Count.ToString();
            // The photo group becomes visible only when statusPicture's Tag equals a StringTable
            // value.
            if (this.statusPicture.Tag.ToString() == StringTable.cau(15303))
            {
                this.PhotoGroup.Visible = true;
            }
            dbase.Close();
        }

        /// <summary>
        /// Blanks the four photo captions and hides the count label. It also blanks every Label
        /// whose Name starts with "pklc" in the search, results and details groups. Each such Label
        /// name must have at least four characters for Substring(0, 4).
        /// </summary>
        private void ClearLabels()
        {
            this.PhotoCaption3.Text = this.PhotoCaption2.Text = this.PhotoCaption1.Text = this.PhotoCaption4.Text = "";
            this.countLabel.Visible = false;
            foreach (Control control in this.SearchGroup.Controls)
            {
                Label label = control as Label;
                if ((label != null) && (label.Name.Substring(0, 4) == "pklc"))
                {
                    label.Text = "";
                }
            }
            foreach (Control control2 in this.ResultsGroup.Controls)
            {
                if ((control2 is Label) && (control2.Name.Substring(0, 4) == "pklc"))
                {
                    control2.Text = "";
                }
            }
            foreach (Control control3 in this.DetailsGroup.Controls)
            {
                if ((control3 is Label) && (control3.Name.Substring(0, 4) == "pklc"))
                {
                    control3.Text = "";
                }
            }
        }

        /// <summary>
        /// Clears every filter field and the extended-filter check and its Tag. It then rebuilds
        /// the base query with clientCode appended after the semicolon, adding the screenlog suffix
        /// when LoadedCheckBox is checked. After reloading the results it disables the detail and
        /// extra tabs.
        /// </summary>
        private void ResetFilters(object sender, EventArgs e)
        {
            this.FilterGroup.Text = "";
            this.FilterCategory.Text = "";
            this.FilterStatus.Text = "";
            this.maxCountTextBox.Text = this.minCountTextBox.Text = this.searchTextBox.Text = "";
            this.extendedFilterCheck.Checked = false;
            this.extendedFilterCheck.Tag = "";
            this.CurrentQuery = "READ uitval loc / loc_code: " + EscapeSql(this.clientName) + ";" + this.clientCode;
            if (this.LoadedCheckBox.Checked)
            {
                this.CurrentQuery = this.CurrentQuery + " screenlog.qhf ";
            }
            this.ClearLabels();
            this.LoadResults(this.CurrentQuery, null);
            this.detailTab.Enabled = this.ExtraTabPage.Enabled = false;
        }

        /// <summary>
        /// Rebuilds CurrentQuery from the client name plus one ParseCondition fragment for each
        /// non-empty field, in a fixed order: search text, category, status, group. Page bounds,
        /// the screenlog suffix and the extended filter follow. The query is then passed to
        /// LoadResults.
        /// </summary>
        private void ApplySearch(object sender, EventArgs e)
        {
            this.objectList.Items.Clear();
            this.CurrentQuery = "READ uitval loc / loc_code: " + EscapeSql(this.clientName) + ";";
            if (this.searchTextBox.Text.Trim() != "")
            {
                this.CurrentQuery = this.CurrentQuery + this.ParseCondition(StringTable.cau(4411), this.searchTextBox.Text);
            }
            if (this.FilterCategory.Text.Trim() != "")
            {
                this.CurrentQuery = this.CurrentQuery + this.ParseCondition("OPENING_TYPE", this.FilterCategory.Text.Trim());
            }
            if (this.FilterStatus.Text.Trim() != "")
            {
                this.CurrentQuery = this.CurrentQuery + this.ParseCondition("C_GEBREK", this.FilterStatus.Text.Trim());
            }
            if (this.FilterGroup.Text.Trim() != "")
            {
                this.CurrentQuery = this.CurrentQuery + this.ParseCondition("AS_NR", this.FilterGroup.Text.Trim());
            }
            // A bound is appended only when its text parses as an int. Text such as "abc" throws
            // inside the try, the empty catch swallows it, and that bound is skipped.
            try
            {
                if (this.minCountTextBox.Text != "")
                {
                    this.CurrentQuery = this.CurrentQuery + "' and page_nr >= " + int.Parse(this.minCountTextBox.Text);
                }
            }
            catch
            {
            }
            try
            {
                if (this.maxCountTextBox.Text != "")
                {
                    this.CurrentQuery = this.CurrentQuery + "' and page_nr <= " + int.Parse(this.maxCountTextBox.Text);
                }
            }
            catch
            {
            }
            if (this.LoadedCheckBox.Checked)
            {
                this.CurrentQuery = this.CurrentQuery + " screenlog.qhf ";
            }
            // The extended clause is added only when the check is set and its Tag is non-empty.
            // The escaped Tag text is used as the loc_code of a photo subquery.
            if ((this.extendedFilterCheck.Checked && (this.extendedFilterCheck.Tag != null)) && (this.extendedFilterCheck.Tag.ToString() != ""))
            {
                this.CurrentQuery = this.CurrentQuery + " and page_nr in ( select page_nr from cm_loc_m_foto where loc_code = '"
                                    + EscapeSql(this.extendedFilterCheck.Tag.ToString());
            }
            this.ClearLabels();
            this.LoadResults(this.CurrentQuery, null);
            // objectList is enabled after any search so the new results can be selected.
            if (!this.objectList.Enabled)
            {
                this.objectList.Enabled = true;
            }
        }
    }
}
