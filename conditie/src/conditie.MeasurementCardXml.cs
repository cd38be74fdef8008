/*
 * Builds one DataSet of measurement-card data for the focused entry in itemList, then, depending
 * on sSend, saves it as XML with its side files, uploads it, or opens an inspection dialog and
 * imports the edited result. RunAction reads the send-structure XML next to the executable, opens
 * an ODBC connection, and runs several queries for every entry in itemList, appending the results
 * into seven DataSets. It then annotates and renames their tables and copies them into rl_dsM,
 * which BuildConditionTable replaces and a one-row Grid table completes. SqlValue escapes each
 * value spliced into the query text, and AddWithDefaultRow copies a secondary table into rl_dsM
 * with a placeholder row when it is empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.IO;

namespace conditie
{
    public partial class conditie : Form
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside the single-quoted literals of the
        /// concatenated queries, and turns null into an empty string; for example O'Brien becomes
        /// O''Brien.
        /// </summary>
        private static string SqlValue(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Adds a copy of dtSource, so dsTarget owns its own table and the source DataSet can be
        /// disposed afterwards; Tables.Add throws if dsTarget already holds a table with the same
        /// name.
        /// </summary>
        private static void AddWithDefaultRow(DataSet dsTarget, DataTable dtSource, bool bMinus)
        {
            DataTable dt = dtSource.Copy();
            dsTarget.Tables.Add(dt);
            // When the source is empty, one placeholder row is added: each column whose type name
            // starts with S gets an empty string, and every other column gets 1.
            if (dt.Rows.Count == 0)
            {
                DataRow r = dt.Rows.Add(new object[] { });
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].DataType.Name.Substring(0, 1) == "S") { r[i] = ""; }
                    else { r[i] = 1; }
                }
                // With bMinus true the table must already have a pmind column; RunAction adds it
                // to the B, C, E and G tables before passing true, and passes false for the A
                // table, which has none.
                if (bMinus) { r["pmind"] = "minus"; }
            }
        }

        /// <summary>
        /// sSend selects the final step: save dialog, "Upload", or one of two inspection dialogs;
        /// any other value only builds the data and deletes the temp file.
        /// </summary>
        private void RunAction(bool Save_idb, string sSend)
        {
            //In Xml, schrijven
            string sTempFile = Path.GetTempFileName();

            DataSet ds = new DataSet();
            string sMapA = Path.GetDirectoryName(Application.ExecutablePath);
            // ReadXml needs the structure file, so ExportConditions generates it first when it is
            // missing.
            if (System.IO.File.Exists(sMapA + @"/" + clientName + "_SendStructure.xml") == false) { ExportConditions(); }
            ds.ReadXml(sMapA + @"/" + clientName + "_SendStructure.xml");

            // maak database connect aan
            OdbcConnection dConn = new OdbcConnection();
            dConn.ConnectionString = connectionString;
            // If the connection cannot be opened, the error is shown and nothing else runs.
            try
            {
                dConn.Open();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return;
            }
            // Both checks return without a message when itemList has no usable focused entry.
            if (itemList.FocusedItem == null) { return; }
            if (itemList.FocusedItem.Index == -1) { return; }

            Cursor.Current = Cursors.WaitCursor;
            // Verzamel data 
            string rl_s = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text.Trim();
            // The header values come from the focused rows of objectList and itemList and are used
            // again in the Grid row and the export file names.
            string rl_n = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text.Trim();
            string usr = itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text.Trim();
            string yid_lfc = itemList.FocusedItem.SubItems[TypeColumn.Index].Text.Trim();
            string Record = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text;
            // Len0 is the item code before its first dash, for example "A12-3" gives "A12"; a code
            // without a dash is kept whole.
            string[] Len = Record.Split('-');
            string Len0 = Len[0].ToString().Trim();

            DataSet rl_dsM = new DataSet();
            DataSet rl_dsB = new DataSet();
            DataSet rl_dsC = new DataSet();
            DataSet rl_dsG = new DataSet();
            DataSet rl_dsE = new DataSet();
            DataSet rl_dsA = new DataSet();
            DataSet rl_dsO = new DataSet();
            // sMemA and sMemB hold fields 0 and 1 of the last entry for which the A and O queries
            // ran.
            string sMemA = "";
            string sMemB = "";

            Console.WriteLine("Start Meetkaart : " + System.DateTime.Now);
            // Loops over every entry in itemList, not only the focused one. Each Tag is a
            // '|'-separated record that must have at least 14 fields: fields 0, 1, 2, 3 and 6 go
            // into sWhere, 4, 5 and 7 into sMab, and field 13 is an optional file id.
            for (int pix = 0; pix < itemList.Items.Count; pix++)
            {
                string Record1 = itemList.Items[pix].Tag.ToString();
                string[] Len1 = Record1.Split('|');

                // sWhere ends inside an open literal (cob='...), so whatever is appended must
                // start with a closing quote, as sMab and the file_id clause both do.
                string sWhere = StringTable.Get(1863) + SqlValue(Len1[0].ToString()) + "' AND rl_n='" + SqlValue(Len1[1].ToString()) + "' AND rl_l='" + SqlValue(Len1[2].ToString()) + "' AND rl_nv='" + SqlValue(Len1[3].ToString()) + "' AND cob='" + SqlValue(Len1[6].ToString());
                string sMab = "' AND m='" + SqlValue(Len1[4].ToString()) + "' AND a='" + SqlValue(Len1[5].ToString()) + "' AND b='" + SqlValue(Len1[7].ToString()) + "'";

                string Query = "";
                // An empty field 13 filters on m, a and b; otherwise file_id replaces those three
                // conditions for this query only.
                if (Len1[13].ToString() == "")
                {
                    Query = StringTable.Get(102) + clientName + sWhere + sMab;
                }
                else
                    Query = StringTable.Get(102) + clientName + sWhere + "' AND file_id='" + SqlValue(Len1[13].ToString()) + "'";

                OdbcDataAdapter dMd = CreateAdapter(Query, dConn);
                // fstRow is the row count before this Fill, so the loop below touches only rows
                // added for this entry; before the first Fill the DataSet has no table, Tables[0]
                // throws and fstRow stays 0.
                int fstRow = 0;
                try { fstRow = rl_dsM.Tables[0].Rows.Count; }
                catch { }

                // Fill appends to the same table on each pass, so rl_dsM ends up with the rows of
                // all entries in itemList order.
                dMd.Fill(rl_dsM);
                if (Len1[13].ToString() == "")
                {
                    // Stamps the new rows with fields 4, 5 and 7 joined, for example m "1", a
                    // "02", b "3" gives "1023"; the column named by StringTable.Get(5524) must be
                    // in the query result or the assignment throws.
                    for (int ix = fstRow; ix < rl_dsM.Tables[0].Rows.Count; ix++)
                    {
                        DataRow r = rl_dsM.Tables[0].Rows[ix];
                        r[StringTable.Get(5524)] = Len1[4].ToString() + Len1[5].ToString() + Len1[7].ToString();
                    }
                }
                dMd.Dispose();

                // The B, C, G and E queries always use the m, a, b filter, even when field 13
                // holds a file id.
                Query = StringTable.Get(17188) + clientName + sWhere + sMab;
                dMd = CreateAdapter(Query, dConn);
                dMd.Fill(rl_dsB);
                dMd.Dispose();

                Query = StringTable.Get(17358) + clientName + sWhere + sMab;
                dMd = CreateAdapter(Query, dConn);
                dMd.Fill(rl_dsC);
                dMd.Dispose();

                Query = StringTable.Get(22924) + clientName + sWhere + sMab;
                dMd = CreateAdapter(Query, dConn);
                dMd.Fill(rl_dsG);
                dMd.Dispose();

                Query = StringTable.Get(17384) + clientName + sWhere + sMab;
                dMd = CreateAdapter(Query, dConn);
                dMd.Fill(rl_dsE);
                dMd.Dispose();

                // alleen opnieuw ophalen bij een ander object of andere meting
                if (Len1[0].ToString().Trim() != sMemA || Len1[1].ToString().Trim() != sMemB)
                {
                    // A and O are queried only when fields 0 or 1 differ from the previous entry;
                    // adjacent entries that share them are fetched once, while a repeat after
                    // another value is fetched and appended again.
                    Query = StringTable.Get(17330) + clientName + StringTable.Get(1863) + SqlValue(Len1[0].ToString()) + "' AND rl_n='" + SqlValue(Len1[1].ToString()) + "'";
                    dMd = CreateAdapter(Query, dConn);
                    dMd.Fill(rl_dsA);
                    dMd.Dispose();

                    // The O query uses the prefix from StringTable.Get(3608) instead of the one
                    // from StringTable.Get(1863) used elsewhere.
                    Query = StringTable.Get(16988) + clientName + StringTable.Get(3608) + SqlValue(Len1[0].ToString()) + "' AND rl_n='" + SqlValue(Len1[1].ToString()) + "'";
                    dMd = CreateAdapter(Query, dConn);
                    dMd.Fill(rl_dsO);
                    dMd.Dispose();
                    sMemA = Len1[0].ToString().Trim();
                    sMemB = Len1[1].ToString().Trim();
                }
            }
            Console.WriteLine("Einde Meetkaart : " + System.DateTime.Now);
            // lfc numbers the groups of rl_dsM rows that share the same six-field key; sMem holds
            // the previous row's key.
            int lfc = 0;
            string sMem = "";
            // Relatie sectie aanmaken
            rl_dsM.Tables[0].Columns.Add("pmind");
            // These columns are added after all Fills; Tables[0] exists here only because the loop
            // ran at least one Fill.
            rl_dsM.Tables[0].Columns.Add("lfc");
            rl_dsM.Tables[0].Columns.Add("yid_lfd");
            rl_dsM.Tables[0].Columns.Add(StringTable.Get(16934));
            rl_dsM.Tables[0].Columns.Add("oks");
            // Relatie sectie aanmaken
            rl_dsG.Tables[0].Columns.Add("ind");

            // Without a Meetkaart table in the structure XML, the user may have a default
            // structure created (SQL run, then ExportConditions); both answers dispose the data,
            // close the connection and return without exporting.
            if (ds.Tables["Meetkaart"] == null)
            {
                if (MessageBox.Show("Invoer Structuur niet gevonden.\n\rWilt U de default structuur aanmaken.", "Conditiemeting", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    rl_dsM.Dispose();
                    rl_dsB.Dispose();
                    rl_dsC.Dispose();
                    rl_dsG.Dispose();
                    rl_dsE.Dispose();
                    rl_dsA.Dispose();
                    rl_dsO.Dispose();
                    Cursor.Current = Cursors.WaitCursor;
                    string sSql = StringTable.Get(17044) + clientName + StringTable.Get(17689);
                    Cursor.Current = Cursors.WaitCursor;
                    ExecuteSql(sSql);
                    ExportConditions();
                    Cursor.Current = Cursors.Default;
                    string sSD = "Standaard invoer Structuur is aangemaakt.";
                    MessageBox.Show(sSD, "Conditiemeting");
                    dConn.Close(); return;
                }
                else
                {
                    rl_dsM.Dispose();
                    rl_dsB.Dispose();
                    rl_dsC.Dispose();
                    rl_dsG.Dispose();
                    rl_dsE.Dispose();
                    rl_dsA.Dispose();
                    rl_dsO.Dispose();
                    dConn.Close(); return;
                }
            }

            // The view is sorted on seq, so Find below searches the seq column.
            DataView dsC = new DataView(ds.Tables["Meetkaart"], "", "seq", DataViewRowState.CurrentRows);
            string last;
            foreach (DataRow rx in rl_dsM.Tables[0].Rows)
            {
                // The key joins rl_s, rl_n, rl_l, the stamped value, m and b with the
                // StringTable.Get(12935) separator and is also stored in yid_lfd.
                last = rx["rl_s"].ToString().Trim() + StringTable.Get(12935) + rx["rl_n"].ToString().Trim() + StringTable.Get(12935) + rx["rl_l"].ToString().Trim() + StringTable.Get(12935) + rx[StringTable.Get(5524)].ToString().Trim() + StringTable.Get(12935) + rx["m"].ToString().Trim() + StringTable.Get(12935) + rx["b"].ToString().Trim();
                // lfc rises each time the key differs from the previous row, so runs in fill order
                // are counted: keys X, X, Y, X give 1, 1, 2, 3.
                if (sMem != last)
                {
                    sMem = last;
                    lfc = lfc + 1;
                }
                rx["lfc"] = lfc.ToString();
                rx["pmind"] = "minus";
                rx["yid_lfd"] = last;
                // Every row gets the same fixed value from StringTable.Get(17704) in the column
                // named by StringTable.Get(16934).
                rx[StringTable.Get(16934)] = StringTable.Get(17704);
                string last1 = "";

                // The stamped value is looked up in seq; a hit gives that row's vocab, and if its
                // cob_id also matches a seq, the parent's vocab is put in front, as "Parent >>
                // Child". Only two levels are followed, and no hit leaves oks empty.
                int rowx = dsC.Find(rx[StringTable.Get(5524)].ToString().Trim());
                if (rowx > -1)
                {
                    last1 = dsC[rowx]["vocab"].ToString().Trim();
                    rowx = dsC.Find(dsC[rowx]["cob_id"].ToString().Trim());
                    if (rowx > -1)
                    {
                        last1 = dsC[rowx]["vocab"].ToString().Trim() + " >> " + last1;
                    }
                }
                rx["oks"] = last1;
            }
            // The structure DataSet is used only for the lookups above and is released here.
            dsC.Dispose();
            ds.Dispose();

            // Every row of the B, C, E and G tables is marked minus, the same value their
            // placeholder rows get.
            rl_dsB.Tables[0].Columns.Add("pmind");
            foreach (DataRow rx in rl_dsB.Tables[0].Rows)
            {
                rx["pmind"] = "minus";
            }
            rl_dsC.Tables[0].Columns.Add("pmind");
            foreach (DataRow rx in rl_dsC.Tables[0].Rows)
            {
                rx["pmind"] = "minus";
            }
            rl_dsE.Tables[0].Columns.Add("pmind");
            foreach (DataRow rx in rl_dsE.Tables[0].Rows)
            {
                rx["pmind"] = "minus";
            }
            rl_dsG.Tables[0].Columns.Add("pmind");
            foreach (DataRow rx in rl_dsG.Tables[0].Rows)
            {
                rx["pmind"] = "minus";
            }

            Console.WriteLine("Start Rapport : " + System.DateTime.Now);
            // The table names become the XML element names and must differ from one another,
            // because all these tables end up in rl_dsM.
            rl_dsM.Tables[0].TableName = "MjpMeetkaart";
            rl_dsB.Tables[0].TableName = StringTable.Get(9171);
            rl_dsC.Tables[0].TableName = "vocab";
            rl_dsE.Tables[0].TableName = StringTable.Get(16554);
            rl_dsG.Tables[0].TableName = "FraMeetkaart";      // Frame
            rl_dsA.Tables[0].TableName = StringTable.Get(9666);
            rl_dsO.Tables[0].TableName = "Object";

            // The tables are renamed before they are copied, so the copies in rl_dsM carry the new
            // names. The photo loop below edits the copied FraMeetkaart table in rl_dsM, not the
            // one in rl_dsG.
            AddWithDefaultRow(rl_dsM, rl_dsB.Tables[0], true);
            AddWithDefaultRow(rl_dsM, rl_dsC.Tables[0], true);
            AddWithDefaultRow(rl_dsM, rl_dsE.Tables[0], true);
            AddWithDefaultRow(rl_dsM, rl_dsG.Tables[0], true);

            // foto per frame regel opzoeken
            foreach (DataRow rf in rl_dsM.Tables["FraMeetkaart"].Rows)
            {
                // Each frame row gets its own query; only the first result row is read.
                string sQuery = StringTable.Get(17864) + clientName + StringTable.Get(1863) + SqlValue(rf["rl_s"].ToString()) + "' AND rl_n='" + SqlValue(rf["rl_n"].ToString()) + StringTable.Get(3835) + SqlValue(rf[StringTable.Get(7123)].ToString()) + "'";
                OdbcDataAdapter dFd = CreateAdapter(sQuery, dConn);
                DataSet dsFoto = new DataSet();
                dFd.Fill(dsFoto);
                // When the query returns no row, Rows[0] throws, the catch swallows it and ind
                // stays empty.
                if (dsFoto.Tables[0] != null)
                {
                    try
                    {
                        string sFoto = dsFoto.Tables[0].Rows[0][StringTable.Get(11157)].ToString().Trim();
                        // Paths of two or more characters are stored in ind; when the second
                        // character is not StringTable.Get(4024), Project.sMapFoto is put in
                        // front.
                        if (sFoto.Length > 1)
                        {
                            if (sFoto.Substring(1, 1) != StringTable.Get(4024))
                            {
                                sFoto = Project.sMapFoto + sFoto;
                            }
                            rf["ind"] = sFoto;
                        }
                    }
                    catch { }
                }
            }

            // The A table gets a placeholder row without pmind. The Object table is copied with no
            // placeholder, so it can be empty.
            AddWithDefaultRow(rl_dsM, rl_dsA.Tables[0], false);
            rl_dsM.Tables.Add(rl_dsO.Tables["Object"].Copy());

            // BuildConditionTable returns the DataSet used from here on.
            rl_dsM = BuildConditionTable(rl_dsM);

            // The source DataSets can be disposed because rl_dsM holds copies of their tables.
            rl_dsB.Dispose(); rl_dsC.Dispose(); rl_dsE.Dispose();
            rl_dsG.Dispose(); rl_dsA.Dispose(); rl_dsO.Dispose();

            // With bStdRegels set, the table from DataBuilder.BuildRuleTable is copied into rl_dsM
            // as well.
            if (bStdRegels)
            {
                Console.WriteLine("Start regel_ijk : " + DateTime.Now.ToString("HH:mm:ss"));
                DataBuilder lsql = new DataBuilder();
                lsql.ConnectionString = connectionString; lsql.ClientName = clientName;
                DataTable dL = lsql.BuildRuleTable();
                rl_dsM.Tables.Add(dL.Copy()); dL.Dispose();
                Console.WriteLine("Einde   regel_ijk : " + DateTime.Now.ToString("HH:mm:ss"));
            }

            Console.WriteLine("Einde Rapport : " + DateTime.Now.ToString("HH:mm:ss"));
            // The connection is closed before the file and dialog steps, which use no queries of
            // their own.
            dConn.Close();

            // lees of send bestand bestaat
            if (System.IO.File.Exists(sMapA + @"/" + clientName + "_SendStructure.xml") == false) { ExportConditions(); }
            // The save branch copies both side files from the executable folder, so they are
            // created here when missing.
            if (System.IO.File.Exists(sMapA + @"/" + clientName + "_FotoLocations.xml") == false) { LoadSettingsFile(); }
            // Maak tabel voor grid kop
            rl_dsM.Tables.Add("Grid");
            // Grid holds one header row describing the export as a whole.
            rl_dsM.Tables["Grid"].Columns.Add("Dossier");
            rl_dsM.Tables["Grid"].Columns.Add(StringTable.Get(17795));
            rl_dsM.Tables["Grid"].Columns.Add("Object");
            rl_dsM.Tables["Grid"].Columns.Add("Nieuwe_meting");
            rl_dsM.Tables["Grid"].Columns.Add("Omschrijving");
            rl_dsM.Tables["Grid"].Columns.Add("Datum");
            rl_dsM.Tables["Grid"].Columns.Add("Opdrachtgever");
            rl_dsM.Tables["Grid"].Columns.Add("Type");
            rl_dsM.Tables["Grid"].Columns.Add("yid_lfd");
            rl_dsM.Tables["Grid"].Columns.Add("Map");
            rl_dsM.Tables["Grid"].Columns.Add("Date_for");
            rl_dsM.Tables["Grid"].Columns.Add("Internet");
            rl_dsM.Tables["Grid"].Columns.Add("VanBuiten");
            rl_dsM.Tables["Grid"].Columns.Add("Defaultgebrek");
            rl_dsM.Tables["Grid"].Columns.Add("Naamgebruik");

            // Adding an empty value array creates a row with all columns DBNull; the assignments
            // below fill them.
            DataRow row = rl_dsM.Tables["Grid"].Rows.Add(new object[] { });
            row["Dossier"] = clientName;
            row[StringTable.Get(17795)] = ContactName;
            row["Object"] = rl_s;
            row["Nieuwe_meting"] = rl_n;
            row["Omschrijving"] = DateTime.Now.ToShortDateString();
            row["Datum"] = itemList.FocusedItem.SubItems[ColumnMeeting.Index].Text;
            row["Opdrachtgever"] = "XSTART_CMPRJ";
            row["Type"] = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text;
            string[] Len2 = itemList.FocusedItem.Tag.ToString().Split('|');
            // yid_lfd joins rl_s, rl_n, field 3 of the focused Tag, Len0, yid_lfc and the object
            // reference with the same separator as the row keys.
            row["yid_lfd"] = rl_s + StringTable.Get(12935) + rl_n + StringTable.Get(12935) + Len2[3].ToString().Trim() + StringTable.Get(12935) + Len0 + StringTable.Get(12935) + yid_lfc + StringTable.Get(12935) + itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text;
            row["Internet"] = usr;
            row["Map"] = Project.sMapFoto;          // positie foto's
            row["Date_for"] = sDateFor;
            // IsSigned is written as lowercase "true" or "false".
            row["VanBuiten"] = IsSigned.ToString().ToLower();
            row["Defaultgebrek"] = DefaultDefect;
            if (bNormatief) { row["Naamgebruik"] = "Normatief"; } else { row["Naamgebruik"] = "Default"; }
            row.EndEdit();

            Console.WriteLine("Einde Close : " + System.DateTime.Now);
            Console.WriteLine(StringTable.Get(17525) + System.DateTime.Now);

            Cursor.Current = Cursors.Default;

            // Xml afronden en kopieren
            if (sSend == StringTable.Get(17164))
            {
                // The default file name is rl_s_rl_n_Export.Xml; cancelling returns before
                // anything is written.
                SaveDialog.Filter = "(*.Xml)|*.Xml";
                SaveDialog.Title = "Opslaan als...";
                SaveDialog.FileName = rl_s.Trim() + "_" + rl_n.Trim() + "_Export.Xml";
                if (SaveDialog.ShowDialog() != DialogResult.OK) { return; }
                rl_dsM.WriteXml(SaveDialog.FileName);
                string AppDir = Path.GetDirectoryName(SaveDialog.FileName);
                string check_file1 = AppDir + @"/" + clientName + "_SendStructure.xml";
                // Each side file is copied next to the export when it is missing there; an
                // existing copy is overwritten only when the local file is newer by at least one
                // whole day, because TimeSpan.Days truncates (23 hours newer gives 0).
                if (System.IO.File.Exists(check_file1) == false)
                {
                    System.IO.File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + clientName + "_SendStructure.xml", AppDir + @"/" + clientName + "_SendStructure.xml");
                }
                else
                {
                    System.DateTime Local_file = System.IO.File.GetLastWriteTime(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + clientName + "_SendStructure.xml");
                    System.DateTime Server_file = System.IO.File.GetLastWriteTime(AppDir + @"/" + clientName + "_SendStructure.xml");
                    System.TimeSpan Diff_time = Local_file - Server_file;
                    if (Diff_time.Days > 0) System.IO.File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + clientName + "_SendStructure.xml", AppDir + @"/" + clientName + "_SendStructure.xml", true);
                }
                check_file1 = AppDir + @"/" + clientName + "_FotoLocations.xml";
                if (System.IO.File.Exists(check_file1) == false)
                {
                    System.IO.File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + clientName + "_FotoLocations.xml", AppDir + @"/" + clientName + "_FotoLocations.xml");
                }
                else
                {
                    System.DateTime Local_file = System.IO.File.GetLastWriteTime(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + clientName + "_FotoLocations.xml");
                    System.DateTime Server_file = System.IO.File.GetLastWriteTime(AppDir + @"/" + clientName + "_FotoLocations.xml");
                    System.TimeSpan Diff_time = Local_file - Server_file;
                    if (Diff_time.Days > 0) System.IO.File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + clientName + "_FotoLocations.xml", AppDir + @"/" + clientName + "_FotoLocations.xml", true);
                }
                // US.lang follows the same copy rule as the two XML side files.
                check_file1 = AppDir + @"/" + "US.lang";
                if (System.IO.File.Exists(check_file1) == false)
                {
                    System.IO.File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + "US.lang", AppDir + @"/" + "US.lang");
                }
                else
                {
                    System.DateTime Local_file = System.IO.File.GetLastWriteTime(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + "US.lang");
                    System.DateTime Server_file = System.IO.File.GetLastWriteTime(AppDir + @"/" + "US.lang");
                    System.TimeSpan Diff_time = Local_file - Server_file;
                    if (Diff_time.Days > 0) System.IO.File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + @"/" + "US.lang", AppDir + @"/" + "US.lang", true);
                }
                // messagebox
                rl_dsM.Dispose();
                // A to_messagebox dialog with the text and 1500 is shown after the export is
                // written.
                to_messagebox fm = new to_messagebox("Conditiemeting", "Xml wegschrijven.", 1500, StatusLabel2);
                fm.ShowDialog();
                fm.Dispose();
            }
            else if (sSend == "Upload")
            {
                // The file name is relative, so the upload file is written to the current working
                // directory, with its schema included.
                string DefaultMap = rl_s.Trim() + "_" + rl_n.Trim() + "_Export.Xml";
                rl_dsM.WriteXml(DefaultMap, XmlWriteMode.WriteSchema);

                // verstuur 
                ftp_connect fFtp = new ftp_connect();
                // The first three entries of the array returned by _Decodeer("root") are passed
                // straight to _GetFiles.
                string[] fLog = fFtp._Decodeer("root");
                fFtp.sKlant = clientName; fFtp.sAppDir = sMapA;
                fFtp._GetFiles(fLog[0], fLog[1], fLog[2], "", DefaultMap, "root");
            }
            else if (sSend == StringTable.Get(17612))
            {
                // The inspection dialog gets rl_dsM with one extra MjpMeetkaart column and fields
                // 3, 2 and 13 of the focused Tag; when accepted, the edited data is written to the
                // temp file and re-imported with ImportConditionFile.
                string[] Len3 = itemList.FocusedItem.Tag.ToString().Split('|');
                rl_dsM.Tables["MjpMeetkaart"].Columns.Add(StringTable.Get(17648));
                inspectie fi = new inspectie();
                fi.dsMeetkaart = rl_dsM;
                fi.sRuimte = Len3[3].ToString().Trim();
                fi.sMeeting = Len3[2].ToString().Trim();
                fi.sSendCode = Len3[13].ToString().Trim();
                fi.sDefGebrek = DefaultDefect;
                fi.ShowDialog();
                if (!fi.bOk) { rl_dsM.Dispose(); return; }
                if (fi.bOk)
                {
                    rl_dsM.WriteXml(sTempFile);
                    ImportConditionFile(sTempFile, false);
                }
                rl_dsM.Dispose();
                fi.Dispose();
            }
            else if (sSend == StringTable.Get(17659))
            {
                string[] Len3 = itemList.FocusedItem.Tag.ToString().Split('|');
                rl_dsM.Tables["MjpMeetkaart"].Columns.Add(StringTable.Get(17648));
                // This dialog also gets the client name and connection string, and its acceptance
                // is read from DialogAccepted.
                inspectie_b fb = new inspectie_b();
                fb.dsMeetkaart = rl_dsM;
                fb.sRuimte = Len3[3].ToString().Trim();
                fb.sMeeting = Len3[2].ToString().Trim();
                fb.sSendCode = Len3[13].ToString().Trim();
                fb.sKlant = clientName;
                fb.sConnection = connectionString;
                fb.ShowDialog();
                if (!fb.DialogAccepted) { rl_dsM.Dispose(); return; }
                if (fb.DialogAccepted)
                {
                    rl_dsM.WriteXml(sTempFile);
                    ImportConditionFile(sTempFile, false);
                }
                rl_dsM.Dispose();
                fb.Dispose();
            }

            // Path.GetTempFileName created this file at the start of the method; it is removed
            // here.
            System.IO.File.Delete(sTempFile);
        }
    }
}
