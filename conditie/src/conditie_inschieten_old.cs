/*
 * Reads an XML file against a schema kept beside the executable and checks its header and target
 * records in the database over one ODBC connection. It then fills itemList with one row per
 * imported record, using lookup views over ObjectDataSet, dataSet, LookupData and LayoutDataSet to
 * show each code with its description. When IncludeExtraOption is off, consecutive rows that share
 * their eight leading key fields are folded into one list row that carries an average or class.
 * The database changes are queued as SQL texts in a DataTable and run in one transaction, and each
 * statement's result goes into a report. On errors the user can commit anyway, roll back, or roll
 * back and edit the file, after which the method calls itself again.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Windows.Forms;

namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        /// <summary>
        /// With checkHeader true, place, name and number come from the header table and the file's
        /// client name must match clientName. With checkHeader false, which is how the method calls
        /// itself after the edit dialog, they come from the first row of the import table and no
        /// client check is made. The result is true only when the commit at the end is reached;
        /// every early exit and both rollback paths return false.
        /// </summary>
        private bool ImportConditionFile(string fileName, bool checkHeader)
        {   
            OdbcConnection cmd = new OdbcConnection();
            cmd.ConnectionString = this.connectionString;
            // The connection is opened before anything else so a connection failure shows the
            // exception text and returns false before the file is read. This same connection
            // serves every query, the later transaction and the helper calls at the end.
            try
            {
                cmd.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            DataSet dts=new DataSet();
            // fileName is rewritten by replacing one StringTable text with another. The rewritten
            // name is the one ReadXml opens and the one handed to the edit dialog on the Cancel
            // path.
            fileName = fileName.Replace(StringTable.cau(17644), StringTable.cau(17641));
            string a2 = Path.GetDirectoryName(Application.ExecutablePath);
            // The schema is loaded before the data so ReadXml fills the tables and column types
            // the schema defines instead of inferring them. A missing schema or data file throws
            // here, outside any try block.
            dts.ReadXmlSchema(a2 + StringTable.cau(17443));
            dts.ReadXml(fileName);

            // b0 switches grouping off. b1 holds the key of the group being collected, b2 the
            // running sum, and b3 the number of rows in the group. c1 and c2 are the paired sums
            // that are used only when IsSigned is set.
            bool b0 = false;
            string b1 = "";
            double b2 = 0;
            int b3 = 0;

            double c1 = 0;
            double c2 = 0;
            if (this.IncludeExtraOption.Checked)
            {
                b0 = true;
            }
            // d1, d2 and d3 are the three identifying values that are escaped into sqlPlace,
            // sqlName and sqlNumber below and are also shown in the confirmation text and the
            // added DetailListView item.
            string d1 = "";
            string d2 = "";
            string d3 = "";

            // All four header values are read from the first row of the header table, which must
            // therefore have at least one row. The client comparison is an exact, case-sensitive
            // match after Trim, and an empty third value stops the import.
            if (checkHeader)
            {
                string c4 = dts.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17819)].ToString().Trim();
                d1 = dts.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(8511)].ToString().Trim();
                d2 = dts.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17803)].ToString().Trim();
                d3 = dts.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17491)].ToString().Trim();
                if (c4 != this.clientName)
                {
                    MessageBox.Show(StringTable.cau(17555) + this.clientName + StringTable.cau(17571) + c4, StringTable.cau(13820));
                    cmd.Close(); 
                    cmd.Dispose();
                    return false;
                }
                if (d3 == "")
                {
                    MessageBox.Show(StringTable.cau(18263), StringTable.cau(13820));
                    cmd.Close();
                    cmd.Dispose();
                    return false;
                }
            }
            // If the import table is absent, the import stops. This check follows the header
            // block, so a valid header alone is not enough.
            if (dts.Tables[StringTable.cau(16537)] == null)
            {
                cmd.Close();
                dts.Dispose(); return false; 
            }
            // Without a header check, the identifying values come from the first import row. An
            // import table with no rows throws here.
            if (!checkHeader) 
            { 
                DataRow drh = dts.Tables[StringTable.cau(16537)].Rows[0];
                d1 = drh[StringTable.cau(6968)].ToString().Trim();
                d2 = drh[StringTable.cau(6945)].ToString().Trim();
                d3 = drh[StringTable.cau(10478)].ToString().Trim();
            }
            // Single quotes are doubled so each value can sit inside a quoted SQL literal; for
            // example ab'c becomes ab''c. A null clientName is treated as empty.
            string sqlClient = (this.clientName ?? "").Replace("'", "''");
            string sqlPlace = d1.Replace("'", "''");
            string sqlName = d2.Replace("'", "''");
            string sqlNumber = d3.Replace("'", "''");
            // The first query is filtered by client only. Getting no rows back means the client is
            // unknown to the database, so the user is told and nothing further happens.
            string a4 = StringTable.cau(18280);
            a4 += sqlClient;
            a4 += StringTable.cau(4957);
            OdbcDataAdapter dab = new OdbcDataAdapter(a4, cmd);
            DataSet ds1=new DataSet();
            dab.Fill(ds1);
            dab.Dispose();
            if (ds1.Tables[0].Rows.Count == 0) 
            {
                MessageBox.Show(StringTable.cau(18230) + this.clientName + StringTable.cau(18225), StringTable.cau(18208) + this.clientName);
                cmd.Close(); 
                ds1.Dispose();
                return false; 
            }
            // The second query narrows the filter to place and name. A missing combination stops
            // the import with a message whose caption names both values.
            a4 = StringTable.cau(3710);
            a4 += sqlClient;
            a4 += StringTable.cau(3608);
            a4 += sqlPlace;
            a4 += StringTable.cau(1906);
            a4 += sqlName;
            a4 += StringTable.cau(4957);
            dab = new OdbcDataAdapter(a4, cmd);
            ds1 = new DataSet();
            dab.Fill(ds1);
            dab.Dispose();
            if (ds1.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(StringTable.cau(18390), StringTable.cau(18208) + d1 + StringTable.cau(8722) + d2);
                cmd.Close();
                ds1.Dispose();
                return false;
            }

            // bAdd selects the text placed in a1[4] for every row. weghal records that a new
            // number was inserted, so a matching item is added to DetailListView at the end.
            bool bAdd = false;
            bool weghal = false;
            // The third query filters by client, place, name and number. An empty result leads to
            // the offer to insert the number, and a found row supplies the flag checked in column
            // 9209.
            a4 = StringTable.cau(3793);
            a4 += sqlClient;
            a4 += StringTable.cau(1863);
            a4 += sqlPlace;
            a4 += StringTable.cau(1906);
            a4 += sqlName;
            a4 += StringTable.cau(3835);
            a4 += sqlNumber;
            a4 += StringTable.cau(4957);
            DataSet ds2 = new DataSet(); 
            dab = new OdbcDataAdapter(a4, cmd);
            dab.Fill(ds2);
            dab.Dispose();

            if (ds2.Tables[0].Rows.Count == 0)
            {
                // Answering No here returns before any statement has been run against the
                // database.
                if (MessageBox.Show(StringTable.cau(18426) + 
                    d3 + StringTable.cau(18401),
                    StringTable.cau(13820), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    cmd.Close(); 
                    ds2.Dispose();
                    return false;
                }
                // The inserted date text defaults to the culture-dependent ToShortDateString. When
                // sDateFor starts with either StringTable prefix, the text is built from plain
                // int.ToString parts joined by a StringTable separator. Day 3 of month 4 gives 4
                // then 3 in the first form and 3 then 4 in the second, with no zero padding.
                DateTime dt1 = DateTime.Now;
                string d5 = dt1.ToShortDateString();
                if (this.sDateFor.StartsWith(StringTable.cau(18315)))
                {
                    d5 = dt1.Month.ToString() + StringTable.cau(6227) + dt1.Day.ToString() + StringTable.cau(6227) + dt1.Year.ToString();
                }
                else if (this.sDateFor.StartsWith(StringTable.cau(18313)))
                {
                    d5 = dt1.Day.ToString() + StringTable.cau(6227) + dt1.Month.ToString() + StringTable.cau(6227) + dt1.Year.ToString();
                }
                a4 = StringTable.cau(18359);
                a4 += sqlClient;
                a4 += StringTable.cau(6201);
                a4 += sqlPlace;
                a4 += StringTable.cau(6201);
                a4 += sqlName;
                a4 += StringTable.cau(6201);
                a4 += sqlNumber;
                a4 += StringTable.cau(18020);
                a4 += d5;
                a4 += StringTable.cau(6275);
                // ExecuteCommand runs this insert at once, outside the transaction opened later.
                // Declining the confirmation below or rolling back at the end therefore leaves the
                // inserted record in place.
                this.ExecuteCommand(a4, cmd);
                weghal = true;
            }
            else
            {
                // For an existing record, bAdd is set only when column 9209 of the first returned
                // row equals the StringTable value. Any other value leaves the default text in
                // a1[4].
                if (ds2.Tables[0].Rows[0][StringTable.cau(9209)].ToString() == StringTable.cau(15492))
                {
                    bAdd = true;
                }
            }
            ds2.Dispose();
            // The confirmation text uses the unescaped values because it is only displayed, never
            // sent as SQL.
            a4 = StringTable.cau(17927);
            a4 += this.clientName;
            a4 += StringTable.cau(17932);
            a4 += d1;
            a4 += StringTable.cau(17971);
            a4 += d2;
            a4 += StringTable.cau(17957);
            a4 += d3;
            a4 += StringTable.cau(3696);
            if (MessageBox.Show(a4, StringTable.cau(18135), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                cmd.Close(); cmd.Dispose();
                return false;
            }
            string d6 = StringTable.cau(18117);
            DateTime dt2 = DateTime.Now;
            // A timestamped line marks the start of the import phase on the console.
            Console.WriteLine(d6 + dt2.ToString(StringTable.cau(15142)));
            DataSet dsB = new DataSet();
            // dsB is a working copy. The key rewriting and row deletion further down act on it,
            // while dts stays intact for the key lookups in dv7 and for the header values read
            // into the report.
            dsB = dts.Copy();
            int recP = 0;
            // The progress bar restarts at zero and is sized by PositionProgressPanel for the row
            // count of dsB's first table. It is then brought in front of the list while rows are
            // added.
            this.progressBar.Value = recP;
            PositionProgressPanel(0,dsB.Tables[0].Rows.Count);
            string a5 = StringTable.cau(18167);
            this.progressBar.CenterText =a5;
            this.progressGroup.Visible = true;
            this.progressGroup.BringToFront();

            // The sorter is removed so each Add appends at the end. The grouping code depends on
            // that, because it addresses the newest item as Count-1 and the previous kept item as
            // Count-2. BeginUpdate suppresses repainting until EndUpdate is called.
            this.itemList.ListViewItemSorter = null;
            this.itemList.Items.Clear(); this.itemList.BeginUpdate();

            // Each lookup view is sorted so Find can search it. dvC is searched with two-element
            // arrays, so its sort has two columns. The others are searched with one string, which
            // may be several values joined with a StringTable separator.
            DataView dvA = new DataView(this.ObjectDataSet.Tables[StringTable.cau(9482)], "", StringTable.cau(9526), DataViewRowState.CurrentRows);
            DataView dvB = new DataView(this.ObjectDataSet.Tables[StringTable.cau(9525)], "", StringTable.cau(9521), DataViewRowState.CurrentRows);
            DataView dvC = new DataView(this.dataSet.Tables[StringTable.cau(9531)], "", StringTable.cau(9505), DataViewRowState.CurrentRows);
            DataView dvD = new DataView(this.LookupData.Tables[StringTable.cau(9684)], "", StringTable.cau(9693), DataViewRowState.CurrentRows);
            DataView dvE = new DataView(this.LookupData.Tables[StringTable.cau(9666)], "", StringTable.cau(9521), DataViewRowState.CurrentRows);
            string s1 = "";
            // a1 holds the raw value and a2x the description for each slot. The layout table
            // addresses these slots by number, so any slot number it holds must be below 37.
            string[] a1 = new string[37];
            string[] a2x = new string[37];

            // dvP walks the import rows of dsB in the order of sort column 10435. That order
            // decides which rows are adjacent and can therefore be folded together by the grouping
            // code.
            DataView dvP = new DataView(dsB.Tables[StringTable.cau(16537)], "", StringTable.cau(10435), DataViewRowState.CurrentRows);

            // sh1 and sh2 start as a StringTable default. The empty catch keeps these defaults
            // when the table, its first row or the column is missing.
            string sh1 = StringTable.cau(14403);
            string sh2 = StringTable.cau(14403);

            try
            {
                sh1 = dts.Tables[StringTable.cau(8511)].Rows[0][StringTable.cau(5668)].ToString();
                sh2 = dts.Tables[StringTable.cau(8511)].Rows[0][StringTable.cau(5673)].ToString();
            }
            catch
            {
            }
            this.ArticleListView.Items.Clear();
            this.DetailList.Items.Clear();
            foreach (DataRowView dvr in dvP)
            {
                // The progress value advances for every view row, including rows skipped by the
                // filter below.
                this.progressBar.Value = recP; this.progressBar.Refresh(); recP++;
                // Rows whose 11623 value equals this StringTable text produce no list item and
                // take no part in grouping.
                if (dvr[StringTable.cau(11623)].ToString() != StringTable.cau(18313))
                {
                    // Both arrays are cleared for each row so values from the previous row cannot
                    // appear in slots this row leaves unset.
                    for (int cd = 0; cd < a2x.Length; cd++) { a1[cd] = a2x[cd] = ""; }
                    string pl = dvr[StringTable.cau(6968)].ToString().Trim();
                    string st = dvr[StringTable.cau(6945)].ToString().Trim();
                    a1[0] = pl; a1[1] = st;
                    string nr = dvr[StringTable.cau(10478)].ToString().Trim();
                    a1[3] = nr;
                    a1[4] = StringTable.cau(15492);
                    if (!bAdd)
                    {
                        a1[4] = StringTable.cau(15210);
                    }
                    s1 = "";
                    DataView dv2 = dvE;
                    // dvE is searched by place, street and the 5202 value joined into one string.
                    // On a hit, slot 2's description is the lowercased, trimmed 5141 column; on a
                    // miss it stays empty.
                    int i1 = dv2.Find(pl + StringTable.cau(6227) + st + StringTable.cau(6227) + dvr[StringTable.cau(5202)].ToString().Trim());
                    if (i1 > -1)
                    {
                        s1 = dvE[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[2] = dvr[StringTable.cau(5202)].ToString().Trim(); a2x[2] = s1;
                    // dvC lookups always pair a StringTable category text with a code. A hit gives
                    // the lowercased 5141 description, and a miss leaves an empty description. The
                    // same pattern fills slots 8, 14, 17, 19, 20 and 21.
                    s1 = ""; object[] o1 = new object[2];
                    o1[0] = StringTable.cau(9958);
                    o1[1] = dvr[StringTable.cau(5524)].ToString().Trim();
                    i1 = dvC.Find(o1);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[5] = dvr[StringTable.cau(5524)].ToString().Trim(); a2x[5] = s1;
                    // These four trimmed fields appear in the tag string, in the dvA, dvB, dvC and
                    // dvD lookups, and, through the dvD key, in the load-factor lookups.
                    string s1d = dvr[StringTable.cau(5226)].ToString().Trim();
                    string s1e = dvr[StringTable.cau(5337)].ToString().Trim();
                    string s1f = dvr[StringTable.cau(5264)].ToString().Trim();
                    string s1g = dvr[StringTable.cau(5911)].ToString().Trim();
                    // s becomes the item's Tag, and its field order matters because it is split on
                    // '|' later and read by position. Positions 0 to 8 hold pl, st, nr, the 5202
                    // value, s1d, s1e, the 7126 value, s1f and s1g. Positions 9 to 14 hold the
                    // 6101, 6051, 6122, 5752, 9969 and 5289 values.
                    string s = pl + StringTable.cau(12935) + st + StringTable.cau(12935) + nr + StringTable.cau(12935) + dvr[StringTable.cau(5202)].ToString().Trim() + StringTable.cau(12935) +
                        s1d + StringTable.cau(12935) + s1e + StringTable.cau(12935) + dvr[StringTable.cau(7126)].ToString().Trim() + StringTable.cau(12935) + s1f + StringTable.cau(12935) + s1g;
                    s += StringTable.cau(12935) + dvr[StringTable.cau(6101)].ToString().Trim() + StringTable.cau(12935) + dvr[StringTable.cau(6051)].ToString().Trim() + StringTable.cau(12935) + dvr[StringTable.cau(6122)].ToString().Trim() +
                        StringTable.cau(12935) + dvr[StringTable.cau(5752)].ToString().Trim() + StringTable.cau(12935) + dvr[StringTable.cau(9969)].ToString().Trim() + StringTable.cau(12935) + dvr[StringTable.cau(5289)].ToString().Trim();
                    // For slots 6, 7 and 8, a failed lookup stores a fixed StringTable text as the
                    // description instead of leaving it empty. These slots therefore always show
                    // something beside the code.
                    i1 = dvA.Find(s1d);
                    if (i1 > -1)
                    {
                        s1 = dvA[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                        a1[6] = s1d; a2x[6] = s1;
                    }
                    else
                    {
                        a1[6] = s1d; a2x[6] = StringTable.cau(18150);
                    }
                    s1 = "";
                    i1 = dvB.Find(s1d + StringTable.cau(6227) + s1e);
                    if (i1 > -1)
                    {
                        s1 = dvB[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                        a1[7] = s1e; a2x[7] = s1;
                    }
                    else
                    {
                        a1[7] = s1e; a2x[7] = StringTable.cau(18150);
                    }
                    s1 = ""; object[] o2 = new object[2];
                    o2[0] = StringTable.cau(9878);
                    o2[1] = s1f; i1 = dvC.Find(o2);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                        a1[8] = s1f; a2x[8] = s1;
                    }
                    else
                    {
                        a1[8] = s1f; a2x[8] = StringTable.cau(18150);
                    }
                    // Slots 9 to 13 carry raw values only; nothing fills their descriptions.
                    a1[9] = dvr[StringTable.cau(7126)].ToString().Trim();
                    a1[10] = dvr[StringTable.cau(7573)].ToString().Trim();
                    a1[11] = dvr[StringTable.cau(7421)].ToString().Trim();
                    a1[12] = dvr[StringTable.cau(7661)].ToString().Trim();
                    a1[13] = dvr[StringTable.cau(8168)].ToString().Trim();
                    s1 = "";
                    object[] o3 = new object[2];
                    o3[0] = StringTable.cau(9875);
                    o3[1] = dvr[StringTable.cau(5289)].ToString().Trim();
                    i1 = dvC.Find(o3);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[14] = dvr[StringTable.cau(5289)].ToString().Trim(); a2x[14] = s1;
                    s1 = ""; string s1a = ""; DataView dv3 = dvD;
                    // dvD is tried three ways and the first hit wins. The first key uses all four
                    // fields; the next two use StringTable prefixes combined with s1g alone.
                    // Unlike the other lookups, the description is not lowercased, and column 9884
                    // supplies s1a, which is reused for slot 16, the scan below and the
                    // load-factor calls.
                    int i2 = dv3.Find(s1d + StringTable.cau(6227) + s1e + StringTable.cau(6227) + s1f + StringTable.cau(6227) + s1g);
                    if (i2 == -1) { i2 = dvD.Find(StringTable.cau(9862) + s1g); }
                    if (i2 == -1) { i2 = dvD.Find(StringTable.cau(9857) + s1g); }
                    if (i2 > -1)
                    {
                        s1 = dvD[i2][StringTable.cau(5141)].ToString().Trim();
                        s1a = dvD[i2][StringTable.cau(9884)].ToString().Trim();
                    }
                    a1[15] = dvr[StringTable.cau(5911)].ToString().Trim();
                    a2x[15] = s1;
                    a1[16] = s1a;
                    s1 = "";
                    object[] o4 = new object[2];
                    o4[0] = StringTable.cau(9910);
                    o4[1] = dvr[StringTable.cau(6101)].ToString().Trim();
                    i1 = dvC.Find(o4);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[17] = dvr[StringTable.cau(6101)].ToString().Trim(); a2x[17] = s1;
                    s1 = "";
                    // This linear scan takes column 9907 from the first LookupData row whose two
                    // key columns equal s1a and the 6101 value. With no match, slot 18 is empty,
                    // and the unsigned average cannot parse it.
                    foreach (DataRow draP in this.LookupData.Tables[StringTable.cau(9341)].Rows)
                    {
                        if (draP[StringTable.cau(22222)].ToString() == s1a && draP[StringTable.cau(22219)].ToString() == dvr[StringTable.cau(6101)].ToString().Trim())
                        {
                            s1 = draP[StringTable.cau(9907)].ToString();
                            break;
                        }
                    }
                    a1[18] = s1; s1 = "";
                    object[] o5 = new object[2];
                    o5[0] = StringTable.cau(9916);
                    o5[1] = dvr[StringTable.cau(6122)].ToString().Trim();
                    i1 = dvC.Find(o5);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[19] = dvr[StringTable.cau(6122)].ToString().Trim(); a2x[19] = s1;
                    s1 = "";
                    object[] o6 = new object[2];
                    o6[0] = StringTable.cau(14232);
                    o6[1] = dvr[StringTable.cau(6051)].ToString().Trim();
                    i1 = dvC.Find(o6);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[20] = dvr[StringTable.cau(6051)].ToString().Trim(); a2x[20] = s1;
                    // The description for slot 20 comes from tableLookup.FindValueInDataSet. It is
                    // given the 6051 value, dataSet and the row's 3201 field.
                    a2x[20] = tableLookup.FindValueInDataSet(dvr[StringTable.cau(6051)].ToString().Trim(), dataSet, dvr[StringTable.cau(3201)].ToString());
                    s1 = "";
                    object[] o7 = new object[2];
                    o7[0] = StringTable.cau(9913);
                    o7[1] = dvr[StringTable.cau(5752)].ToString().Trim();
                    i1 = dvC.Find(o7);
                    if (i1 > -1)
                    {
                        s1 = dvC[i1][StringTable.cau(5141)].ToString().ToLower().Trim();
                    }
                    a1[21] = dvr[StringTable.cau(5752)].ToString().Trim();
                    a2x[21] = s1;
                    // Commas become dots before an invariant-culture parse, so "12,5" and "12.5"
                    // both give 12.5. Unparsable text leaves -1. ToString then formats the value
                    // with the current culture.
                    double dknh1 = -1;
                    try
                    {
                        dknh1 = Double.Parse(sh1.Replace(',', '.'), CultureInfo.InvariantCulture);
                    }
                    catch { };
                    double knnnh1 = -1;
                    try
                    {
                        knnnh1 = Double.Parse(sh2.Replace(',', '.'), CultureInfo.InvariantCulture);
                    }
                    catch { };
                    a1[22] = dknh1.ToString();
                    a1[23] = knnnh1.ToString();
                    // Blank subitems are added up to the column count so every column index can be
                    // assigned below.
                    ListViewItem lvi = this.itemList.Items.Add("");
                    for (int cl1 = 1; cl1 < this.itemList.Columns.Count; cl1++)
                    {
                        lvi.SubItems.Add("");
                    }
                    // The layout view is searched by each column's Tag, so every itemList column
                    // needs a non-null Tag. Columns whose tag is not found keep their blank text.
                    DataView dv1 = new DataView(this.LayoutDataSet.Tables[StringTable.cau(16313)], "", StringTable.cau(15891), DataViewRowState.CurrentRows);
                    for (int cl2 = 0; cl2 < this.itemList.Columns.Count; cl2++)
                    {
                        string rec1 = this.itemList.Columns[cl2].Tag.ToString();
                        i1 = dv1.Find(rec1);
                        if (i1 > -1)
                        {
                            s1 = "";
                            // recg selects the slot. The cell gets the code when the 4411 flag
                            // matches and the description when the 5141 flag matches, joined by a
                            // StringTable separator when both apply. For example, code A1 with
                            // description steel gives A1, separator, steel; an empty description
                            // gives A1 alone.
                            int recg = int.Parse(dv1[i1][StringTable.cau(15877)].ToString());
                            if (dv1[i1][StringTable.cau(4411)].ToString() == StringTable.cau(1230))
                            {
                                s1 += a1[recg].ToString();
                            }
                            if (dv1[i1][StringTable.cau(5141)].ToString() == StringTable.cau(1230))
                            {
                                if (a2x[recg].ToString().Length > 0)
                                {
                                    if (dv1[i1][StringTable.cau(4411)].ToString() == StringTable.cau(1230))
                                    {
                                        s1 += StringTable.cau(1615);
                                    }
                                    s1 += a2x[recg].ToString();
                                }
                            }
                            // Count-1 is the item just added, because the sorter is off and Add
                            // appends at the end.
                            itemList.Items[itemList.Items.Count - 1].SubItems[cl2].Text = s1;
                            // The column with tag 9890 falls back to the row's number when its
                            // composed text is empty.
                            if (s1 == "" && rec1 == StringTable.cau(9890))
                            {
                                itemList.Items[itemList.Items.Count - 1].SubItems[cl2].Text = nr;
                            }
                            // Whenever the column with tag 10582 is found in the layout, colClient
                            // receives slot 4, the text chosen from bAdd.
                            if (rec1 == StringTable.cau(10582))
                            {
                                itemList.Items[itemList.Items.Count - 1].SubItems[this.colClient.Index].Text = a1[4];
                            }
                        }
                    }
                    try
                    {
                        // Both cells are parsed with the current culture. colAverage turns red
                        // when it exceeds a nonzero ColumnLabel value, and any parse failure
                        // leaves the colour unchanged.
                        if (Double.Parse(lvi.SubItems[this.colAverage.Index].Text) > Double.Parse(lvi.SubItems[this.ColumnLabel.Index].Text) && Double.Parse(lvi.SubItems[this.ColumnLabel.Index].Text) != 0)
                        {
                            lvi.UseItemStyleForSubItems = false;
                            lvi.SubItems[this.colAverage.Index].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    catch { }
                    try
                    {
                        // The 6051 value is parsed invariantly after replacing commas, while
                        // ColumnPeriod uses the current culture. A value above a nonzero period
                        // turns colValueHigh red.
                        if (dvr[StringTable.cau(6051)].ToString().Trim() != "" && Double.Parse(dvr[StringTable.cau(6051)].ToString().Trim().Replace(',', '.'), CultureInfo.InvariantCulture) > Double.Parse(lvi.SubItems[this.ColumnPeriod.Index].Text) && Double.Parse(lvi.SubItems[this.ColumnPeriod.Index].Text) != 0)
                        {
                            lvi.UseItemStyleForSubItems = false;
                            lvi.SubItems[this.colValueHigh.Index].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    catch { }
                    lvi.Tag = s;
                    if (dvr[StringTable.cau(3208)].ToString().Trim() != "")
                    { 
                        // The four characters of the 3208 value fill colSlotOne, colMinValue,
                        // colSlotThree and colSlotFour, skipping any character equal to the
                        // StringTable filler. Substring(3,1) needs f1 to hold at least four
                        // characters, and the appended StringTable text is added before these
                        // checks.
                        string f1 = dvr[StringTable.cau(3208)].ToString().Trim() + StringTable.cau(10590);
                        if (f1.Substring(0, 1) != StringTable.cau(14403))
                        {
                            lvi.SubItems[this.colSlotOne.Index].Text = f1.Substring(0, 1);
                        }
                        if (f1.Substring(1, 1) != StringTable.cau(14403))
                        {
                            lvi.SubItems[this.colMinValue.Index].Text = f1.Substring(1, 1);
                        }
                        if (f1.Substring(2, 1) != StringTable.cau(14403))
                        {
                            lvi.SubItems[this.colSlotThree.Index].Text = f1.Substring(2, 1);
                        }
                        if (f1.Substring(3, 1) != StringTable.cau(14403))
                        {
                            lvi.SubItems[this.colSlotFour.Index].Text = f1.Substring(3, 1);
                        }
                    }
                    ListViewItem.ListViewSubItem l1 = lvi.SubItems[this.colInfo1.Index];
                    ListViewItem.ListViewSubItem l2 = lvi.SubItems[this.colInfo2.Index];
                    // The three info cells are cleared first, so a row without a FindRecordRow
                    // match shows them blank. When a row is returned, its first three columns fill
                    // them.
                    l1.Text = "";
                    l2.Text = "";
                    lvi.SubItems[this.colInfo3.Index].Text = "";
                    DataRow dr1 = FindRecordRow(s, cmd);
                    if (dr1 != null)
                    {
                        lvi.SubItems[this.colInfo1.Index].Text = dr1[0].ToString().Trim();
                        lvi.SubItems[this.colInfo2.Index].Text = dr1[1].ToString().Trim();
                        lvi.SubItems[this.colInfo3.Index].Text = dr1[2].ToString().Trim();
                    }
                    // Grouping only takes place when the extra option is off. A row whose first
                    // eight tag fields, concatenated, equal b1 is folded into the open group and
                    // removed from the list. A new key closes the previous group, writes its
                    // figures onto that group's kept item and starts a new group with the current
                    // row.
                    if (!b0)
                    {
                        string[] l3 = s.Split('|');
                        if (b1 == (l3[0].ToString() + l3[1].ToString() + l3[2].ToString() + l3[3].ToString() + l3[4].ToString() + l3[5].ToString() + l3[6].ToString() + l3[7].ToString()))
                        {
                            // b3 is counted before the try, so a row whose value fails to parse
                            // still counts without adding to b2. In signed mode, LookupLoadFactor
                            // feeds b2 and CalculateFactorPair feeds c1 and c2, both using s1a and
                            // the 6101 value as an int.
                            b3 += 1;
                            try
                            {
                                if (!this.IsSigned)
                                    b2 += Double.Parse(a1[18].ToString());
                                else
                                {
                                    b2 += LookupLoadFactor(s1a, int.Parse(dvr[StringTable.cau(6101)].ToString()));
                                    double[] d3x = CalculateFactorPair(s1a, int.Parse(dvr[StringTable.cau(6101)].ToString()), dvr[StringTable.cau(3253)].ToString());
                                    c1 += d3x[0];
                                    c2 += d3x[1];
                                }
                            }
                            catch
                            { }
                            lvi.Remove();
                        }
                        else
                        {
                            b1 = l3[0].ToString() + l3[1].ToString() + l3[2].ToString() + l3[3].ToString() + l3[4].ToString() + l3[5].ToString() + l3[6].ToString() + l3[7].ToString();
                            // On the very first row b1 starts empty, so the row opens a group.
                            // With only one item in the list, there is no previous group to write.
                            if (itemList.Items.Count > 1)
                            {
                                string s3 = "";
                                string s4 = "";
                                try
                                {
                                    if (!IsSigned)
                                    {
                                        // In unsigned mode the figure is the mean. For three rows
                                        // with values 2, 3 and 4, b2 is 9 and b3 is 3, giving 3 in
                                        // the StringTable format, while s4 stays empty. In signed
                                        // mode s3 is GetSizeClass of the sum and s4 is
                                        // GetWeightCategory of c1 and c2 rounded by
                                        // Convert.ToInt32. A one-row group copies s3 into s4.
                                        double dp = b2 / b3;
                                        s3 = dp.ToString(StringTable.cau(18156));
                                    }
                                    else
                                    {
                                        int recC = GetSizeClass(b2); s3 = recC.ToString(StringTable.cau(18155));
                                        recC = GetWeightCategory(c1, Convert.ToInt32(c2)); s4 = recC.ToString(StringTable.cau(18155));
                                        if (b3 == 1) { s4 = s3; }
                                    }
                                    // Count-2 is the previous group's kept item, because the row
                                    // that opened the new group is now last. colAverage turns blue
                                    // only for groups of more than one row. colMinValue receives
                                    // s4, or s3 when s4 is empty, but only if the slot characters
                                    // left it blank.
                                    itemList.Items[itemList.Items.Count - 2].SubItems[this.colAverage.Index].Text = s4;
                                    if (b3 > 1)
                                    {
                                        itemList.Items[itemList.Items.Count - 2].SubItems[this.colAverage.Index].ForeColor = System.Drawing.Color.Blue;
                                    }
                                    string s5 = "";
                                    if (s4 == "") { s5 = s3; } else { s5 = s4; }
                                    if (itemList.Items[itemList.Items.Count - 2].SubItems[this.colMinValue.Index].Text == "")
                                    {
                                        itemList.Items[itemList.Items.Count - 2].SubItems[this.colMinValue.Index].Text = s5;
                                    }
                                }
                                catch { }
                            }

                            // The new group is seeded with the current row: count 1, its own value
                            // in b2, and in signed mode its own factor pair in c1 and c2.
                            b3 = 1; b2 = 0; c1 = 0; c2 = 0;
                            try
                            {
                                if (!IsSigned)
                                    b2 += Double.Parse(a1[18].ToString());
                                else
                                {
                                    b2 += LookupLoadFactor(s1a, int.Parse(dvr[StringTable.cau(6101)].ToString()));
                                    double[] d3y = CalculateFactorPair(s1a, int.Parse(dvr[StringTable.cau(6101)].ToString()), dvr[StringTable.cau(3253)].ToString());
                                    c1 += d3y[0];
                                    c2 += d3y[1];
                                }
                            }
                            catch
                            { }
                        }
                    }
                }
            }
            // The last group has no following key to close it, so its figures are written onto the
            // final item here, by the same rules as inside the loop.
            if (!b0)
            {
                if (itemList.Items.Count > 1)
                {
                    string s3 = "";
                    string s4 = "";
                    try
                    {
                        if (!IsSigned)
                        {
                            double dp = b2/ b3;
                            s3 = dp.ToString(StringTable.cau(18156));
                        }
                        else
                        {
                            int recC = GetSizeClass(b2); s3 = recC.ToString(StringTable.cau(18155));
                            recC = GetWeightCategory(c1, Convert.ToInt32(c2)); s4 = recC.ToString(StringTable.cau(18155));
                            if (b3 == 1) { s4 = s3; }
                        }
                        itemList.Items[itemList.Items.Count - 1].SubItems[this.colAverage.Index].Text = s4;
                        if (b3 > 1)
                        {
                            itemList.Items[itemList.Items.Count - 1].SubItems[this.colAverage.Index].ForeColor = System.Drawing.Color.Blue;
                        }
                        string s5 = "";
                        if (s4 == "")
                        {
                            s5 = s3;
                        }
                        else
                        {
                            s5 = s4;
                        }
                        if (itemList.Items[itemList.Items.Count - 1].SubItems[this.colMinValue.Index].Text == "")
                        {
                            itemList.Items[itemList.Items.Count - 1].SubItems[this.colMinValue.Index].Text = s5;
                        }
                    }
                    catch { }
                }
            }
            // Restoring the sorter makes the list sortable again now that the Count-based indexing
            // is finished.
            this.itemList.ListViewItemSorter = this.columnSorter;
            // cm1 is created from the connection now, but it is tied to the transaction only after
            // all statements have been queued.
            OdbcCommand cm1 = cmd.CreateCommand();
            bool wl = true;
            try
            {
                // Three import tables are handled in turn. Rows matching the same StringTable
                // filter each produce a key text, which is passed to BuildPipeRecordSqlWithTable
                // with a table-specific name and executed by ExecuteSql straight away, outside the
                // transaction. Each block has its own empty catch, so a missing table skips only
                // that block.
                DataRow[] bg = dts.Tables[StringTable.cau(17871)].Select(StringTable.cau(18070));
                if (bg.Length > 0)
                {
                    for (int cx = 0; cx < bg.Length; cx++)
                    {
                        DataRow bgr = bg[cx];
                        s1 = bgr[StringTable.cau(6968)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(6945)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5202)].ToString().Trim() + StringTable.cau(18075) + bgr[StringTable.cau(7126)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(865)].ToString().Trim() +
                            StringTable.cau(12935) + bgr[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5911)].ToString().Trim() + StringTable.cau(12935);
                        string s2 = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18054));
                        this.ExecuteSql(s2);
                    }
                }
            }
            catch
            {
            }
            try
            {
                DataRow[] bg = dts.Tables[StringTable.cau(5141)].Select(StringTable.cau(18070));
                if (bg.Length > 0)
                {
                    for (int cx = 0; cx < bg.Length; cx++)
                    {
                        DataRow bgr = bg[cx];
                        s1 = bgr[StringTable.cau(6968)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(6945)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5202)].ToString().Trim() + StringTable.cau(18075) + bgr[StringTable.cau(7126)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(865)].ToString().Trim() +
                            StringTable.cau(12935) + bgr[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5911)].ToString().Trim() + StringTable.cau(12935);
                        string s2 = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18051));
                        this.ExecuteSql(s2);
                    }
                }
            }
            catch
            {
            }
            try
            {
                DataRow[] bg = dts.Tables[StringTable.cau(9171)].Select(StringTable.cau(18070));
                if (bg.Length > 0)
                {
                    for (int cx = 0; cx < bg.Length; cx++)
                    {
                        DataRow bgr = bg[cx];
                        s1 = bgr[StringTable.cau(6968)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(6945)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5202)].ToString().Trim() + StringTable.cau(18075) + bgr[StringTable.cau(7126)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(865)].ToString().Trim() +
                            StringTable.cau(12935) + bgr[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + bgr[StringTable.cau(5911)].ToString().Trim() + StringTable.cau(12935);
                        string s2 = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18060));
                        this.ExecuteSql(s2);
                    }
                }
            }
            catch
            {
            }
            // dtg is the statement queue. Column 4411 holds the kind, 18101 a label, 18097 a note
            // and 17848 the SQL text; rows run in the order they were added.
            DataTable dtg = new DataTable(StringTable.cau(18057));
            dtg.Columns.Add(StringTable.cau(4411));
            dtg.Columns.Add(StringTable.cau(18101));
            dtg.Columns.Add(StringTable.cau(18097));
            dtg.Columns.Add(StringTable.cau(17848));
            string s3p = ""; string s2p = "";
            try
            {
                // Each import row queues five statements of the first kind: four from
                // BuildPipeRecordSqlWithTable with different table names and one from
                // BuildPipeRecordSql with one field fewer. They run first in the transaction and
                // are reported only if they fail. Column 16580 is read here before the rewrite
                // below changes it.
                foreach (DataRow dr5 in dsB.Tables[StringTable.cau(16537)].Rows)
                {
                    s1 = dr5[StringTable.cau(16580)].ToString() + StringTable.cau(12935) + dr5[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) +
                        dr5[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5911)].ToString().Trim();
                    s2p = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18106));
                    DataRow dr = dtg.Rows.Add();

                    dr[StringTable.cau(4411)] = StringTable.cau(18087);
                    dr[StringTable.cau(17848)] = s2p;

                    s1 = dr5[StringTable.cau(16580)].ToString() + StringTable.cau(12935) + dr5[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) +
                        dr5[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5911)].ToString().Trim();
                    s2p = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18051));
                    dr = dtg.Rows.Add();
                    dr[StringTable.cau(4411)] = StringTable.cau(18087);
                    dr[StringTable.cau(17848)] = s2p;

                    s1 = dr5[StringTable.cau(16580)].ToString() + StringTable.cau(12935) + dr5[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) +
                        dr5[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5911)].ToString().Trim();
                    s2p = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18060));
                    dr = dtg.Rows.Add();
                    dr[StringTable.cau(4411)] = StringTable.cau(18087);
                    dr[StringTable.cau(17848)] = s2p;

                    s1 = dr5[StringTable.cau(16580)].ToString() + StringTable.cau(12935) + dr5[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) +
                        dr5[StringTable.cau(5264)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5911)].ToString().Trim();
                    s2p = this.BuildPipeRecordSqlWithTable(s1, StringTable.cau(18054));
                    dr = dtg.Rows.Add();
                    dr[StringTable.cau(4411)] = StringTable.cau(18087);
                    dr[StringTable.cau(17848)] = s2p;

                    s2p = this.BuildPipeRecordSql(dr5[StringTable.cau(16580)].ToString() + StringTable.cau(12935) + dr5[StringTable.cau(5226)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5337)].ToString().Trim() + StringTable.cau(12935) +
                        dr5[StringTable.cau(5264)].ToString().Trim());
                    dr = dtg.Rows.Add();
                    dr[StringTable.cau(4411)] = StringTable.cau(18087);
                    dr[StringTable.cau(17848)] = s2p;
                }
                string s4p = "";
                // Walking from the last index down, each row's six-field key is compared with the
                // key of the row just above it in index order. A row with an identical key is
                // deleted, so only adjacent duplicates collapse. The kept row's 16580 column is
                // overwritten with the key, which later links dsB rows to dts rows. Working
                // downwards means a row removed by Delete cannot shift the rows still to be
                // visited.
                for (int p1 = dsB.Tables[StringTable.cau(16537)].Rows.Count - 1; p1 > -1; p1--)
                {
                    DataRow dr5 = dsB.Tables[StringTable.cau(16537)].Rows[p1];

                    s1 = dr5[StringTable.cau(6968)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(6945)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5202)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(5524)].ToString().Trim() + StringTable.cau(12935) +
                        dr5[StringTable.cau(7126)].ToString().Trim() + StringTable.cau(12935) + dr5[StringTable.cau(865)].ToString().Trim();
                    if (s1 == s4p)
                    {
                        dr5.Delete();
                    }
                    else
                    {
                        s4p = s1;
                        dr5[StringTable.cau(16580)] = s4p;
                    }
                }

                // dv7 reads the untouched dts table and dv8 the rewritten dsB table, both sorted
                // on 16580. CurrentRows keeps the rows deleted above out of dv8.
                DataView dv7 = new DataView(dts.Tables[StringTable.cau(16537)], "", StringTable.cau(16580), DataViewRowState.CurrentRows);
                DataView dv8 = new DataView(dsB.Tables[StringTable.cau(16537)], "", StringTable.cau(16580), DataViewRowState.CurrentRows);
                string s8p = "";
                // These child views are searched with nine- and eight-value arrays, so their sort
                // keys must list matching columns in the same order as tr3p and tr2p.
                DataView dvg7 = new DataView(dts.Tables[StringTable.cau(9171)], "", StringTable.cau(18082), DataViewRowState.CurrentRows);
                DataView dvg8 = new DataView(dts.Tables[StringTable.cau(5141)], "", StringTable.cau(18082), DataViewRowState.CurrentRows);
                DataView dvg9 = new DataView(dts.Tables[StringTable.cau(17871)], "", StringTable.cau(18082), DataViewRowState.CurrentRows);
                DataView dvg10 = new DataView();
                // dvg10 is built only when its optional table exists. Otherwise it stays an empty
                // view whose Count of zero skips that step below.
                if (dts.Tables[StringTable.cau(18799)] != null)
                    dvg10 = new DataView(dts.Tables[StringTable.cau(18799)], "", StringTable.cau(18709), DataViewRowState.CurrentRows);
                DataView dvg11 = new DataView(dts.Tables[StringTable.cau(16554)], "", StringTable.cau(9789), DataViewRowState.CurrentRows);

                // The progress bar restarts with a second caption for the statement-building pass.
                recP = 0; this.progressBar.Value = recP;
                PositionProgressPanel(0, dsB.Tables[0].Rows.Count);
                a5 = StringTable.cau(18727);
                this.progressBar.CenterText =a5;
                
                this.progressGroup.Visible = true;
                this.progressGroup.BringToFront();

                foreach (DataRowView dvb in dv8)
                {
                    this.progressBar.Value = recP; this.progressBar.Refresh(); recP++;

                    int i1 = dv7.Find(dvb[StringTable.cau(16580)].ToString());
                    // s3p holds the previous key. A repeat of the same key in the sorted view gets
                    // i1 set to -2, so each key is processed only once and the not-found branch
                    // also ignores it.
                    if (s3p != dvb[StringTable.cau(16580)].ToString())
                    {
                        s3p = dvb[StringTable.cau(16580)].ToString();
                    }
                    else
                    {
                        i1 = -2;
                    }
                    if (i1 > -1)
                    {
                        foreach (DataRowView dv9 in dv7.FindRows(dvb[StringTable.cau(16580)].ToString()))
                        {
                            if (dv9[StringTable.cau(11623)].ToString() != StringTable.cau(18313))
                            {
                                // Each matching dts row not excluded by the 11623 filter queues
                                // its full record statement. The label joins a StringTable prefix,
                                // the key and positional column 16, and the note is positional
                                // column 29.
                                s2p = this.BuildFullRecordSql(dv9, dv9[StringTable.cau(6968)].ToString().Trim(), dv9[StringTable.cau(6945)].ToString().Trim());

                                DataRow drg = dtg.Rows.Add();

                                drg[StringTable.cau(4411)] = StringTable.cau(18900);
                                drg[StringTable.cau(17848)] = s2p;
                                drg[StringTable.cau(18101)] = StringTable.cau(18899) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dv9[16];
                                drg[StringTable.cau(18097)] = dv9[29].ToString().Trim();
                                
                                object[] tr3p = new object[9];
                                tr3p[0] = dv9[StringTable.cau(6968)].ToString().Trim();
                                tr3p[1] = dv9[StringTable.cau(6945)].ToString().Trim();
                                tr3p[2] = dv9[StringTable.cau(865)].ToString().Trim();
                                tr3p[3] = dv9[StringTable.cau(5202)].ToString().Trim(); 
                                tr3p[4] = dv9[StringTable.cau(5226)].ToString().Trim();
                                tr3p[5] = dv9[StringTable.cau(5337)].ToString().Trim();
                                tr3p[6] = dv9[StringTable.cau(7126)].ToString().Trim();
                                tr3p[7] = dv9[StringTable.cau(5264)].ToString().Trim();
                                tr3p[8] = dv9[StringTable.cau(5911)].ToString().Trim();
                                // The same nine-value key selects rows from three child tables,
                                // each queuing a statement with its own label prefix and note.
                                // Detail rows from dvg8 are numbered 1, 2, 3 in view order into
                                // column 5547 before their SQL is built. Rows from dvg9 honour the
                                // same 11623 filter as the parent rows.
                                foreach (DataRowView dv10 in dvg7.FindRows(tr3p))
                                {
                                    s2p = this.BuildBasicRecordSql(dv10);
                                    drg = dtg.Rows.Add();
                                    drg[StringTable.cau(4411)] = StringTable.cau(18900);
                                    drg[StringTable.cau(17848)] = s2p;
                                    drg[StringTable.cau(18101)] = StringTable.cau(18909) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dv9[16];
                                    drg[StringTable.cau(18097)] = StringTable.cau(18887);
                                }
                                int tv3p = 1;
                                foreach (DataRowView dv10 in dvg8.FindRows(tr3p))
                                {
                                    dv10[StringTable.cau(5547)] = tv3p.ToString(); tv3p++;
                                    s2p = this.BuildDetailSql(dv10);
                                    drg = dtg.Rows.Add();
                                    drg[StringTable.cau(4411)] = StringTable.cau(18900);
                                    drg[StringTable.cau(17848)] = s2p;
                                    drg[StringTable.cau(18101)] = StringTable.cau(18894) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dv9[16];
                                    drg[StringTable.cau(18097)] = StringTable.cau(18888);
                                }
                                
                                foreach (DataRowView dv10 in dvg9.FindRows(tr3p))
                                {
                                    if (dv10[StringTable.cau(11623)].ToString() != StringTable.cau(18313))
                                    {
                                        s2p = this.BuildShortDetailSql(dv10);
                                        drg = dtg.Rows.Add();
                                        drg[StringTable.cau(4411)] = StringTable.cau(18900);
                                        drg[StringTable.cau(17848)] = s2p;
                                        drg[StringTable.cau(18101)] = StringTable.cau(18942) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dv9[16];
                                        drg[StringTable.cau(18097)] = StringTable.cau(22542);
                                    }
                                }
                                
                                object[] tr2p = new object[8];
                                tr2p[0] = dv9[StringTable.cau(6968)].ToString().Trim();
                                tr2p[1] = dv9[StringTable.cau(6945)].ToString().Trim();
                                tr2p[2] = dv9[StringTable.cau(865)].ToString().Trim();
                                tr2p[3] = dv9[StringTable.cau(5202)].ToString().Trim(); 
                                tr2p[4] = dv9[StringTable.cau(5226)].ToString().Trim();
                                tr2p[5] = dv9[StringTable.cau(5337)].ToString().Trim();
                                tr2p[6] = dv9[StringTable.cau(7126)].ToString().Trim();
                                tr2p[7] = dv9[StringTable.cau(5264)].ToString().Trim();

                                // Rows matched by the eight-value key are deleted from dvg11 after
                                // their statement is queued. A later parent with the same eight
                                // values therefore finds none and cannot queue them twice.
                                int r1 = dvg11.Find(tr2p);
                                if (r1 > -1)
                                {
                                    foreach (DataRowView dv10 in dvg11.FindRows(tr2p))
                                    {
                                        s2p = this.BuildExtendedRecordSql(dv10);
                                        drg = dtg.Rows.Add();
                                        drg[StringTable.cau(4411)] = StringTable.cau(18900);
                                        drg[StringTable.cau(17848)] = s2p;
                                        drg[StringTable.cau(18101)] = StringTable.cau(18936) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dv9[16];
                                        drg[StringTable.cau(18097)] = StringTable.cau(18914);

                                        dv10.Delete();
                                    }
                                }
                            }
                            // List items are matched by tag fields 0, 1, 3, 13, 6 and 2 joined as
                            // a key. The first item equal to this dts row's key is kept and later
                            // equal items are removed.
                            int ia2p = 0;
                            for (int ib2p = 0; ib2p < this.itemList.Items.Count; ib2p++)
                            {
                                string s9p = this.itemList.Items[ib2p].Tag.ToString();
                                string[] a9p = s9p.Split('|');
                                string k9p = a9p[0] + StringTable.cau(12935) + a9p[1] + StringTable.cau(12935) + a9p[3] + StringTable.cau(12935) + a9p[13] + StringTable.cau(12935) +
                                    a9p[6] + StringTable.cau(12935) + a9p[2];
                                if (k9p == dv9[StringTable.cau(16580)].ToString())
                                {
                                    ia2p++;
                                    if (ia2p > 1)
                                    {
                                        this.itemList.Items[ib2p].Remove();
                                    }
                                }
                            }
                        }
                        // Rows of the optional table are matched by six values taken from the dsB
                        // row, not the dts row. Each match queues a statement from
                        // BuildSafeValuesSql.
                        if (dvg10.Count > 0)
                        {
                            object[] tr1p = new object[6];
                            tr1p[0] = dvb[StringTable.cau(6968)].ToString().Trim();
                            tr1p[1] = dvb[StringTable.cau(6945)].ToString().Trim();
                            tr1p[2] = dvb[StringTable.cau(5226)].ToString().Trim();
                            tr1p[3] = dvb[StringTable.cau(5337)].ToString().Trim();
                            tr1p[4] = dvb[StringTable.cau(7126)].ToString().Trim();
                            tr1p[5] = dvb[StringTable.cau(5264)].ToString().Trim();
                            foreach (DataRowView dv11 in dvg10.FindRows(tr1p))
                            {
                                s2p = this.BuildSafeValuesSql(dv11);
                                DataRow dr = dtg.Rows.Add();
                                dr[StringTable.cau(4411)] = StringTable.cau(18900);
                                dr[StringTable.cau(17848)] = s2p;
                                dr[StringTable.cau(18101)] = StringTable.cau(18839) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dv11[16];
                                dr[StringTable.cau(18097)] = StringTable.cau(18833);
                            }
                        }
                    }
                    else
                        if (s8p != dvb[StringTable.cau(16580)].ToString() && i1 != -2)
                    {
                        s8p = dvb[StringTable.cau(16580)].ToString();
                        dvb[StringTable.cau(5289)] = "";
                        dvb[StringTable.cau(5911)] = "";
                        dvb[StringTable.cau(6101)] = DBNull.Value;
                        dvb[StringTable.cau(6122)] = DBNull.Value;
                        dvb[StringTable.cau(6051)] = DBNull.Value;
                        dvb[StringTable.cau(5752)] = DBNull.Value;

                        dvb[StringTable.cau(5911)] = StringTable.cau(18823);
                        s2p = this.BuildFullRecordSql(dvb, dvb[StringTable.cau(6968)].ToString().Trim(), dvb[StringTable.cau(6945)].ToString().Trim());
                        DataRow drg = dtg.Rows.Add();
                        drg[StringTable.cau(4411)] = StringTable.cau(18900);
                        drg[StringTable.cau(17848)] = s2p;
                        drg[StringTable.cau(18101)] = StringTable.cau(18899) + dvb[StringTable.cau(16580)] + StringTable.cau(12935) + dvb[16];
                        drg[StringTable.cau(18097)] = StringTable.cau(18819);
                    }
                }
                // Only the queued statements run inside this transaction. The earlier insert and
                // the ExecuteSql calls are already done.
                OdbcTransaction tr = cmd.BeginTransaction();
                cm1.Transaction = tr;
                DataTable dtch = new DataTable(StringTable.cau(18871));
                dtch.Columns.Add(StringTable.cau(4411)); dtch.Columns.Add(StringTable.cau(18101));
                dtch.Columns.Add(StringTable.cau(18097)); dtch.Columns.Add(StringTable.cau(17848));
                bool wltr = false;
                // Each statement has its own catch, so one failure does not stop the rest. A
                // failure records the exception message with a failure kind and sets wltr.
                // Successes are reported only for statements not of the first kind.
                foreach (DataRow drch in dtg.Rows)
                {
                    cm1.CommandText = drch[StringTable.cau(17848)].ToString();

                    try
                    {
                        cm1.ExecuteNonQuery();
                        if (drch[StringTable.cau(4411)].ToString() != StringTable.cau(18087))
                        {
                            DataRow dreh = dtch.Rows.Add();
                            dreh[StringTable.cau(4411)] = StringTable.cau(24374);
                            dreh[StringTable.cau(18101)] = drch[StringTable.cau(18101)];
                            dreh[StringTable.cau(18097)] = drch[StringTable.cau(18097)];
                            dreh[StringTable.cau(17848)] = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        DataRow dreg = dtch.Rows.Add();
                        dreg[StringTable.cau(4411)] = StringTable.cau(1230);
                        dreg[StringTable.cau(18101)] = drch[StringTable.cau(18101)];
                        dreg[StringTable.cau(18097)] = drch[StringTable.cau(18097)];
                        dreg[StringTable.cau(17848)] = ex.Message;
                        wltr = true;
                    }
                }
                // The report dataset holds one header row, taken from the first two columns of the
                // file's header table, plus the result table sorted by kind.
                DataSet dsh = new DataSet();
                dsh.Tables.Add(StringTable.cau(18879));
                dsh.Tables[StringTable.cau(18879)].Columns.Add(StringTable.cau(4874));
                dsh.Tables[StringTable.cau(18879)].Columns.Add(StringTable.cau(18101));
                DataRow dri = dsh.Tables[0].Rows.Add();
                dri[StringTable.cau(4874)] = dts.Tables[StringTable.cau(4292)].Rows[0][0].ToString().Trim();
                dri[StringTable.cau(18101)] = dts.Tables[StringTable.cau(4292)].Rows[0][1].ToString().Trim();
                DataView dvi = new DataView(dtch, "", StringTable.cau(4411), DataViewRowState.CurrentRows);
                dsh.Tables.Add(dvi.ToTable());
                // After any failed statement, the report is shown from a temporary XML file and
                // the user answers Yes, No or Cancel. Yes falls through to the commit and keeps
                // the statements that succeeded. No rolls everything back and returns false.
                if (wltr)
                {
                    string tmpFl = System.IO.Path.GetTempFileName();
                    dsh.WriteXml(tmpFl); dsh.Dispose();
                    string rf3 = a2 + StringTable.cau(18875);
                    reporting r5 = new reporting();
                    r5.sTempFileName = tmpFl; r5.sReportName = rf3; r5.ShowDialog(); r5.Dispose();
                    DialogResult resv = MessageBox.Show(StringTable.cau(18522), StringTable.cau(13820), MessageBoxButtons.YesNoCancel);
                    if (resv == DialogResult.No)
                    {
                        tr.Rollback(); cmd.Close();
                        dvg7.Dispose(); dvg8.Dispose(); dv7.Dispose();
                        dvg9.Dispose(); dvg10.Dispose(); dvg8.Dispose();
                        dtg.Dispose(); dtch.Dispose();
                        this.progressBar.Value = 0; this.progressBar.CenterText = "";
                        this.progressGroup.Visible = false; this.progressGroup.SendToBack();
                        this.itemList.EndUpdate();
                        return false;
                    }
                    else if (resv == DialogResult.Cancel)
                    {
                        // Cancel rolls back and opens the edit dialog on the same file. When the
                        // dialog reports bOk, the import reruns with checkHeader false, so the
                        // header values come from the first import row. This call returns false
                        // whatever the rerun returns.
                        tr.Rollback(); cmd.Close();
                        dvg7.Dispose(); dvg8.Dispose(); dv7.Dispose();
                        dvg9.Dispose(); dvg10.Dispose(); dvg8.Dispose();
                        dtg.Dispose(); dtch.Dispose();
                        this.progressBar.Value = 0; this.progressBar.CenterText = "";
                        this.progressGroup.Visible = false; this.progressGroup.SendToBack();
                        tablet_conditie.gebreken_wyzig_b mjpm = new tablet_conditie.gebreken_wyzig_b();
                        mjpm.sFileName = fileName;
                        mjpm.sBouwdelenBestand = a2 + StringTable.cau(4006) + this.clientName + StringTable.cau(16631);
                        mjpm.sKlant = clientName;
                        mjpm.bNen = IsSigned;
                        mjpm.sFotoDir = this.Project.sMapFoto;
                        mjpm.sDefGebrek = this.DefaultDefect;
                        mjpm.bDirectIBV = true;
                        mjpm.sConnection = connectionString;
                        mjpm.ShowDialog();
                        if (mjpm.bOk)
                        {
                            ImportConditionFile(fileName, false);
                        }
                        if (!mjpm.bOk)
                        {
                            this.progressBar.Value = 0; this.progressBar.CenterText = "";
                            this.progressGroup.Visible = false; this.progressGroup.SendToBack();
                        }
                        this.itemList.EndUpdate();
                        mjpm.Dispose();
                        return false;
                    }
                }
                // The commit keeps wl true. Only the outer catch below sets it false.
                tr.Commit(); wl = true;
                dvg7.Dispose(); dvg8.Dispose(); dv7.Dispose();
                dvg9.Dispose(); dvg10.Dispose(); dvg8.Dispose();
                dtg.Dispose(); dtch.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception outside the per-statement handling, including during statement
                // building, lands here. The connection is closed, the last built SQL text is
                // logged, and the error is shown with the last key as caption.
                cmd.Close();
                Console.WriteLine(StringTable.cau(18534) + s2p);
                MessageBox.Show(ex.Message,s3p);
                wl = false;
            }

            // These three calls run after both a commit and an outer failure, and each is passed
            // the same connection object.
            RefreshDefectCounts(cmd);
            ConnectionPlaceholder(cmd);
            LoadItemDetails(cmd);
            dvP.Dispose();

            this.itemList.EndUpdate(); this.itemList.ListViewItemSorter = this.columnSorter;

            dsB.Dispose();
            this.progressBar.Value = 0; this.progressBar.CenterText = "";
            this.progressGroup.Visible = false; this.progressGroup.SendToBack();

            // When a new number was inserted earlier, an item is added to DetailListView with the
            // number and the place and name. Its tag reads the date and name columns of
            // objectList's focused item, so an item must have focus.
            if (weghal)
            {
                ListViewItem lvim = new ListViewItem(d3);
                lvim.SubItems.Add(d1 + StringTable.cau(12935) + d2); lvim.SubItems.Add("");
                lvim.Tag = StringTable.cau(18455);
                lvim.Tag = lvim.Tag + StringTable.cau(18446) + this.objectList.FocusedItem.SubItems[this.HeaderDatum.Index].Text + StringTable.cau(12935) + this.objectList.FocusedItem.SubItems[this.HeaderNaam.Index].Text;
                this.DetailListView.Items.Add(lvim);
            }
            // The success notice appears only when the commit was reached.
            if (wl)
            {
                to_messagebox tmClm = new to_messagebox(StringTable.cau(13820), StringTable.cau(18442), 2000, this.StatusLabel2); 
                tmClm.ShowDialog(); tmClm.Dispose();
            }
            dsB.Dispose();
            dts.Dispose(); dvA.Dispose(); dvB.Dispose(); dvC.Dispose(); dvD.Dispose(); dvE.Dispose();
            
            if (wl) { return true; }
            return false;
        }
    }
}
