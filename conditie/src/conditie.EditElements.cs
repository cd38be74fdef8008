

/*
 * Lets the user edit condition lines shown in a list view and writes the edits to an ODBC
 * database. The handler copies list lines into a DataTable, loads the related customer and lookup
 * tables, and passes both to a modal inspectie_wijzig dialog. After a save, rows marked "Ja" in
 * Verplicht are updated one by one, each in its own transaction. Rows marked "Nee" are inserted
 * together in a single transaction. At the end the updated rows are written back into the list
 * items and their pipe-separated tags, and the sort column and order are set again from
 * sortDescription.
 */
namespace conditie
{
    public partial class conditie
    {
        /// <summary>
        /// Replaces any earlier parameters on the command with one unnamed parameter per value, in
        /// the order given. ODBC binds "?" markers by position, so the values must follow the
        /// markers in CommandText exactly. A null value is sent as DBNull. The Clear is what lets
        /// one command object be reused for the next statement.
        /// </summary>
        private static void VulParameters(System.Data.Odbc.OdbcCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value ?? System.DBNull.Value);
            }
        }

        /// <summary>
        /// Does nothing without a focused list item. If the connection cannot be opened, it shows
        /// the error and stops. If the dialog is not saved, it closes the connection and writes
        /// nothing.
        /// </summary>
        private void EditStructureElements(object sender, System.EventArgs e)
        {
            // Without a focused item there is no tag to pass to the dialog as sFocused.
            if(this.itemList.FocusedItem==null)
            {
                return;
            }

            System.Data.Odbc.OdbcConnection cnn = new System.Data.Odbc.OdbcConnection();
            cnn.ConnectionString = this.connectionString;
            try
            {
                // If Open fails, the driver's message is shown and the handler ends before any
                // table is built.
                cnn.Open();
            }
            catch(System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Melding");
                return;
            }

            // WHERE clause shared by every UPDATE below. Its nine markers are always fed with
            // clientName followed by the old tag parts 0 to 7, so each statement matches the
            // stored row as it was before the edit. The tag part order therefore is: 0 klantnr, 1
            // objnr, 2 regelnr, 3 datum, 4 klasse, 5 subklasse, 6 objvrijcode, 7 object_nu.
            string sWhere = " WHERE vrijcode=? AND klantnr=? AND objnr=? AND regelnr=? AND datum=? AND klasse=? AND subklasse=? AND objvrijcode=? AND object_nu=?";

            // Grid passed to the dialog. Columns 1 to 6 are filled by index below, so their order
            // here must match those assignments: index 1 is "Object" and index 6 is "CIC naam".
            System.Data.DataTable dtItems = new System.Data.DataTable("Items");
            dtItems.Columns.Add("tag");
            dtItems.Columns.Add("Object");
            dtItems.Columns.Add("Route");
            dtItems.Columns.Add("Klnr");
            dtItems.Columns.Add("Opm");
            dtItems.Columns.Add("CIC code");
            dtItems.Columns.Add("CIC naam");
            dtItems.Columns.Add("Leeg1");
            dtItems.Columns.Add("Leeg2");
            dtItems.Columns.Add("Leeg3");
            dtItems.Columns.Add("Nieuw objnr");
            dtItems.Columns.Add("Verplicht");
            dtItems.Columns.Add("Objvrijcode id");
            dtItems.Columns.Add("Datum object.obj_re_gpsdate");
            dtItems.Columns.Add("afdeling");
            dtItems.Columns.Add("Klant object.object_nu");
            dtItems.Columns.Add("Klant object.objvrijcode");
            dtItems.Columns.Add("Type meting");
            dtItems.Columns.Add("Objvrijcode nieuw");
            // Tag of the focused line, passed to the dialog so it can find that line in the grid.
            string sFocused = this.itemList.FocusedItem.Tag.ToString();

            // With exactly one line selected, every line of the list goes into the table. With
            // several selected, only the selected ones do.
            if(this.itemList.SelectedItems.Count == 1)
            {
                foreach(System.Windows.Forms.ListViewItem lvi in this.itemList.Items)
                {
                    // Adding an empty object array creates a row with every column DBNull; the
                    // columns are filled next.
                    System.Data.DataRow dr = dtItems.Rows.Add(new object[] { });
                    dr["tag"] = lvi.Tag.ToString();

                    // Maps list columns onto the table by position: item code to Object, meeting
                    // to Route, value kind to Klnr, amount to Opm, unit to CIC code, remark to CIC
                    // naam. The write-back at the end of the handler reverses this mapping.
                    dr[1] = lvi.SubItems[this.ColumnItemCode.Index].Text;
                    dr[2] = lvi.SubItems[this.ColumnMeeting.Index].Text;
                    dr[3] = lvi.SubItems[this.ColumnValueKind.Index].Text;
                    dr[4] = lvi.SubItems[this.ColumnAmount.Index].Text;
                    dr[5] = lvi.SubItems[this.ColumnUnit.Index].Text;
                    dr[6] = lvi.SubItems[this.ColumnRemark.Index].Text;
                    dr["Nieuw objnr"] = "";
                    dr["Leeg1"] = "";
                    dr["Leeg2"] = "";
                    dr["Leeg3"] = "";
                    // Defaults for a line with no stored defect row. Rows still marked "Nee" after
                    // the dialog go to the insert pass.
                    dr["Verplicht"] ="Nee";

                    // The tag is a pipe-separated key. Indexes up to 14 are read below, so a tag
                    // with fewer than 15 parts throws IndexOutOfRangeException here.
                    string[] sHelp = lvi.Tag.ToString().Split('|');
                    // When FindExistingRow returns a row, its columns 2, 1 and 3 prefill Leeg1,
                    // Leeg2 and Leeg3, and the line is marked "Ja", which sends it to the update
                    // pass.
                    System.Data.DataRow existingRow = FindExistingRow(sHelp, cnn);
                    if (existingRow != null)
                    {
                        dr["Leeg1"] = existingRow[2].ToString().Trim();
                        dr["Leeg2"] = existingRow[1].ToString().Trim();
                        dr["Leeg3"] = existingRow[3].ToString().Trim();
                        dr["Verplicht"] ="Ja";
                    }

                    // Built from tag parts 0, 1, 2, 3, 13 and 6, with a trailing pipe. For
                    // example, parts "K", "O", "R", "D", with "V" at 6 and "C" at 13, give
                    // "K|O|R|D|C|V|".
                    dr["Objvrijcode id"] = sHelp[0] + "|" + sHelp[1] + "|" + sHelp[2] + "|" + sHelp[3] +"|"+  sHelp[13] + "|" + sHelp[6] + "|";
                    // Date (part 3), department (part 14), object_nu (part 7) and objvrijcode
                    // (part 6) go into editable columns. The save pass compares them with the tag
                    // to find what changed.
                    dr["Datum object.obj_re_gpsdate"] = sHelp[3].ToString();
                    dr["afdeling"] = sHelp[14].ToString();
                    dr["Klant object.object_nu"] = sHelp[7].ToString();
                    dr["Klant object.objvrijcode"] = sHelp[6];
                    dr["Type meting"] = lvi.SubItems[this.ColumnPeriod.Index].Text;
                    dr["Objvrijcode nieuw"] = lvi.SubItems[this.ColumnLabel.Index].Text;
                }
            }
            else
            {
                // Same row building as above, but over the selected lines only.
                foreach(System.Windows.Forms.ListViewItem lvi in this.itemList.SelectedItems)
                {
                    System.Data.DataRow dr = dtItems.Rows.Add(new object[] { });
                    dr["tag"] = lvi.Tag.ToString();

                    dr[1] = lvi.SubItems[this.ColumnItemCode.Index].Text;
                    dr[2] = lvi.SubItems[this.ColumnMeeting.Index].Text;
                    dr[3] = lvi.SubItems[this.ColumnValueKind.Index].Text;
                    dr[4] = lvi.SubItems[this.ColumnAmount.Index].Text;
                    dr[5] = lvi.SubItems[this.ColumnUnit.Index].Text;
                    dr[6] = lvi.SubItems[this.ColumnRemark.Index].Text;
                    dr["Nieuw objnr"] = "";
                    dr["Leeg1"] = "";
                    dr["Leeg2"] = "";
                    dr["Leeg3"] = "";
                    dr["Verplicht"] ="Nee";

                    string[] sHelp = lvi.Tag.ToString().Split('|');
                    System.Data.DataRow existingRow = FindExistingRow(sHelp,cnn);
                    if(existingRow!=null)
                    {
                        dr["Leeg1"]=existingRow[2].ToString().Trim();
                        dr["Leeg2"]=existingRow[1].ToString().Trim();
                        dr["Leeg3"]=existingRow[3].ToString().Trim();
                        dr["Verplicht"]="Ja";
                    }

                    dr["Objvrijcode id"] = sHelp[0] + "|" + sHelp[1] + "|" + sHelp[2] + "|" + sHelp[3] + "|"+  sHelp[13] + "|" + sHelp[6]+"|";
                    dr["Datum object.obj_re_gpsdate"] = sHelp[3].ToString();
                    dr["afdeling"] = sHelp[14].ToString();
                    dr["Klant object.object_nu"] = sHelp[7].ToString();
                    dr["Klant object.objvrijcode"] = sHelp[6];
                    dr["Type meting"] = lvi.SubItems[this.ColumnPeriod.Index].Text;
                    dr["Objvrijcode nieuw"] = lvi.SubItems[this.ColumnLabel.Index].Text;
                }
            }

            // Builds an OR filter with one (vrijcode, klantnr, objnr) group per pair of tag parts
            // 0 and 1. A group is added only when a pair differs from the one before it, and the
            // view sorted by tag places matching leading parts together.
            string sKlanten = "";
            string sObject = "";
            System.Collections.Generic.List<object> klantParameters = new System.Collections.Generic.List<object>();
            System.Data.DataView dv = new System.Data.DataView(dtItems, "", "tag", System.Data.DataViewRowState.CurrentRows);
            foreach(System.Data.DataRowView drv in dv)
            {
                string s=drv["tag"].ToString();
                string[] tagParts = s.Split('|');
                if(sObject!=tagParts[0]+"|"+tagParts[1])
                {
                    sObject=tagParts[0]+"|"+tagParts[1];
                    if(sKlanten.Length>0)
                    {
                        sKlanten+=" OR ";
                    }
                    // Each group adds three values in marker order: clientName, part 0, part 1.
                    // For example, two distinct pairs give "(...) OR (...)" with six parameters.
                    sKlanten+="(vrijcode=? AND klantnr=? AND objnr=?)";
                    klantParameters.Add(this.clientName);
                    klantParameters.Add(tagParts[0].ToString());
                    klantParameters.Add(tagParts[1].ToString());
                }
            }
            dv.Dispose();
            string sSql1 = "SELECT * FROM klantaanlg WHERE " + sKlanten;
            System.Data.Odbc.OdbcDataAdapter da1 = this.CreateAdapter(sSql1, cnn);
            VulParameters(da1.SelectCommand, klantParameters.ToArray());
            System.Data.DataSet dsKlant = new System.Data.DataSet();
            // Fill puts the result in Tables[0]. It is renamed so the dialog can find it by name.
            da1.Fill(dsKlant);
            dsKlant.Tables[0].TableName = "Klantaanlg";
            da1.Dispose();
            //Ophalen verslagen
            sSql1 = "SELECT * FROM afdeling WHERE vrijcode=?";
            // afdeling rows for this client are read into their own DataSet and then copied in,
            // because a DataTable that already belongs to one DataSet cannot be added to another.
            da1 = this.CreateAdapter(sSql1, cnn);
            VulParameters(da1.SelectCommand, this.clientName);
            System.Data.DataSet dsVerslag1 = new System.Data.DataSet();
            da1.Fill(dsVerslag1);
            da1.Dispose();
            dsVerslag1.Tables[0].TableName = "afdeling";
            dsKlant.Tables.Add(dsVerslag1.Tables["afdeling"].Copy());
            dsVerslag1.Dispose();
            //Ophalen verslagen
            sSql1 = "SELECT * FROM locatie WHERE c_vrijcod=?";
            // locatie, objreg and model follow the same pattern: fill, rename Tables[0], copy into
            // dsKlant, dispose the source DataSet.
            da1 = this.CreateAdapter(sSql1, cnn);
            VulParameters(da1.SelectCommand, this.clientName);
            System.Data.DataSet dsVerslag = new System.Data.DataSet();
            da1.Fill(dsVerslag);
            da1.Dispose();
            dsVerslag.Tables[0].TableName="locatie";
            dsKlant.Tables.Add(dsVerslag.Tables["locatie"].Copy());
            dsVerslag.Dispose();
            //Ophalen verslagen
            sSql1="SELECT * FROM objreg WHERE vrijcode=?";
            da1 = this.CreateAdapter(sSql1, cnn);
            VulParameters(da1.SelectCommand, this.clientName);
            System.Data.DataSet dsVerslag2 = new System.Data.DataSet();
            da1.Fill(dsVerslag2);
            da1.Dispose();
            dsVerslag2.Tables[0].TableName="objreg";
            dsKlant.Tables.Add(dsVerslag2.Tables["objreg"].Copy());
            dsVerslag2.Dispose();
            //Ophalen verslagen
            sSql1="SELECT * FROM model WHERE vrijcode=?";
            da1 = this.CreateAdapter(sSql1, cnn);
            VulParameters(da1.SelectCommand, this.clientName);
            System.Data.DataSet dsVerslag3 = new System.Data.DataSet();
            da1.Fill(dsVerslag3);
            da1.Dispose();
            dsVerslag3.Tables[0].TableName="model";
            dsKlant.Tables.Add(dsVerslag3.Tables["model"].Copy());
            dsVerslag3.Dispose();

            // The dialog receives the grid, the lookup DataSet, window sizes, positions and query
            // commands through fields. ShowDialog blocks until the dialog closes.
            inspectie_wijzig het_wijzig = new inspectie_wijzig();
            het_wijzig.dtItems = dtItems;
            het_wijzig.iSizes = this.iWyzigSizes;
            het_wijzig.sFocused = sFocused;
            het_wijzig.dsMeetkaart = dsKlant;
            het_wijzig.sKlant=this.clientName;
            het_wijzig.sConnection = this.connectionString;
            het_wijzig.sVrijCode=this.cFilters.objreg1_naam;
            het_wijzig.iPos=this.positionIndexes;
            het_wijzig.Commands=this.QueryCommands;
            het_wijzig.ShowDialog();
            dsKlant.Dispose();
            // Sizes are read back even when the dialog is cancelled, so the window layout is kept
            // in either case.
            this.iWyzigSizes=het_wijzig.iSizes;
            // bSave false means nothing is written; the connection opened above is closed before
            // leaving.
            if (het_wijzig.bSave == false)
            {
                het_wijzig.Dispose();
                cnn.Close();
                return;
            }
            // From here on, the table returned by the dialog with the edited values is used.
            dtItems=het_wijzig.dtItems;
            this.positionIndexes=het_wijzig.iPos;
            het_wijzig.Dispose();
            System.Data.DataRow[] drUpdate,drAdd;

            //Lees de hulptabel in.
            string sSql = "SELECT * FROM cm_legenda WHERE c_vrijcod=?";
            // cm_legenda view sorted by c_nr, so dvC.Find can look up a key built from class,
            // subclass and object_nu.
            System.Data.Odbc.OdbcDataAdapter da = this.CreateAdapter(sSql, cnn);
            VulParameters(da.SelectCommand, this.clientName);
            System.Data.DataSet ds = new System.Data.DataSet();
            da.Fill(ds);
            da.Dispose();
            System.Data.DataView dvC=new System.Data.DataView(ds.Tables[0], "", "c_nr", System.Data.DataViewRowState.CurrentRows);

            sSql = "SELECT * FROM cm_classificatie WHERE vrijcode=?";
            da = this.CreateAdapter(sSql, cnn);
            VulParameters(da.SelectCommand, this.clientName);
            ds = new System.Data.DataSet();
            da.Fill(ds);
            da.Dispose();
            // Classification view sorted by c_klasse, searched with tag part 4.
            System.Data.DataView dvB=new System.Data.DataView(ds.Tables[0], "", "c_klasse", System.Data.DataViewRowState.CurrentRows);

            sSql = "SELECT * FROM cm_subclassificatie WHERE c_vrijcod=?";
            da = this.CreateAdapter(sSql, cnn);
            VulParameters(da.SelectCommand, this.clientName);
            ds = new System.Data.DataSet();
            da.Fill(ds);
            da.Dispose();
            // Sorted on two columns, so dvS.Find takes a two-element array: class, then subclass.
            System.Data.DataView dvS=new System.Data.DataView(ds.Tables[0], "", "c_klasse, c_nr", System.Data.DataViewRowState.CurrentRows);

            sSql = "SELECT * FROM cm_objectcode WHERE vrijcode=?";
            da = this.CreateAdapter(sSql, cnn);
            VulParameters(da.SelectCommand, this.clientName);
            ds = new System.Data.DataSet();
            da.Fill(ds);
            da.Dispose();
            // Object code view keyed by c_nr and searched with object_nu. Only the last DataSet is
            // disposed here, and the views keep reading their tables after this point.
            System.Data.DataView dvD=new System.Data.DataView(ds.Tables[0], "", "c_nr", System.Data.DataViewRowState.CurrentRows);
            ds.Dispose();

            // These columns are added after the dialog, so every row starts with DBNull. ToString
            // turns that into "", which is the "no new legend" value tested at the end.
            dtItems.Columns.Add("tagNieuw");
            dtItems.Columns.Add("nameNieuw");
            // Rows are split by the Verplicht flag, each group sorted by Route. A flag other than
            // "Ja" or "Nee" puts a row in neither group.
            drUpdate = dtItems.Select("Verplicht='Ja'", "Route");
            drAdd = dtItems.Select("Verplicht='Nee'", "Route");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (drUpdate.Length > 0)
            {
                this.progressBar.Value = 0;
                this.progressBar.CenterText = "Bezig met werken...";
                // The progress bar advances one step per row.
                this.PositionProgressPanel(0, drUpdate.Length);
                this.progressGroup.Visible = true;
                foreach (System.Data.DataRow item in drUpdate)
                {
                    this.progressBar.Value += 1;
                    this.progressBar.Refresh();

                    // Old key of the row; its parts fill the WHERE markers.
                    string[] s = item["tag"].ToString().Split('|');

                    // Commas in the remark are replaced by dots before it is passed on.
                    string sOpmerking = item["Opm"].ToString().Replace(',', '.');

                    // A changed object_nu (ignoring trailing spaces) takes this path, which also
                    // moves the line to a new c_nr key. An unchanged object_nu takes the else
                    // branch.
                    if (item["Klant object.object_nu"].ToString().TrimEnd() != s[7].ToString())
                    {
                        // GenerateUniqueNumber receives the old tag, the edited date and the new
                        // object_nu. Its result replaces objvrijcode in the row and in every
                        // statement below.
                        string sVrijcod = GenerateUniqueNumber(s, item["Datum object.obj_re_gpsdate"].ToString().Trim(), item["Klant object.object_nu"].ToString().TrimEnd());
                        item["Klant object.objvrijcode"] = sVrijcod;
                        // sStatus keeps the old part 6 for the WHERE clause, because sVrijcod
                        // holds the new value.
                        string sStatus = s[6];

                        System.Data.Odbc.OdbcCommand cmd = cnn.CreateCommand();
                        // One transaction per row. A failure in any statement below rolls back
                        // only this row; rows committed earlier stay.
                        System.Data.Odbc.OdbcTransaction objTrans = cnn.BeginTransaction();
                        cmd.Transaction=objTrans;
                        try
                        {
                            string sNew="";
                            // New c_nr key: class + subclass + new object_nu. For example, "A" +
                            // "01" + "123" gives "A01123".
                            string sKey = s[4].ToString()+s[5].ToString()+item["Klant object.object_nu"].ToString().TrimEnd();

                            int i = dvC.Find(sKey);
                            if (i == -1) //key niet gevonden
                            {
                                // When cm_legenda has no entry, a name is composed from whichever
                                // class, subclass and object code descriptions are found. Each
                                // description gets an upper-case first letter and a lower-case
                                // rest, then " - ". For example, "KLASSE" and "deel" give "Klasse
                                // - Deel - ".
                                i = dvB.Find(s[4].ToString());
                                if (i > -1)
                                    sNew = sNew + dvB[i]["c_aut_class"].ToString().Substring(0, 1).ToUpper() + dvB[i]["c_aut_class"].ToString().Substring(1).ToLower().TrimEnd() + " - ";

                                i = dvS.Find(new object[] { s[4].ToString(), s[5].ToString() });
                                if (i > -1)
                                    sNew = sNew + dvS[i]["c_aut_class"].ToString().Substring(0,1).ToUpper()+dvS[i]["c_aut_class"].ToString().Substring(1).ToUpper().ToLower().TrimEnd() +" - ";

                                // Only a matching object code sets nameNieuw, as object_nu + ":" +
                                // name.
                                i = dvD.Find(item["Klant object.object_nu"].ToString().TrimEnd());
                                if (i > -1)
                                {
                                    string sName = dvD[i]["c_legenda"].ToString().Substring(0,1).ToUpper()+dvD[i]["c_legenda"].ToString().Substring(1).ToUpper().ToLower().TrimEnd();
                                    sNew = sNew + sName +" - ";
                                    item["nameNieuw"] = item["Klant object.object_nu"].ToString().TrimEnd()+":"+sName;
                                }

                                sNew = this.NormalizeText(sNew);
                                // tagNieuw holds the key, a colon and the composed name, for
                                // example "A01123:" followed by the normalized text.
                                item["tagNieuw"] = sKey+":"+sNew;
                                // The legend insert has its own empty catch, so a failed insert
                                // still lets the row's update go ahead. The local record in
                                // dataSet.Tables[7] is added only after ExecuteNonQuery succeeds.
                                try
                                {
                                    cmd.CommandText = "INSERT INTO cm_legenda (c_vrijcod, c_nr, c_legenda) VALUES (?, ?, ?)";
                                    VulParameters(cmd, this.clientName, sKey, sNew);
                                    cmd.ExecuteNonQuery();
                                    // Records the new legend locally as an "insert" row holding
                                    // the key, the name and an empty fourth column.
                                    System.Data.DataRow lprow = dataSet.Tables[7].Rows.Add(new object[] {});
                                    lprow[0]="insert";
                                    lprow[1]=sKey;
                                    lprow[2]=sNew;
                                    lprow[3]="";
                                }
                                catch
                                {
                                }
                            }
                            else  //Key gevonden
                            {
                                // For an existing entry, tagNieuw reuses its stored legend text.
                                item["tagNieuw"] = sKey+":"+dvC[i]["c_legenda"].ToString();
                            }

                            cmd.CommandText = "UPDATE cm_conditieregel SET klnr=?, opmerking=?, cic_code=?, cic_naam=?, datum=?, afdeling=?, c_nr=?, object_nu=?, objvrijcode=?, objvrijcode_nieuw=?, type_meting=?" + sWhere;
                            // Eleven SET values, then the nine WHERE values in sWhere order.
                            // Because sStatus and s[7] are the old objvrijcode and object_nu, the
                            // old row is matched while the new values are written.
                            VulParameters(cmd, item["Klnr"].ToString(), this.ConvertDecimalSeparator(sOpmerking), this.NormalizeText(item["CIC code"].ToString()), item["CIC naam"].ToString(),
                                item["Datum object.obj_re_gpsdate"].ToString(), item["afdeling"].ToString(), sKey, item["Klant object.object_nu"].ToString().TrimEnd(), sVrijcod,
                                item["Objvrijcode nieuw"].ToString().Trim(), item["Type meting"].ToString().Trim(),
                                this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString(), s[4].ToString(), s[5].ToString(), sStatus, s[7].ToString());
                            System.Console.WriteLine(cmd.CommandText);
                            cmd.ExecuteNonQuery();

                            // A cm_gebrek row is written only when at least one of Leeg1, Leeg2,
                            // Leeg3 has text. For example, lengths 0, 3, 0 sum to 3 and write; 0,
                            // 0, 0 skip.
                            if (item["Leeg1"].ToString().Length + item["Leeg2"].ToString().Length + item["Leeg3"].ToString().Length > 0)
                            {
                                if (item["Verplicht"].ToString() == "Ja")
                                {
                                    // Updates the defect row under the same old key, moving it to
                                    // the new c_nr, object_nu and objvrijcode.
                                    cmd.CommandText = "UPDATE cm_gebrek SET gebrek=?, oorzaak=?, opmerking=?, datum=?, c_nr=?, object_nu=?, objvrijcode=?" + sWhere;
                                    VulParameters(cmd, this.NormalizeText(item["Leeg1"].ToString()), this.NormalizeText(item["Leeg2"].ToString()), this.NormalizeText(item["Leeg3"].ToString()),
                                        item["Datum object.obj_re_gpsdate"].ToString(), sKey, item["Klant object.object_nu"].ToString().TrimEnd(), sVrijcod,
                                        this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString(), s[4].ToString(), s[5].ToString(), sStatus, s[7].ToString());
                                }
                                else
                                {
                                    cmd.CommandText = "INSERT INTO cm_gebrek (gebrek, oorzaak, opmerking, vrijcode, klantnr, objnr, regelnr, datum, klasse, subklasse, objvrijcode, object_nu, c_nr) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                    VulParameters(cmd, this.NormalizeText(item["Leeg1"].ToString()), this.NormalizeText(item["Leeg2"].ToString()), this.NormalizeText(item["Leeg3"].ToString()),
                                        this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), item["Datum object.obj_re_gpsdate"].ToString(), s[4].ToString(), s[5].ToString(),
                                        sVrijcod, item["Klant object.object_nu"].ToString().TrimEnd(), sKey);
                                }
                                cmd.ExecuteNonQuery();
                            }

                            // These four tables are moved to the new c_nr, object_nu, date and
                            // objvrijcode under the same old-key WHERE, so their rows keep
                            // pointing at the moved line.
                            string[] sTr = new string[] { "cm_foto", "cm_document", "cm_memo", "cm_status" };
                            for (int ix = 0; ix < sTr.Length; ix++)
                            {
                                cmd.CommandText = "UPDATE " + sTr[ix] + " SET c_nr=?, object_nu=?, datum=?, objvrijcode=?" + sWhere;
                                VulParameters(cmd, sKey, item["Klant object.object_nu"].ToString().TrimEnd(), item["Datum object.obj_re_gpsdate"].ToString().TrimEnd(), sVrijcod,
                                    this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString(), s[4].ToString(), s[5].ToString(), sStatus, s[7].ToString());
                                cmd.ExecuteNonQuery();
                            }
                            // Commit runs only after every statement for this row has succeeded.
                            objTrans.Commit();
                        }
                        catch (System.Exception ex1)
                        {
                            System.Console.WriteLine(ex1.Message);
                            // Rollback also undoes any legend insert made for this row in this
                            // transaction.
                            objTrans.Rollback();
                            System.Windows.Forms.MessageBox.Show(ex1.Message, "Melding");
                            // No list line has an empty tag, so the list keeps what is stored for this row.
                            item["tag"] = "";
                        }
                    }
                    else
                    {
                        // With the object unchanged, objvrijcode stays the old part 6 unless the
                        // date was edited, in which case a new one is generated.
                        string sVrijcod = s[6].ToString();
                        if (item["Datum object.obj_re_gpsdate"].ToString().Trim() != s[3].ToString())
                        {
                            sVrijcod = GenerateUniqueNumber(s, item["Datum object.obj_re_gpsdate"].ToString().Trim(), item["Klant object.object_nu"].ToString().TrimEnd());
                            item["Klant object.objvrijcode"] = sVrijcod;
                        }

                        System.Data.Odbc.OdbcCommand cmd = cnn.CreateCommand();
                        System.Data.Odbc.OdbcTransaction objTrans = cnn.BeginTransaction();
                        cmd.Transaction = objTrans;
                        try
                        {
                            // Same update, but without c_nr and object_nu since neither changed:
                            // nine SET values, then the old key.
                            cmd.CommandText = "UPDATE cm_conditieregel SET klnr=?, opmerking=?, cic_code=?, cic_naam=?, datum=?, afdeling=?, objvrijcode=?, objvrijcode_nieuw=?, type_meting=?" + sWhere;
                            VulParameters(cmd, item["Klnr"].ToString(), this.ConvertDecimalSeparator(sOpmerking), this.NormalizeText(item["CIC code"].ToString()), item["CIC naam"].ToString(),
                                item["Datum object.obj_re_gpsdate"].ToString(), item["afdeling"].ToString(), sVrijcod,
                                item["Objvrijcode nieuw"].ToString().Trim(), item["Type meting"].ToString().Trim(),
                                this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString(), s[4].ToString(), s[5].ToString(), s[6].ToString(), s[7].ToString());
                            System.Console.WriteLine(cmd.CommandText);
                            cmd.ExecuteNonQuery();

                            if (item["Leeg1"].ToString().Length + item["Leeg2"].ToString().Length + item["Leeg3"].ToString().Length > 0)
                            {
                                if (item["Verplicht"].ToString() == "Ja")
                                {
                                    // Updates the defect row's texts, date and objvrijcode under
                                    // the old key.
                                    cmd.CommandText = "UPDATE cm_gebrek SET gebrek=?, oorzaak=?, opmerking=?, datum=?, objvrijcode=?" + sWhere;
                                    VulParameters(cmd, this.NormalizeText(item["Leeg1"].ToString()), this.NormalizeText(item["Leeg2"].ToString()), this.NormalizeText(item["Leeg3"].ToString()),
                                        item["Datum object.obj_re_gpsdate"].ToString(), sVrijcod,
                                        this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString(), s[4].ToString(), s[5].ToString(), s[6].ToString(), s[7].ToString());
                                }
                                else
                                {
                                    cmd.CommandText = "INSERT INTO cm_gebrek (gebrek, oorzaak, opmerking, vrijcode, klantnr, objnr, regelnr, datum, klasse, subklasse, objvrijcode, object_nu, c_nr) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                    VulParameters(cmd, this.NormalizeText(item["Leeg1"].ToString()), this.NormalizeText(item["Leeg2"].ToString()), this.NormalizeText(item["Leeg3"].ToString()),
                                        this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), item["Datum object.obj_re_gpsdate"].ToString(), s[4].ToString(), s[5].ToString(),
                                        sVrijcod, s[7].ToString(), s[4].ToString() + s[5].ToString() + s[7].ToString());
                                }
                                cmd.ExecuteNonQuery();
                            }

                            // Only a changed date moves rows in these four tables, and only their
                            // date and objvrijcode are set.
                            if (item["Datum object.obj_re_gpsdate"].ToString() != s[3].ToString())
                            {
                                string[] sTab = new string[] { "cm_parameter", "cm_historie", "cm_meting", "cm_herstel" };
                                for (int ii = 0; ii < sTab.Length; ii++)
                                {
                                    cmd.CommandText = "UPDATE " + sTab[ii] + " SET datum=?, objvrijcode=?" + sWhere;
                                    VulParameters(cmd, item["Datum object.obj_re_gpsdate"].ToString(), sVrijcod,
                                        this.clientName, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString(), s[4].ToString(), s[5].ToString(), s[6].ToString(), s[7].ToString());
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            // Commits this row's statements.
                            objTrans.Commit();
                        }
                        catch (System.Exception ex2)
                        {
                            // Undoes this row's statements and shows the error text.
                            objTrans.Rollback();
                            System.Windows.Forms.MessageBox.Show(ex2.Message, "Melding");
                            // No list line has an empty tag, so the list keeps what is stored for this row.
                            item["tag"] = "";
                        }
                    }
                }
            }
            // Hides the progress panel before the insert pass, which shows it again with its own
            // count.
            this.progressGroup.Visible = false;
            if (drAdd.Length > 0)
            {
                this.progressBar.Value = 0;
                this.progressBar.CenterText = "Bezig met werken...";
                this.PositionProgressPanel(0, drAdd.Length);
                this.progressGroup.Visible = true;

                // The list's sorter is detached during the insert pass. A fresh
                // ListViewColumnSorter is attached afterwards, and its column and order are set
                // from sortDescription at the end.
                this.columnSorter = new ListViewColumnSorter();
                itemList.ListViewItemSorter = null;
                System.Data.Odbc.OdbcCommand cmd1 = cnn.CreateCommand();
                // Unlike the update pass, all inserts share one transaction. One failing row rolls
                // back every row of this pass and shows that row's error.
                System.Data.Odbc.OdbcTransaction objTrans1 = cnn.BeginTransaction();
                cmd1.Transaction = objTrans1;
                try
                {
                    foreach (System.Data.DataRow item1 in drAdd)
                    {
                        this.progressBar.Value += 1;
                        this.progressBar.Refresh();

                        string[] s1 = item1["tag"].ToString().Split('|');

                        string sOpmerking = item1["Opm"].ToString().Replace(',', '.');

                        // When tag part 3 equals the string StringTable.cau(29951) returns, an
                        // empty date is stored instead.
                        if (s1[3].ToString() == StringTable.cau(29951))
                        {
                            s1[3] = "";
                        }

                        // Inserts keep the tag's objvrijcode; no new number is generated.
                        item1["Klant object.objvrijcode"] = s1[6].ToString();
                        cmd1.CommandText = "INSERT INTO cm_conditieregel (klnr, opmerking, cic_code, cic_naam, vrijcode, klantnr, objnr, regelnr, datum, klasse, subklasse, objvrijcode, object_nu, c_nr, gebruiker, afdeling) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                        // Sixteen values in marker order. c_nr is built as class + subclass +
                        // object_nu from the tag, and gebruiker gets this.DefaultDefect.
                        VulParameters(cmd1, item1["Klnr"].ToString(), sOpmerking, this.NormalizeText(item1["CIC code"].ToString()), item1["CIC naam"].ToString(),
                            this.clientName, s1[0].ToString(), s1[1].ToString(), s1[2].ToString(), s1[3].ToString(), s1[4].ToString(), s1[5].ToString(), s1[6].ToString(), s1[7].ToString(),
                            s1[4].ToString() + s1[5].ToString() + s1[7].ToString(), this.DefaultDefect, item1["afdeling"].ToString());
                        cmd1.ExecuteNonQuery();
                        // A cm_gebrek row is inserted only when any of the three texts is
                        // non-empty.
                        if ((item1["Leeg1"].ToString().Length + item1["Leeg2"].ToString().Length + item1["Leeg3"].ToString().Length) > 0)
                        {
                            cmd1.CommandText = "INSERT INTO cm_gebrek (gebrek, oorzaak, opmerking, vrijcode, klantnr, objnr, regelnr, datum, klasse, subklasse, objvrijcode, object_nu, c_nr) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            VulParameters(cmd1, this.NormalizeText(item1["Leeg1"].ToString()), this.NormalizeText(item1["Leeg2"].ToString()), this.NormalizeText(item1["Leeg3"].ToString()),
                                this.clientName, s1[0].ToString(), s1[1].ToString(), s1[2].ToString(), s1[3].ToString(), s1[4].ToString(), s1[5].ToString(), s1[6].ToString(), s1[7].ToString(),
                                s1[4].ToString() + s1[5].ToString() + s1[7].ToString());
                            cmd1.ExecuteNonQuery();
                        }
                    }
                    // Commits all inserted rows together.
                    objTrans1.Commit();
                }
                catch (System.Exception ex3)
                {
                    objTrans1.Rollback();
                    System.Windows.Forms.MessageBox.Show(ex3.Message, "Melding");
                }
                this.progressGroup.Visible = false;
                // Reattaches the new sorter once the inserts are done.
                this.itemList.ListViewItemSorter = columnSorter;
            }

            // Only rows from the update pass are written back to the list. Each row is matched to
            // its list item by its old tag.
            foreach (System.Data.DataRow dr1 in drUpdate)
            {
                for (int i = 0; i < itemList.Items.Count; i++)
                {
                    if (itemList.Items[i].Tag.ToString() == dr1["tag"].ToString())
                    {
                        // Reverses the mapping used when the table was built, and also writes the
                        // department.
                        itemList.Items[i].SubItems[this.ColumnValueKind.Index].Text = dr1["Klnr"].ToString();
                        itemList.Items[i].SubItems[this.ColumnAmount.Index].Text = dr1["Opm"].ToString();
                        itemList.Items[i].SubItems[this.ColumnUnit.Index].Text = dr1["CIC code"].ToString();
                        itemList.Items[i].SubItems[this.ColumnRemark.Index].Text = dr1["CIC naam"].ToString();
                        itemList.Items[i].SubItems[this.ColumnMeeting.Index].Text = dr1["Route"].ToString();
                        itemList.Items[i].SubItems[this.DepartmentColumn.Index].Text = dr1["afdeling"].ToString();
                        // tagNieuw is set only on the changed-object path, so the item code and
                        // object columns change only in that case.
                        if (dr1["tagNieuw"].ToString() != "")
                        {
                            itemList.Items[i].SubItems[this.ColumnItemCode.Index].Text = dr1["tagNieuw"].ToString();
                            itemList.Items[i].SubItems[this.ObjectNuColumn.Index].Text = dr1["Klant object.object_nu"].ToString();
                        }
                        // If cm_objectcode contains the object, the object column shows its first
                        // two columns joined by ":", overriding the text set above.
                        int i1 = dvD.Find(dr1["Klant object.object_nu"].ToString());
                        if (i1 > -1)
                        {
                            itemList.Items[i].SubItems[this.ObjectNuColumn.Index].Text = dvD[i1][0].ToString().Trim() + ":" + dvD[i1][1].ToString().Trim();
                        }

                        string[] s2;
                        // The text of Route before its first '-', trimmed, becomes tag part 3. For
                        // example, "X - Y" gives "X".
                        s2 = dr1["Route"].ToString().Split('-');
                        string s1x = s2[0].Trim();

                        string[] s = dr1["tag"].ToString().Split('|');
                        s[3] = s1x;
                        s[14] = dr1["afdeling"].ToString();

                        string newTag = "";
                        if (dr1["tagNieuw"].ToString() != "")
                        {
                            s[7] = dr1["Klant object.object_nu"].ToString().Trim();
                            // Part 13 is recomputed as class + subclass + object_nu, the same c_nr
                            // key that was written to the database.
                            s[13] = s[4] + s[5] + s[7];
                        }

                        // A new objvrijcode is shown in its column and stored in part 6.
                        if (s[6] != dr1["Klant object.objvrijcode"].ToString())
                        {
                            itemList.Items[i].SubItems[this.ObjVrijcodeColumn.Index].Text = dr1["Klant object.objvrijcode"].ToString();
                            s[6] = dr1["Klant object.objvrijcode"].ToString();
                        }

                        if (s[7] != dr1["Klant object.object_nu"].ToString())
                        {
                            s[7] = dr1["Klant object.object_nu"].ToString();
                        }

                        // Rebuilds the tag as parts 0 to Length-2, each followed by "|", then part
                        // 14. For a 15-part tag this gives all parts joined by "|", for example
                        // "a|b|...|n|dept".
                        for (int ix = 0; ix < s.Length - 1; ix++)
                            newTag = newTag + s[ix] + "|";

                        newTag = newTag + s[14];

                        itemList.Items[i].Tag = newTag;
                        System.Console.WriteLine("id :" + newTag + " - " + itemList.Items[i].SubItems[this.ObjectNuColumn.Index].Text);
                        // nameNieuw now holds the rebuilt tag.
                        dr1["nameNieuw"] = newTag;

                        // Only the first list item with a matching tag is updated.
                        break;
                    }
                }
            }

            // The connection stays open through both passes and the write-back, and is closed
            // here.
            cnn.Close();

            this.ColorNumericCells();
            // sortDescription has the form "column.Asc" or "column.Desc". For example, "2.Asc"
            // sets column 2 ascending; any text other than "Asc" after the dot gives descending.
            if (sortDescription != "")
            {
                string[] ss = sortDescription.Split('.');

                columnSorter.SortColumn = int.Parse(ss[0]);
                if (ss[1] == "Asc")
                {
                    columnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
                else
                {
                    columnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }
            // Restores the normal cursor, which was set to the wait cursor before the update pass.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
    }
}
