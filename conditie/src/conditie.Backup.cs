/*
 * Exports the focused detail entry to a backup file and imports such a file back, with helpers
 * that query or delete Conditie data by composite number, province, municipality, place, owner and
 * number. Export and import both use connectionString, clientName and the database label in
 * statusLabel3.Text. The import accepts a file only when its bestandinfo row names that label and
 * its conditie row names clientName as inspector. The string 'NOT FOUND', quotes included, is what
 * the number search returns for an unknown key and what the import treats as a missing card.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Xml;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns the lowest two-digit Inspecteur code not yet used for this key and date, or 'NOT
        /// FOUND' with its quotes when no row matches. Example: existing codes 00, 01 and 03 give
        /// 02; with only 05 present, 00 is returned.
        /// </summary>
        private String GenerateUniqueNumber(String[] sParameters, String sConn, String sDatum1)
        {
            String[] sSelect = new String[]{
                "select Inspecteur from Conditie where ",
                clientName,
                " Nederland.dbo.Samengesteld_nummer (Nr_provincie, Nr_gemeente, Plaats, Eigenaar, Nummer) = ?",
                " and Nr_provincie = ?",
                " and Nr_gemeente = ?",
                " and Plaats = ?",
                " and Eigenaar = ?",
                " and Nummer = ?",
                " and convert(varchar(16),Conditie_datum,120) = ?"
            };

            OdbcDataAdapter adap = OpenAdapter(String.Concat(sSelect));
            // The seven values fill the seven placeholders in order. sConn takes the fourth, the
            // Plaats position, so sParameters[3] is not used. sDatum1 is compared with the date
            // converted by style 120 and cut to 16 characters, yyyy-mm-dd hh:mi.
            AddQueryParameters(adap, sParameters[0], sParameters[1], sParameters[2], sConn, sParameters[4], sParameters[5], sDatum1);
            DataSet ds1 = new DataSet();
            adap.Fill(ds1);
            adap.Dispose();

            if (ds1.Tables[0].Rows.Count==0)
            {
                ds1.Dispose();
                return "'NOT FOUND'";
            }

            // Find searches on the sort key, so the view must be sorted on Inspecteur; the empty
            // filter keeps all current rows.
            DataView dvData = new DataView(ds1.Tables[0], "", "Inspecteur" , DataViewRowState.CurrentRows);

            int iLocation = 0;

            String sInspecteur = "";

	        bool bFound = false;

            // The loop stops at the first code that Find does not locate, and it always stops
            // because the table holds a finite number of rows.
            while(!bFound)
            {
                sInspecteur = iLocation.ToString();
                // Values below 10 get a leading zero, so 7 becomes 07; from 100 on the code has
                // three digits.
                if (iLocation < 10) sInspecteur = "0" + iLocation.ToString();
                int iRet= dvData.Find(sInspecteur);
                if (iRet == -1)
                {
                    bFound = true;
                }
                else
                    iLocation++;
            }
            
            dvData.Dispose();
            ds1.Dispose();

            return sInspecteur;

        }

        /// <summary>
        /// For each row with a non-empty column 8, deletes the matching rows from five tables. All
        /// rows share one transaction, so one failing statement undoes the deletes of every row.
        /// conn must already be open, and it is not closed here.
        /// </summary>
        private void InsertRecordsInTransaction(DataRow[] dtInspecteur, OdbcConnection conn)
        {

            OdbcCommand cmd = conn.CreateCommand();

            // Start performing DML statements
            OdbcTransaction transaction = conn.BeginTransaction();
            cmd.Transaction = transaction;

            try
            {
                foreach (DataRow dRow in dtInspecteur)
                {
                    // Column 20 holds the '|'-separated key. Parts 0, 1 and 3 to 7 are used, so it
                    // needs at least eight parts.
                    String[] sParameters = dRow[20].ToString().Split(new Char[] { '|' });

                    if (dRow[8].ToString() != "")
                    {
                        // Column 9 supplies the first two values, its parts 7 and 13, so it needs
                        // at least fourteen parts. A shorter string throws inside the try and
                        // rolls everything back.
                        String[] sInspecteur = dRow[9].ToString().Split(new Char[] { '|' });

                        // The five deletes below take these values, in this order.
                        VulParameters(cmd, sInspecteur[7].ToString(), sInspecteur[13].ToString(), clientName, sParameters[0], sParameters[1],
                            sParameters[3], sParameters[4], sParameters[5], sParameters[6], sParameters[7]);
                        // Each delete has ten placeholders and reuses the parameters set above, so
                        // all five statements target the same key.
                        cmd.CommandText = "delete Inspecteur from Conditiepunten where Nr_provincie_conditie = ? and Nr_gemeente_conditie = ? and Conditiedatum = ?" +
                            " and Nr_provincie = ? and Nr_gemeente = ? and Plaats = ? and Eigenaar = ? and Nummer = ? and Meetpunt = ? and Opstelpunt = ?";
                        
                        Console.WriteLine(cmd.CommandText);
                        cmd.ExecuteNonQuery();					
                        cmd.CommandText = "delete Inspecteur from Conditie where Nr_provincie_conditie = ? and Nr_gemeente_conditie = ? and Conditiedatum = ?" +
                            " and Nr_provincie = ? and Nr_gemeente = ? and Plaats = ? and Eigenaar = ? and Nummer = ? and Meetpunt = ? and Opstelpunt = ?";
                        cmd.ExecuteNonQuery();						
                        cmd.CommandText = "delete Inspecteur from Meetkaartjes where Nr_provincie_conditie = ? and Nr_gemeente_conditie = ? and Conditiedatum = ?" +
                            " and Nr_provincie = ? and Nr_gemeente = ? and Plaats = ? and Eigenaar = ? and Nummer = ? and Meetpunt = ? and Opstelpunt = ?";
                        cmd.ExecuteNonQuery();												
                        cmd.CommandText = "delete Inspecteur from Boombeeld where Nr_provincie_conditie = ? and Nr_gemeente_conditie = ? and Conditiedatum = ?" +
                            " and Nr_provincie = ? and Nr_gemeente = ? and Plaats = ? and Eigenaar = ? and Nummer = ? and Meetpunt = ? and Opstelpunt = ?";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "delete Inspecteur from Conditiegebreken where Nr_provincie_conditie = ? and Nr_gemeente_conditie = ? and Conditiedatum = ?" +
                            " and Nr_provincie = ? and Nr_gemeente = ? and Plaats = ? and Eigenaar = ? and Nummer = ? and Meetpunt = ? and Opstelpunt = ?";
                        cmd.ExecuteNonQuery();
                    }
                }

                // Attempt to commit the transaction
                transaction.Commit();
            }
            catch (Exception eE)
            {
                // Attempt to rollback any changes
                transaction.Rollback();
                // A failure is reported only by this message box; after the rollback the method
                // returns normally to its caller.
                MessageBox.Show(eE.Message);
                Cursor.Current = Cursors.Default;

            }
       }

        /// <summary>
        /// Returns the first Inspecteur row for the composite number and measuring point, or null
        /// when the adapter cannot be made or nothing matches. The eight values in sNummer fill the
        /// eight placeholders in order, with sNummer[0] going to the composite number.
        /// </summary>
        private DataRow FindExistingRow(String[] sNummer, OdbcConnection conn)
        {
            String[] sSelect = new String[]{
                "select Inspecteur from Conditie where ",
                clientName,
                " Nederland.dbo.Samengesteld_nummer (Nr_provincie, Nr_gemeente, Plaats, Eigenaar, Nummer) = ?",
                " and Nr_provincie = ?",
                " and Nr_gemeente = ?",
                " and Plaats = ?",
                " and Eigenaar = ?",
                " and Nummer = ?",
                " and Meetpunt = ?",
                " and Opstelpunt = ?"
            };

            String sSQL = String.Concat(sSelect);

            OdbcDataAdapter adap = CreateAdapter(sSQL, conn);
            if (adap == null)
            {
                return null;
            }
            AddQueryParameters(adap, sNummer[0], sNummer[1], sNummer[2], sNummer[3], sNummer[4], sNummer[5], sNummer[6], sNummer[7]);

            DataSet ds1 = new DataSet();
            adap.Fill(ds1);

            if (ds1.Tables[0].Rows.Count == 0)
            {
                adap.Dispose();
                ds1.Dispose();
                return null;
            }

            // The returned row belongs to ds1's table, so ds1 is not disposed here.
            adap.Dispose();

            return ds1.Tables[0].Rows[0];

        }

        private void HandleEmptyEvent(object sender, EventArgs e)
        {

        }

        private void ExportSelectedItem(object sender, EventArgs e)
        {

            // Needs a focused item. Only indexes above 0 pass the check, so the item at index 0 is
            // never exported.
            int jnm = DetailListView.FocusedItem.Index;
            if (jnm > 0) {
                // Sub-item 1 holds '|'-separated parts. The first two go into the file name and to
                // _makebackup, so it needs at least two.
                String sData = DetailListView.FocusedItem.SubItems[1].Text;
                String[] sDate = sData.Split(new Char[] {'|' });
           
                OdbcConnection conn = new OdbcConnection();
                conn.ConnectionString = connectionString;
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                SaveDialog.Filter = "Alle bestanden (*.Json)|*.Json |XML file(*.xml)|*.xml";
                SaveDialog.Title = "Selecteer PK importbestand";
                // Example: item text A with parts X and Y suggests A_X_Y.Json.
                SaveDialog.FileName = DetailListView.FocusedItem.Text + "_" + sDate[0] + "_" + sDate[1] + ".Json";

                if (SaveDialog.ShowDialog() != DialogResult.OK) return;

                Cursor.Current = Cursors.WaitCursor;
                ReportExporter makebackup = new ReportExporter();
                // statusLabel3.Text is passed along as well; the import compares a file's database
                // field against this same label.
                bool bResult = makebackup._makebackup(conn,clientName,sDate[0],sDate[1],DetailListView.FocusedItem.Text,SaveDialog.FileName,statusLabel3.Text);
                conn.Dispose();
                Cursor.Current = Cursors.Default;

                if (bResult == true)
                {
                    MessageBox.Show("Meetkaart en bijbehorende filmpjes opgeslagen onder naam : " + SaveDialog.FileName,"CMWIN");
                }
                else
                {
                    MessageBox.Show("Fout bij opslaan van : " + SaveDialog.FileName, "CMWIN");
                }
            }
        }

        private void ImportBackupFile(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Alle bestanden (*.Json)|*.Json |XML file(*.xml)|*.xml";
            openFileDialog.Title = "Selecteer het te importeren bestand";
            openFileDialog.FileName = "";

            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            DataSet ds = new DataSet();
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                // The file is read as XML whatever its extension. DTDs are refused and no external
                // resource is resolved.
                using (XmlReader reader = XmlReader.Create(openFileDialog.FileName, settings))
                {
                    ds.ReadXml(reader);
                }

                // A missing bestandinfo table, row or column throws here and lands in the catch
                // below, which gives the same invalid-file message.
                if (ds.Tables["bestandinfo"].Rows[0]["database"].ToString() != statusLabel3.Text)
                {
                    MessageBox.Show("Ongeldige database in backupbestand : " + statusLabel3.Text + " - " +
                        ds.Tables["bestandinfo"].Rows[0]["database"].ToString(), "CMWIN - Fout");
                    ds.Dispose();
                    return;
                }

                if (ds.Tables["bestandinfo"].Rows[0]["aard"].ToString() != "conditiemeetkaart")
                {
                    MessageBox.Show("Ongeldige bestand voor backup", "CMWIN - Fout");
                    ds.Dispose();
                    return;
                }
            }
            catch 
            {
                MessageBox.Show("Ongeldige bestand voor backup", "CMWIN - Fout");
                ds.Dispose();
                return;
            }

            // Province and place are trimmed before they are used as query values; gemeente, owner
            // and number are used as read.
            String sProvincie = ds.Tables["conditie"].Rows[0]["Nr_provincie"].ToString().Trim();
            String sGemeente = ds.Tables["conditie"].Rows[0]["Nr_gemeente"].ToString();
            String sPlaats = ds.Tables["conditie"].Rows[0]["Plaats"].ToString().Trim();
            String sEigenaar = ds.Tables["conditie"].Rows[0]["Eigenaar"].ToString();
            String sNummer = ds.Tables["conditie"].Rows[0]["Nummer"].ToString();

            // Only the backup's own inspector may import it: the trimmed Inspecteur_User must
            // equal clientName exactly.
            if (clientName != ds.Tables["conditie"].Rows[0]["Inspecteur_User"].ToString().Trim())
            {
                MessageBox.Show("Aanmeldnaam van de inspecteur : " + clientName + " in backup is " +
                    ds.Tables["conditie"].Rows[0]["Inspecteur_User"].ToString(), "CMWIN - Fout");
                ds.Dispose();
                return;
            }

            OdbcConnection pkConn = new OdbcConnection();
            pkConn.ConnectionString = connectionString;
            try
            {
                pkConn.Open();
            }
            catch (Exception eE)
            {
                MessageBox.Show(eE.Message);
                return;
            }

            String sSelect = "select Nummer from Conditie where Nr_provincie = ? and Nr_gemeente = ? and Plaats = ?";
            OdbcDataAdapter adap = new OdbcDataAdapter(sSelect, pkConn);
            // ODBC binds ? placeholders by position, so the order of these AddWithValue calls
            // counts, not their names.
            adap.SelectCommand.Parameters.AddWithValue("@Nr_provincie", sProvincie);
            adap.SelectCommand.Parameters.AddWithValue("@Nr_gemeente", sGemeente);
            adap.SelectCommand.Parameters.AddWithValue("@Plaats", sPlaats);
            DataSet ds1 = new DataSet();
            adap.Fill(ds1);

            // Only the first Conditie row is checked for the 'NOT FOUND' marker.
            if (ds1.Tables[0].Rows.Count == 0 || ds1.Tables[0].Rows[0][0].ToString() == "'NOT FOUND'")
            {
                String sMessage = "Er bestaat geen conditiemeetkaart voor : " +
                    sProvincie + " - " +
                    sGemeente + " - " +
                    sPlaats + " - " + 
                    sEigenaar;
                MessageBox.Show(sMessage, "CMWIN - Fout");
                ds.Dispose();

                pkConn.Close();
                return;
            }

            sSelect = "select Nummer from Meetkaartjes where Nr_provincie = ? and Nr_gemeente = ? and Plaats = ?";

            adap = new OdbcDataAdapter(sSelect, pkConn);
            adap.SelectCommand.Parameters.AddWithValue("@Nr_provincie", sProvincie);
            adap.SelectCommand.Parameters.AddWithValue("@Nr_gemeente", sGemeente);
            adap.SelectCommand.Parameters.AddWithValue("@Plaats", sPlaats);
            ds1 = new DataSet();
            adap.Fill(ds1);
            Boolean bNewMeetkaart = false;
            // bNewMeetkaart becomes true when the backup's number already occurs among the
            // Meetkaartjes numbers for this place; the value only goes to the dialog.
            foreach (DataRow drNummer in ds1.Tables[0].Rows)
            {
                if (drNummer["Nummer"].ToString() == sNummer)
                {
                    bNewMeetkaart = true;
                    break;
                }
            }

            String[] sNummerInfo = new String[4];
            sNummerInfo[0] = sProvincie;
            sNummerInfo[1] = sGemeente;
            sNummerInfo[2] = sPlaats;
            sNummerInfo[3] = sEigenaar;

            backup_import importchoice = new backup_import();

            importchoice.dtNummer = ds1.Tables[0];
            importchoice.sMkNummer = sNummer;
            importchoice.sInfo = sNummerInfo;
            importchoice.bNewNummer = bNewMeetkaart;
            importchoice.ShowDialog();
            if (importchoice.bOk == false)
            {
                ds.Dispose();
                ds1.Dispose();
                pkConn.Close();
                importchoice.Dispose();
                return;
            }
            // The dialog may change the number, and its choice replaces the backup's own.
            sNummer = importchoice.sMkNummer;
            importchoice.Dispose();

            ds1.Dispose();
            // This is set to true in every case, so _ImportMeetkaart always receives true,
            // whatever the check above found.
            bNewMeetkaart = true;
            backup_import_mk batchformakebackup = new backup_import_mk();
            // The window is shown modeless, so the import call below runs while it is open; it is
            // closed and disposed after the result is reported.
            batchformakebackup.Show();
            bool bResult = batchformakebackup._ImportMeetkaart(pkConn,clientName,sNummer,bNewMeetkaart,ds,
                sProvincie,sPlaats,sDateFor);
            if (bResult == true)
            {
                MessageBox.Show("Meetkaart geimporteerd vanuit : " + openFileDialog.FileName, "CMWIN");
            }
            else
            {
                MessageBox.Show("Meetkaart niet geimporteerd vanuit : " + openFileDialog.FileName,"CMWIN");
            }
            batchformakebackup.Close();
            batchformakebackup.Dispose();
            pkConn.Dispose();
            ds.Dispose();
            return;
        }
    }
}
