/*
 * Builds and exports the condition setup for one client, and lets the user renumber the sequence
 * of the focused list item. ExportConditions opens an ODBC connection and reads several
 * client-filtered result sets. When the condition table is empty it derives condition rows from
 * lookup tables, removes duplicate keys and can insert them in one transaction. It then collects
 * these and other tables into one DataSet and writes it as XML beside the executable.
 * EditSequenceNumbers reads the rows for the focused item's pipe-separated tag and shows them in
 * the volgnummers dialog; on save it rewrites changed numbers in two passes and updates list item
 * tags. SqlText doubles single quotes for every value concatenated into SQL text.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.Odbc;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
        /// <summary>
        /// Uses the fields connectionString, clientName, CurrentQuery, bQuest, dataSet and the
        /// progress controls. One connection serves every query and is closed on each early return
        /// and at the end.
        /// </summary>
        private void ExportConditions()
        {
            // If the connection cannot be opened, the exception message is shown in a titled box
            // and nothing else runs.
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = connectionString;
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fout bij openen databases");
                return;
            }
            // ds is filled with the client's existing condition rows. Any derived rows are added
            // to this same table, and it also feeds the grid model built further down.
            OdbcDataAdapter ODA = CreateAdapter(StringTable.cau(24794) + SqlText(clientName) + "'", connection);
            // CreateAdapter returning null ends the export after closing the connection; the same
            // rule holds for each adapter up to the optional tables further down.
            if (ODA == null) // oeps geen provider
            {
                connection.Close();
                return;
            }
            DataSet ds = new DataSet();
            ODA.Fill(ds);
            // ds2 is the lookup table that backs both dvRem and, later, dvRemredB.
            ODA = CreateAdapter(StringTable.cau(24804) + SqlText(clientName) + "'", connection);
            if (ODA == null) // oeps geen provider
            {
                connection.Close();
                return;
            }
            DataSet ds2 = new DataSet();
            ODA.Fill(ds2);
            bool bMoet = false;
            // Rows are derived into ds whenever it is empty. The Yes/No answer only sets bMoet,
            // which decides whether those rows are also inserted into the database.
            if (ds.Tables[0].Rows.Count == 0) // omdat hij leeg is gaan we de tabel vullen
            {
                bMoet = false;
                if (MessageBox.Show("Geen conditieregeling beschikbaar, wilt u deze afleiden uit de informatie uit de database?", "Conditieregeling toevoegen", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    bMoet = true;
                }
                // Find on a DataView searches its sort column, so this sort text decides which ds2
                // column the first code of a condition is matched against.
                DataView dvRem = new DataView(ds2.Tables[0], "", StringTable.cau(5547), DataViewRowState.CurrentRows);

                ODA = CreateAdapter(StringTable.cau(25373) + SqlText(clientName) + "'", connection);
                if (ODA == null) // oeps geen provider
                {
                    connection.Close();
                    return;
                }
                DataSet ds1 = new DataSet();
                ODA.Fill(ds1);
                // dvRaster is searched with a two-element key below, so its sort text must list
                // two columns in the same order as intkey.
                DataView dvRaster = new DataView(ds1.Tables[0], "", StringTable.cau(29488), DataViewRowState.CurrentRows);

                ODA = CreateAdapter(StringTable.cau(25383) + SqlText(clientName) + "'", connection);
                if (ODA == null) // oeps geen provider
                {
                    connection.Close();
                    return;
                }
                DataSet ds3 = new DataSet();

                ODA.Fill(ds3);
                DataView dvInt = new DataView(ds3.Tables[0], "", StringTable.cau(4411), DataViewRowState.CurrentRows);

                // ds5 holds the condition source rows; its query is closed by a different trailing
                // text than the other queries, not by a single quote.
                ODA = CreateAdapter(StringTable.cau(25537) + SqlText(clientName) + StringTable.cau(25579), connection);
                if (ODA == null) // oeps geen provider
                {
                    connection.Close();
                    return;
                }
                DataSet ds5 = new DataSet();
                ODA.Fill(ds5);
                //let's loop door de condities.

                foreach (DataRow dr in ds5.Tables[0].Rows)
                {
                    string medReden = "";
                    string rasterCode = "";

                    // Padding turns a code such as "5" into "05". Without it the sorted views
                    // would not match the two-character codes, and later keys would differ in
                    // length. The padded value is written back into the ds5 row, so every later
                    // read of that column sees it.
                    if (dr[StringTable.cau(5226)].ToString().Trim().Length == 1) // dit is test voor het begin van  de table we passen het aan genereert anders een fout in update
                    {
                        dr[StringTable.cau(5226)] = "0" + dr[StringTable.cau(5226)].ToString().Trim();
                    }
                    if (dr[StringTable.cau(5337)].ToString().Trim().Length == 1) // dit is test voor het begin van  de table we passen het aan genereert anders een fout in update omdat de dataview dan niet goed vergelijkt
                    {
                        dr[StringTable.cau(5337)] = "0" + dr[StringTable.cau(5337)].ToString().Trim();
                    }

                    // Find returns -1 when the code is absent, and medReden then stays empty.
                    int rowptr = dvRem.Find(dr[StringTable.cau(5226)].ToString().Trim());
                    if (rowptr > -1)
                    {
                        medReden = dvRem[rowptr][StringTable.cau(5141)].ToString().Trim();
                    }

                    // Capitalizes only the first letter, for example "REDEN" becomes "Reden";
                    // one-character values are left as they are.
                    if (medReden.Length > 1) // basis is afgehandeld nu toervoegingen doen van int
                    {
                        medReden = medReden.Substring(0, 1).ToUpper() + medReden.Substring(1).ToLower();
                    }

                    // Each part is passed as a separate key value so each is compared with its own
                    // sort column instead of as one joined string.
                    object[] intkey = new object[2]; // opsplitsen in delen om correct type te checken om te voorkomen later aantal nullen aan te plakken

                    intkey[0] = dr[StringTable.cau(5226)].ToString().Trim();
                    intkey[1] = dr[StringTable.cau(5337)].ToString().Trim();
                    rowptr = dvRaster.Find(intkey);
                    if (rowptr > -1)
                    {
                        rasterCode = dvRaster[rowptr][StringTable.cau(5141)].ToString().Trim();
                        if (rasterCode.Length > 1)
                        {
                            rasterCode = rasterCode.Substring(0, 1).ToUpper() + rasterCode.Substring(1).ToLower();
                        }
                    }
                    // The reason and the raster description are joined with one space; rasterCode
                    // is then reused for the description found in dvInt.
                    medReden = medReden + " " + rasterCode;
                    rasterCode = "";

                    rowptr = dvInt.Find(dr[StringTable.cau(5264)].ToString());
                    if (rowptr > -1)
                    {
                        rasterCode = dvInt[rowptr][StringTable.cau(5082)].ToString().Trim();
                    }
                    if (rasterCode.Length > 1)
                    {
                        rasterCode = rasterCode.Substring(0, 1).ToUpper() + rasterCode.Substring(1).ToLower();
                    }
                    if (medReden.Length > 0)
                    {

                        // An empty value array adds a row whose columns all hold their default
                        // values; they are set one by one after this.
                        DataRow ndr = ds.Tables[0].Rows.Add(new object[] { });

                        // The condition key is the three codes joined with no separator. For
                        // example "05", "12" and "3" give "05123". The same layout is rebuilt for
                        // the XML table further down.
                        ndr[StringTable.cau(4411)] = dr[StringTable.cau(5226)].ToString().Trim() + dr[StringTable.cau(5337)].ToString().Trim() + dr[StringTable.cau(5264)].ToString().Trim();
                        string omsluiting = medReden + " " + rasterCode;
                        // A text longer than 128 characters is cut to its first 127; a text of
                        // exactly 128 is kept whole.
                        if (omsluiting.Length > 128)
                            omsluiting = omsluiting.Substring(0, 127);
                        ndr[StringTable.cau(5082)] = omsluiting;

                    }

                }
                // nu naar de conditie regeling een update doen met teruglezen

                DataView dvConditie = new DataView(ds.Tables[0], "", StringTable.cau(4411), DataViewRowState.CurrentRows);
                string check = "";

                // Walks the key-sorted view from last to first, so deleting an entry does not
                // shift the positions still to be visited. Equal keys sit next to each other in
                // the sort, so comparing each key with the one seen just before finds duplicates.
                for (int i = dvConditie.Count - 1; i > -1; i--)
                {

                    if (check == dvConditie[i][StringTable.cau(4411)].ToString()) // deze code is toegevoegd omdat er dubbelen voorkomen
                    {
                        dvConditie[i].Delete();
                    }
                    check = dvConditie[i][StringTable.cau(4411)].ToString();
                }
                if (bMoet)
                { // toevoegen aan de condities regeling
                    // The bar maximum is the number of remaining conditions, so each loop pass
                    // below advances it by exactly one.
                    PositionProgressPanel(0, dvConditie.Count + 1);
                    progressGroup.Visible = true;
                    progressGroup.BringToFront();
                    progressBar.Value = 0; progressBar.Maximum = dvConditie.Count;
                    progressBar.CenterText = "Bestaande data verwerken";

                    OdbcCommand insertCommand = connection.CreateCommand();
                    // All inserts share one transaction. An exception on any row rolls back every
                    // insert made so far, shows the message and leaves the export running.
                    OdbcTransaction transaction = connection.BeginTransaction();
                    insertCommand.Transaction = transaction;
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        int i2 = 0;

                        foreach (DataRowView drv in dvConditie)
                        {
                            // Only keys longer than five characters are inserted. Shorter rows
                            // still move the progress bar and stay in ds for the XML.
                            if (drv[StringTable.cau(4411)].ToString().Length > 5)
                            {
                                // Quotes in the description are doubled in the same way SqlText
                                // does, because the text is concatenated straight into the insert
                                // statement.
                                string sOmschrijving = drv[StringTable.cau(5082)].ToString().Replace("'", "''");
                                insertCommand.CommandText = StringTable.cau(25531) + SqlText(clientName) + "','" + SqlText(drv[StringTable.cau(4411)].ToString().Trim()) + "','" + sOmschrijving + StringTable.cau(6275);

                                Console.WriteLine(insertCommand.CommandText);
                                insertCommand.ExecuteNonQuery();
                            }
                            progressBar.Value = progressBar.Value + 1;
                            progressBar.Refresh();
                            i2++;
                            // Every 25 rows pending window messages are processed, so the form
                            // keeps repainting during a long insert.
                            if (i2 == 25)
                            {
                                Application.DoEvents();
                                i2 = 0;
                            }

                        }

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        MessageBox.Show(ex.Message);
                    }
                    Cursor.Current = Cursors.Default;
                }

                // opkuis
                dvRem.Dispose();
                ds1.Dispose();
                dvRaster.Dispose();
                ds3.Dispose();
                dvInt.Dispose();
                ds3.Dispose();
                dvConditie.Dispose();

                // Resets the progress display whether or not any inserts ran.
                progressBar.Value = 0;
                progressBar.CenterText = "";
                progressGroup.Visible = false;


            }
            // The grid is built from ds as it is in memory. On the derivation path that includes
            // the derived rows and excludes those deleted as duplicates, even when the user chose
            // not to store them.
            DataView dvRemredB = new DataView(ds2.Tables[0], "", StringTable.cau(5547), DataViewRowState.CurrentRows); // om bij opbouw conditie grid de overzetten te kunen doen vanuit de tabel remreden voor de huidige remsoort
            DataView dvCondR = new DataView(ds.Tables[0], "", StringTable.cau(4411), DataViewRowState.CurrentRows); // model van het grid later


            // The main table gets four columns: a group value, the condition key, a fixed value
            // taken from the string table, and a description.
            DataSet mainDS = new DataSet();
            mainDS.Tables.Add(StringTable.cau(11548));
            mainDS.Tables[StringTable.cau(11548)].Columns.Add(StringTable.cau(17879));
            mainDS.Tables[StringTable.cau(11548)].Columns.Add(StringTable.cau(4411));
            mainDS.Tables[StringTable.cau(11548)].Columns.Add(StringTable.cau(25160));
            mainDS.Tables[StringTable.cau(11548)].Columns.Add(StringTable.cau(5141));

            string vorigeKop = "";
            // Rows arrive sorted by key, so all keys with the same first two characters follow
            // each other and form one group named kop.
            foreach (DataRowView drc in dvCondR)
            {
                bool bKop = false;
                string kop = "";
                if (drc[StringTable.cau(4411)].ToString().Trim().Length > 1)
                {
                    // kop is the first two characters of the key plus a fixed suffix. A key of one
                    // character or less leaves kop empty.
                    kop = drc[StringTable.cau(4411)].ToString().Trim().Substring(0, 2) + StringTable.cau(10590);
                }
                // On the first row of a new group, the two-character prefix is looked up in
                // dvRemredB. If it is found, a heading row is added with kop in both the group and
                // key columns.
                if (kop != vorigeKop)
                {
                    int rowptr = dvRemredB.Find(kop.Substring(0, 2));
                    if (rowptr > -1)
                    {
                        DataRow drk = mainDS.Tables[StringTable.cau(11548)].Rows.Add(new object[] { });
                        drk[StringTable.cau(17879)] = kop;
                        drk[StringTable.cau(4411)] = kop;
                        drk[StringTable.cau(25160)] = StringTable.cau(15915);
                        drk[StringTable.cau(5141)] = "";
                        // The heading gets the lookup description, capitalized, only when both the
                        // condition description and the lookup description are longer than one
                        // character; otherwise it stays empty.
                        if (drc[StringTable.cau(5082)].ToString().Trim().Length > 1 && dvRemredB[rowptr][StringTable.cau(5141)].ToString().Length > 1)
                        {
                            drk[StringTable.cau(5141)] = dvRemredB[rowptr][StringTable.cau(5141)].ToString().Substring(0, 1).ToUpper() + dvRemredB[rowptr][StringTable.cau(5141)].ToString().Trim().Substring(1).ToLower();
                        }
                        bKop = true;
                    }
                    vorigeKop = kop;
                    // When the group's first condition has a key other than kop, the condition
                    // itself is added as a row under its group.
                    if (kop != drc[StringTable.cau(4411)].ToString().Trim())
                    {
                        DataRow drr = mainDS.Tables[StringTable.cau(11548)].Rows.Add(new object[] { });
                        drr[StringTable.cau(17879)] = kop;
                        drr[StringTable.cau(4411)] = drc[StringTable.cau(4411)].ToString().Trim();
                        drr[StringTable.cau(25160)] = StringTable.cau(15915);
                        drr[StringTable.cau(5141)] = drc[StringTable.cau(5082)].ToString().Trim();
                    }
                }
                // Rows that did not produce a heading row in this pass are added as ordinary rows
                // under their kop.
                if (!bKop)
                {
                    DataRow drr = mainDS.Tables[StringTable.cau(11548)].Rows.Add(new object[] { });
                    drr[StringTable.cau(17879)] = kop;
                    drr[StringTable.cau(4411)] = drc[StringTable.cau(4411)].ToString().Trim();
                    drr[StringTable.cau(25160)] = StringTable.cau(15915);
                    drr[StringTable.cau(5141)] = drc[StringTable.cau(5082)].ToString().Trim();
                }
            }

            // vullen van dataset ten einde de volgorde door de gebruiker te kunnen bepalen en ook wijzigen van omschrivingen te kiunnen doors geven en toevoegen van nieuwe
            DataSet dsMicro = new DataSet();
            // dsMicro has seven text columns. Its rows come from the query below, and the table is
            // copied into mainDS as a whole.
            dsMicro.Tables.Add(StringTable.cau(9684));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11644));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(9884));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(5141));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11623));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11548));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(11527));
            dsMicro.Tables[StringTable.cau(9684)].Columns.Add(StringTable.cau(25202));

            CurrentQuery = StringTable.cau(9747) + SqlText(clientName) + "'";

            // When bQuest is set, an extra text is appended to the query.
            if (bQuest)
            {
                CurrentQuery = CurrentQuery + StringTable.cau(25215);
            }


            // This adapter is built directly rather than through CreateAdapter, so no null check
            // applies to this query.
            ODA = new OdbcDataAdapter(CurrentQuery, connection);
            DataSet dc = new DataSet();
            ODA.Fill(dc);
            // vullen eerst huidige reden

            if (dc != null)
            {
                // bVervang starts true. The first row whose read of the column fails sets it
                // false, and all later rows skip that read and keep an empty value.
                bool bVervang = true;
                foreach (DataRow drt in dc.Tables[0].Rows)
                {
                    DataRow dri = dsMicro.Tables[StringTable.cau(9684)].Rows.Add(new object[] { });
                    dri[StringTable.cau(11644)] = drt[StringTable.cau(4411)].ToString().Trim();
                    dri[StringTable.cau(5141)] = drt[StringTable.cau(5082)].ToString().Trim();
                    dri[StringTable.cau(9884)] = drt[StringTable.cau(5916)].ToString().Trim();
                    dri[StringTable.cau(11623)] = drt[StringTable.cau(11305)].ToString().Trim();
                    // Builds the same three-part key as the derived condition rows, so these rows
                    // can be matched to the main table by key.
                    dri[StringTable.cau(11548)] = drt[StringTable.cau(5226)].ToString().Trim() + drt[StringTable.cau(5337)].ToString().Trim() + drt[StringTable.cau(5264)].ToString().Trim();
                    dri[StringTable.cau(11527)] = "";
                    if (bVervang)
                    {
                        try
                        {
                            dri[StringTable.cau(11527)] = drt[StringTable.cau(11527)].ToString();
                        }
                        catch
                        {
                            bVervang = false;
                        }
                    }
                    dri[StringTable.cau(25202)] = "";
                    // A failure reading this column is swallowed for each row separately, leaving
                    // the value empty.
                    try
                    {
                        dri[StringTable.cau(25202)] = drt[StringTable.cau(16291)].ToString();
                    }
                    catch
                    {
                    }

                }
            }
            // A DataTable can belong to only one DataSet at a time, so each table is copied before
            // being added to mainDS.
            mainDS.Tables.Add(dsMicro.Tables[StringTable.cau(9684)].Copy());

            dsMicro.Dispose();
            dc.Dispose();
            ODA.Dispose();
            // volgnummers en noteerswaardig
            CurrentQuery = StringTable.cau(28774) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            DataSet dt = new DataSet();

            // With no adapter, an empty two-column table with the expected name is created, so
            // mainDS still contains a table of that name.
            if (ODA == null)
            {
               // hier plak er defaults aan voor mjp
                dt.Tables.Add(StringTable.cau(9907));
                dt.Tables[StringTable.cau(9907)].Columns.Add(StringTable.cau(5693));
                dt.Tables[StringTable.cau(9907)].Columns.Add(StringTable.cau(5082));
            }

            else
            {
                ODA.Fill(dt);
                // Fill names its first table "Table". Renaming it lets the Copy line find it by
                // the name that the fallback branch also uses.
                dt.Tables[0].TableName = StringTable.cau(9907);
            }
            mainDS.Tables.Add(dt.Tables[StringTable.cau(9907)].Copy());

            CurrentQuery = StringTable.cau(25296) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            if (ODA == null)
            {

                // hier plak er defaults aan voor mjp
                dt.Tables.Add(StringTable.cau(25338));
                dt.Tables[StringTable.cau(25338)].Columns.Add(StringTable.cau(4411));
                dt.Tables[StringTable.cau(25338)].Columns.Add(StringTable.cau(5082));

            }
            else
            {
                ODA.Fill(dt);
                dt.Tables[0].TableName = StringTable.cau(25338);
            }
            mainDS.Tables.Add(dt.Tables[StringTable.cau(25338)].Copy());


            CurrentQuery = StringTable.cau(29167) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();

            if (ODA == null)
            {
                dt.Tables.Add(StringTable.cau(25319));
                dt.Tables[StringTable.cau(25319)].Columns.Add(StringTable.cau(4411));
                dt.Tables[StringTable.cau(25319)].Columns.Add(StringTable.cau(5082));

            }
            else
            {
                ODA.Fill(dt);
                dt.Tables[0].TableName = StringTable.cau(25319);
            }
            mainDS.Tables.Add(dt.Tables[StringTable.cau(25319)].Copy());


            // voegen nog de namensreeksen voor de geactiveerde schermen vanuit waarop oproepen mogelijk in mjp deel
            CurrentQuery = StringTable.cau(25312) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            // These five queries have no null check on the adapter. Each result is renamed, and
            // its code and description columns are renamed to shared names, so the tables have a
            // common column layout in the XML.
            ODA.Fill(dt);
            dt.Tables[0].TableName = StringTable.cau(9916);
            dt.Tables[StringTable.cau(9916)].Columns[StringTable.cau(4411)].ColumnName = StringTable.cau(15877);
            dt.Tables[StringTable.cau(9916)].Columns[StringTable.cau(25274)].ColumnName = StringTable.cau(22581);
            mainDS.Tables.Add(dt.Tables[StringTable.cau(9916)].Copy());

            CurrentQuery = StringTable.cau(25250) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = StringTable.cau(9913);
            dt.Tables[StringTable.cau(9913)].Columns[StringTable.cau(4411)].ColumnName = StringTable.cau(15877);
            dt.Tables[StringTable.cau(9913)].Columns[StringTable.cau(25274)].ColumnName = StringTable.cau(22581);
            mainDS.Tables.Add(dt.Tables[StringTable.cau(9913)].Copy());

            CurrentQuery = StringTable.cau(25980) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = StringTable.cau(9910);
            dt.Tables[StringTable.cau(9910)].Columns[StringTable.cau(4411)].ColumnName = StringTable.cau(15877);
            dt.Tables[StringTable.cau(9910)].Columns[StringTable.cau(25274)].ColumnName = StringTable.cau(22581);
            mainDS.Tables.Add(dt.Tables[StringTable.cau(9910)].Copy());

            CurrentQuery = StringTable.cau(25910) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = StringTable.cau(14232);
            dt.Tables[StringTable.cau(14232)].Columns[StringTable.cau(4411)].ColumnName = StringTable.cau(15877);
            dt.Tables[StringTable.cau(14232)].Columns[StringTable.cau(25274)].ColumnName = StringTable.cau(22581);
            mainDS.Tables.Add(dt.Tables[StringTable.cau(14232)].Copy());

            CurrentQuery = StringTable.cau(26048) + SqlText(clientName) + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = StringTable.cau(26090);
            // This table has three of its columns renamed: one to the code column name used in
            // dsMicro, one to another column name, and one to the name of the sequence table added
            // above.
            dt.Tables[StringTable.cau(26090)].Columns[StringTable.cau(5916)].ColumnName = StringTable.cau(9884);
            dt.Tables[StringTable.cau(26090)].Columns[StringTable.cau(6101)].ColumnName = StringTable.cau(26007);
            dt.Tables[StringTable.cau(26090)].Columns[StringTable.cau(5784)].ColumnName = StringTable.cau(9907);
            mainDS.Tables.Add(dt.Tables[StringTable.cau(26090)].Copy());

            // If this optional query or its fill fails, the table is instead built from the form's
            // in-memory dataSet, filtered and sorted by fixed texts.
            try
            {
                CurrentQuery = StringTable.cau(26000) + SqlText(clientName) + "'";
                ODA = CreateAdapter(CurrentQuery, connection);
                dt = new DataSet();
                ODA.Fill(dt);
                dt.Tables[0].TableName = StringTable.cau(1228);
                mainDS.Tables.Add(dt.Tables[StringTable.cau(1228)].Copy());
            }
            catch
            {
                dt.Tables.Add(StringTable.cau(1228));
                dt.Tables[StringTable.cau(1228)].Columns.Add(StringTable.cau(15877));
                dt.Tables[StringTable.cau(1228)].Columns.Add(StringTable.cau(22581));
                try
                {
                    // Any failure while filling the fallback table is swallowed; the table is
                    // still added with whatever rows it received.
                    DataView dvRemredMic = new DataView(dataSet.Tables[0], StringTable.cau(25693), StringTable.cau(25676), DataViewRowState.CurrentRows);
                    if (dvRemredMic.Count > 0)
                    {
                        foreach (DataRowView drrm in dvRemredMic)
                        {
                            DataRow dr4 = dt.Tables[StringTable.cau(1228)].Rows.Add(new object[] { });
                            dr4[StringTable.cau(15877)] = drrm[StringTable.cau(4411)].ToString().Trim();
                            dr4[StringTable.cau(25718)] = drrm[StringTable.cau(5141)].ToString().Trim();
                        }
                    }
                    dvRemredMic.Dispose();
                }
                catch
                {
                }
                mainDS.Tables.Add(dt.Tables[StringTable.cau(1228)].Copy());
            }

            string sMjpDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath) ;
            // The file name is the executable's directory plus "\conditie", the trimmed client
            // name and ".xml", so a client "ABC " gives "conditieABC.xml". An existing file with
            // that name is overwritten.
            mainDS.WriteXml(sMjpDir + @"\conditie" + clientName.Trim() + ".xml");

            mainDS.Dispose();

            dvCondR.Dispose();
            dvRemredB.Dispose();
            ds2.Dispose();
            ds.Dispose();
            //tabel opbouw conditieregeling klaar

            connection.Close();

            // The completion message is shown modally after the connection is closed, then
            // disposed.
            to_messagebox vae = new to_messagebox("Conditieregeling toevoegen", StringTable.cau(25717), 2000, StatusLabel2);

            vae.ShowDialog();
            vae.Dispose();

        }

        private static string SqlText(object value)
        {
            // Convert.ToString turns null and DBNull into an empty string, and each quote is
            // doubled, so "it's" becomes "it''s" inside a quoted SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Does nothing when no list item is focused. Otherwise the focused item's Tag is the
        /// source of every filter value used below.
        /// </summary>
        private void EditSequenceNumbers(object sender, System.EventArgs e)
        {
            if (itemList.FocusedItem == null)
                return;
            string id = itemList.FocusedItem.Tag.ToString();
            string[] st;
			string sql;
            OdbcDataAdapter nc;

            // The tag is split on '|'; parts 0 to 5, 7 and 13 are used below, so a tag with fewer
            // than 14 parts throws here.
            st = id.Split('|');

            // lezen van db laten zien toevoegen afsluiten en ook ds prepareren

            sql = StringTable.cau(25697) + SqlText(clientName) + StringTable.cau(1863) + SqlText(st[0]) +
                StringTable.cau(1906) + SqlText(st[1]) + StringTable.cau(12784) + SqlText(st[2]) +
                StringTable.cau(21250) + SqlText(st[3]) + StringTable.cau(21299) + SqlText(st[4]) +
                StringTable.cau(21280) + SqlText(st[5]) + StringTable.cau(21440) + SqlText(st[7]) +
                StringTable.cau(24149) + SqlText(st[13]) + "'";

            nc = OpenAdapter(sql);
            DataSet dataSetNew = new DataSet();
            nc.Fill(dataSetNew);
            nc.Dispose();
            // If no rows match, the method returns silently and the dialog is never shown.
            if (dataSetNew.Tables[0].Rows.Count == 0)
                return;
            dataSetNew.Tables[0].TableName = StringTable.cau(4762);

            // de volgnummers opvragen en dubbelen eruit halen
            DataView dvVolgorde = new DataView(dataSetNew.Tables[0], "", StringTable.cau(7126), DataViewRowState.CurrentRows);
            string check = "";
            foreach (DataRowView drv in dvVolgorde)
            {
                if (check == drv[StringTable.cau(7126)].ToString())
                {
                    drv.Delete();
                }
                else
                {
                    check = drv[StringTable.cau(7126)].ToString();
                }
            }
            // ToTable copies only the rows still current in the view. The result replaces the
            // original table under the same name, so it stays the first table.
            DataTable dtVolgorde = dvVolgorde.ToTable();
            dataSetNew.Tables.Remove(StringTable.cau(4762));
            dataSetNew.Tables.Add(dtVolgorde);
            dataSetNew.Tables[0].TableName = StringTable.cau(4762);

            // The second query uses the same filters as the first but without part 13 of the tag;
            // its result is added as a second table.
            sql = StringTable.cau(25826) + SqlText(clientName) + StringTable.cau(1863) + SqlText(st[0]) +
                StringTable.cau(1906) + SqlText(st[1]) + StringTable.cau(12784) + SqlText(st[2]) +
                StringTable.cau(21250) + SqlText(st[3]) + StringTable.cau(21299) + SqlText(st[4]) +
                StringTable.cau(21280) + SqlText(st[5]) + StringTable.cau(21440) + SqlText(st[7]) + "'";

            nc = OpenAdapter(sql);
            DataSet dsExtra = new DataSet();
            nc.Fill(dsExtra);
            nc.Dispose();
            dsExtra.Tables[0].TableName = StringTable.cau(4855);
            dataSetNew.Tables.Add(dsExtra.Tables[0].Copy());
            dsExtra.Dispose();

            // The third query filters on part 13 of the tag in lower case.
            sql = StringTable.cau(25760) + SqlText(clientName) + StringTable.cau(26487) + SqlText(st[13].ToString().ToLower()) + "'";

            nc = OpenAdapter(sql);
            dsExtra = new DataSet();
            nc.Fill(dsExtra);
            nc.Dispose();
            dsExtra.Tables[0].TableName = StringTable.cau(26465);
            dataSetNew.Tables.Add(dsExtra.Tables[0].Copy());
            dsExtra.Dispose();

                volgnummers volnum=new volgnummers();

                // The dialog receives the whole DataSet with all three tables; its bSave flag
                // tells whether the user chose to store the changes.
                volnum.dsReeks=dataSetNew;
        
                dataSetNew.Dispose();
                volnum.ShowDialog();

                // Leaving the dialog without saving ends the method with no database or list
                // changes.
                if (!volnum.bSave)
                {
                    volnum.Dispose();
                    return;
                }

                // The dialog's possibly edited DataSet replaces the local reference; the loops
                // below read its sequence table.
                dataSetNew=volnum.dsReeks;



                volnum.Dispose();
         

    

            // First pass. For each row whose number was changed, the statements are built with the
            // new number plus 10000. The second loop reads the same rows again.
            foreach (DataRow dr in dataSetNew.Tables[StringTable.cau(4762)].Rows)
            {
                Cursor.Current = Cursors.WaitCursor;
                // One column holds the number the row currently has in the list tag, the other the
                // number chosen in the dialog; rows where the two match are skipped.
                if (dr[StringTable.cau(7126)].ToString().Trim() != dr[StringTable.cau(15891)].ToString().Trim()) // aanpassen in db echt dus
                {
                    // Int32.Parse throws if the edited number is not an integer. Example: old 3,
                    // new 5 gives 10005 in this pass.
                    int nwVolgNummer = (Int32.Parse(dr[StringTable.cau(7126)].ToString()) + 10000);      // we moeten binnen de range van 10.000 zitten
                    // The key text places the +10000 value first and the row's current number at
                    // its end. Every text part and value is concatenated, with values passed
                    // through SqlText.
                    string key = StringTable.cau(26474) + nwVolgNummer + StringTable.cau(26394) + SqlText(clientName) +
                        StringTable.cau(1863) + SqlText(dr[StringTable.cau(6968)]) +
                        StringTable.cau(1906) + SqlText(dr[StringTable.cau(6945)]) +
                        StringTable.cau(12784) + SqlText(dr[StringTable.cau(865)]) +
                        StringTable.cau(21250) + SqlText(dr[StringTable.cau(5202)]) +
                        StringTable.cau(21299) + SqlText(dr[StringTable.cau(5226)]) +
                        StringTable.cau(21280) + SqlText(dr[StringTable.cau(5337)]) +
                        StringTable.cau(21440) + SqlText(dr[StringTable.cau(5264)]) +
                        StringTable.cau(21457) + SqlText(dr[StringTable.cau(15891)]) + "'";

                    // The same key follows five different fixed statement texts, each run on its
                    // own through ExecuteSql. The first statement also receives the row's value
                    // from one more column.
                    sql = StringTable.cau(26420) + key + StringTable.cau(26425) + SqlText(dr[StringTable.cau(5524)]) + "'";
                    ExecuteSql(sql);
                    sql = StringTable.cau(26583) + key;
                    ExecuteSql(sql);
                    sql = StringTable.cau(26584) + key;
                    ExecuteSql(sql);
                    sql = StringTable.cau(26573) + key;
                    ExecuteSql(sql);
                    sql = StringTable.cau(26622) + key;
                    ExecuteSql(sql);

                    string id1 = "";
                    string ref1="";
                    // Rebuilds the tag twice with part 6 replaced: ref1 with the current number
                    // and id1 with the new one. The last part is appended without a trailing
                    // separator.
                    for (int i = 0; i < st.Length - 1; i++)
                    {
                        if (i != 6)
                        {
                            ref1 = ref1 + st[i] + "|";
                            id1 = id1 + st[i] + "|";
                        }
                        else
                        {
                            ref1 = ref1 + dr[StringTable.cau(15891)].ToString() + "|";
                            id1 = id1 + dr[StringTable.cau(7126)].ToString() + "|";
                        }
                    }
                    ref1 = ref1 + st[st.Length - 1];
                    id1 = id1 + st[st.Length - 1];

                    // Only the first list item whose tag equals ref1 gets the new tag.
                    for (int i = 0; i < itemList.Items.Count; i++)
                    {
                        if (itemList.Items[i].Tag.ToString() == ref1)
                        {
                            itemList.Items[i].Tag = id1;
                            break;
                        }

                    }
				}

                Cursor.Current = Cursors.Default;
            }

            // toevoegen
            foreach (DataRow dr in dataSetNew.Tables[StringTable.cau(4762)].Rows)
            {
                if (dr[StringTable.cau(7126)].ToString().Trim() != dr[StringTable.cau(15891)].ToString().Trim()) // aanpassen in db echt dus
                {
                    int nwVolgNummer = (Int32.Parse(dr[StringTable.cau(7126)].ToString()) + 10000);
                    string key = StringTable.cau(26474) + SqlText(dr[StringTable.cau(7126)].ToString().Trim()) + StringTable.cau(26394) + SqlText(clientName) +
                        StringTable.cau(1863) + SqlText(dr[StringTable.cau(6968)]) +
                        StringTable.cau(1906) + SqlText(dr[StringTable.cau(6945)]) +
                        StringTable.cau(12784) + SqlText(dr[StringTable.cau(865)]) +
                        StringTable.cau(21250) + SqlText(dr[StringTable.cau(5202)]) +
                        StringTable.cau(21299) + SqlText(dr[StringTable.cau(5226)]) +
                        StringTable.cau(21280) + SqlText(dr[StringTable.cau(5337)]) +
                        StringTable.cau(21440) + SqlText(dr[StringTable.cau(5264)]) +
                        StringTable.cau(21457) + nwVolgNummer + "'";

                    sql = StringTable.cau(26420) + key + StringTable.cau(26425) + SqlText(dr[StringTable.cau(5524)]) + "'";
                    ExecuteSql(sql);
                    sql = StringTable.cau(26583) + key;
                    ExecuteSql(sql);
                    sql = StringTable.cau(26584) + key;
                    ExecuteSql(sql);
                    sql = StringTable.cau(26573) + key;
                    ExecuteSql(sql);
                    sql = StringTable.cau(26622) + key;
                    ExecuteSql(sql);

                    string id1 = "";
                    string ref1="";

                    // Rebuilds ref1 and id1 for this pass in the same way as the first pass.
                    for (int i = 0; i < st.Length - 1; i++)
                    {
                        if (i != 6)
                        {
                            ref1 = ref1 + st[i] + "|";
                            id1 = id1 + st[i] + "|";
                        }
                        else
                        {
                            ref1 = ref1 + dr[StringTable.cau(15891)].ToString() + "|";
                            id1 = id1 + dr[StringTable.cau(7126)].ToString() + "|";
                        }
                    }
                    ref1 = ref1 + st[st.Length - 1];
                    id1 = id1 + st[st.Length - 1];


                    // Again only the first list item whose tag equals ref1 is changed.
                    for (int i = 0; i < itemList.Items.Count; i++)
                    {
                        if (itemList.Items[i].Tag.ToString() == ref1)
                        {
                            itemList.Items[i].Tag = id1;
                            break;
                        }

                    }

                }

                Cursor.Current = Cursors.Default;

            }
		
			// The returned DataSet is disposed once both passes are done.
			dataSetNew.Dispose();
        }

    }
}
