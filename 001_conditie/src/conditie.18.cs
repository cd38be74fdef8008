using System;
using System.Data;
using System.Windows.Forms;

using CustomControls;
using System.Data.Odbc;
using System.IO;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
        private void ExportConditions()
        {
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
            OdbcDataAdapter ODA = CreateAdapter(TextResources.cau(24794) + clientName + "'", connection);
            if (ODA == null) // oeps geen provider
            {
                connection.Close();
                return;
            }
            DataSet ds = new DataSet();
            ODA.Fill(ds);
            ODA = CreateAdapter(TextResources.cau(24804) + clientName + "'", connection);
            if (ODA == null) // oeps geen provider
            {
                connection.Close();
                return;
            }
            DataSet ds2 = new DataSet();
            ODA.Fill(ds2);
            bool bMoet = false;
            if (ds.Tables[0].Rows.Count == 0) // omdat hij leeg is gaan we de tabel vullen
            {
                bMoet = false;
                if (MessageBox.Show("Geen conditieregeling beschikbaar, wilt u deze afleiden uit de informatie uit de database?", "Conditieregeling toevoegen", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    bMoet = true;
                }
                DataView dvRem = new DataView(ds2.Tables[0], "", TextResources.cau(5547), DataViewRowState.CurrentRows);

                ODA = CreateAdapter(TextResources.cau(25373) + clientName + "'", connection);
                if (ODA == null) // oeps geen provider
                {
                    connection.Close();
                    return;
                }
                DataSet ds1 = new DataSet();
                ODA.Fill(ds1);
                DataView dvRaster = new DataView(ds1.Tables[0], "", TextResources.cau(29488), DataViewRowState.CurrentRows);

                ODA = CreateAdapter(TextResources.cau(25383) + clientName + "'", connection);
                if (ODA == null) // oeps geen provider
                {
                    connection.Close();
                    return;
                }
                DataSet ds3 = new DataSet();

                ODA.Fill(ds3);
                DataView dvInt = new DataView(ds3.Tables[0], "", TextResources.cau(4411), DataViewRowState.CurrentRows);

                ODA = CreateAdapter(TextResources.cau(25537) + clientName + TextResources.cau(25579), connection);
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

                    if (dr[TextResources.cau(5226)].ToString().Trim().Length == 1) // dit is test voor het begin van  de table we passen het aan genereert anders een fout in update
                    {
                        dr[TextResources.cau(5226)] = "0" + dr[TextResources.cau(5226)].ToString().Trim();
                    }
                    if (dr[TextResources.cau(5337)].ToString().Trim().Length == 1) // dit is test voor het begin van  de table we passen het aan genereert anders een fout in update omdat de dataview dan niet goed vergelijkt
                    {
                        dr[TextResources.cau(5337)] = "0" + dr[TextResources.cau(5337)].ToString().Trim();
                    }

                    int rowptr = dvRem.Find(dr[TextResources.cau(5226)].ToString().Trim());
                    if (rowptr > -1)
                    {
                        medReden = dvRem[rowptr][TextResources.cau(5141)].ToString().Trim();
                    }

                    if (medReden.Length > 1) // basis is afgehandeld nu toervoegingen doen van int
                    {
                        medReden = medReden.Substring(0, 1).ToUpper() + medReden.Substring(1).ToLower();
                    }

                    object[] intkey = new object[2]; // opsplitsen in delen om correct type te checken om te voorkomen later aantal nullen aan te plakken

                    intkey[0] = dr[TextResources.cau(5226)].ToString().Trim();
                    intkey[1] = dr[TextResources.cau(5337)].ToString().Trim();
                    rowptr = dvRaster.Find(intkey);
                    if (rowptr > -1)
                    {
                        rasterCode = dvRaster[rowptr][TextResources.cau(5141)].ToString().Trim();
                        if (rasterCode.Length > 1)
                        {
                            rasterCode = rasterCode.Substring(0, 1).ToUpper() + rasterCode.Substring(1).ToLower();
                        }
                    }
                    medReden = medReden + " " + rasterCode;

                    rowptr = dvInt.Find(dr[TextResources.cau(5264)].ToString());
                    if (rowptr > -1)
                    {
                        rasterCode = dvInt[rowptr][TextResources.cau(5082)].ToString().Trim();
                    }
                    if (rasterCode.Length > 1)
                    {
                        rasterCode = rasterCode.Substring(0, 1).ToUpper() + rasterCode.Substring(1).ToLower();
                    }
                    if (medReden.Length > 0)
                    {

                        DataRow ndr = ds.Tables[0].Rows.Add(new object[] { });

                        ndr[TextResources.cau(4411)] = dr[TextResources.cau(5226)].ToString().Trim() + dr[TextResources.cau(5337)].ToString().Trim() + dr[TextResources.cau(5264)].ToString().Trim();
                        string omsluiting = medReden + " " + rasterCode;
                        if (omsluiting.Length > 128)
                            omsluiting = omsluiting.Substring(0, 127);
                        ndr[TextResources.cau(5082)] = omsluiting;

                    }

                }
                // nu naar de conditie regeling een update doen met teruglezen

                DataView dvConditie = new DataView(ds.Tables[0], "", TextResources.cau(4411), DataViewRowState.CurrentRows);
                string check = "";

                for (int i = dvConditie.Count - 1; i > -1; i--)
                {

                    if (check == dvConditie[i][TextResources.cau(4411)].ToString()) // deze code is toegevoegd omdat er dubbelen voorkomen
                    {
                        dvConditie[i].Delete();
                    }
                    check = dvConditie[i][TextResources.cau(4411)].ToString();
                }
                if (bMoet)
                { // toevoegen aan de condities regeling
                    PositionProgressPanel(0, dvConditie.Count + 1);
                    progressGroup.Visible = true;
                    progressGroup.BringToFront();
                    progressBar.Value = 0; progressBar.Maximum = dvConditie.Count;
                    progressBar.CenterText = "Bestaande data verwerken";

                    OdbcCommand insertCommand = connection.CreateCommand();
                    OdbcTransaction transaction = connection.BeginTransaction();
                    insertCommand.Transaction = transaction;
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        int i2 = 0;

                        foreach (DataRowView drv in dvConditie)
                        {
                            if (drv[TextResources.cau(4411)].ToString().Length > 5)
                            {
                                string sOmschrijving = drv[TextResources.cau(5082)].ToString().Replace("'", "''");
                                insertCommand.CommandText = TextResources.cau(25531) + SqlText(clientName) + "','" + SqlText(drv[TextResources.cau(4411)].ToString().Trim()) + "','" + sOmschrijving + TextResources.cau(6275);

                                Console.WriteLine(insertCommand.CommandText);
                                insertCommand.ExecuteNonQuery();
                            }
                            progressBar.Value = progressBar.Value + 1;
                            progressBar.Refresh();
                            i2++;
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

                progressBar.Value = 0;
                progressBar.CenterText = "";
                progressGroup.Visible = false;


            }
            DataView dvRemredB = new DataView(ds2.Tables[0], "", TextResources.cau(5547), DataViewRowState.CurrentRows); // om bij opbouw conditie grid de overzetten te kunen doen vanuit de tabel remreden voor de huidige remsoort
            DataView dvCondR = new DataView(ds.Tables[0], "", TextResources.cau(4411), DataViewRowState.CurrentRows); // model van het grid later


            DataSet mainDS = new DataSet();
            mainDS.Tables.Add(TextResources.cau(11548));
            mainDS.Tables[TextResources.cau(11548)].Columns.Add(TextResources.cau(17879));
            mainDS.Tables[TextResources.cau(11548)].Columns.Add(TextResources.cau(4411));
            mainDS.Tables[TextResources.cau(11548)].Columns.Add(TextResources.cau(25160));
            mainDS.Tables[TextResources.cau(11548)].Columns.Add(TextResources.cau(5141));

            string vorigeKop = "";
            foreach (DataRowView drc in dvCondR)
            {
                bool bKop = false;
                string kop = "";
                if (drc[TextResources.cau(4411)].ToString().Trim().Length > 1)
                {
                    kop = drc[TextResources.cau(4411)].ToString().Trim().Substring(0, 2) + TextResources.cau(10590);
                }
                if (kop != vorigeKop)
                {
                    int rowptr = dvRemredB.Find(kop.Substring(0, 2));
                    if (rowptr > -1)
                    {
                        DataRow drk = mainDS.Tables[TextResources.cau(11548)].Rows.Add(new object[] { });
                        drk[TextResources.cau(17879)] = kop;
                        drk[TextResources.cau(4411)] = kop;
                        drk[TextResources.cau(25160)] = TextResources.cau(15915);
                        drk[TextResources.cau(5141)] = "";
                        if (drc[TextResources.cau(5082)].ToString().Trim().Length > 1 && dvRemredB[rowptr][TextResources.cau(5141)].ToString().Length > 1)
                        {
                            drk[TextResources.cau(5141)] = dvRemredB[rowptr][TextResources.cau(5141)].ToString().Substring(0, 1).ToUpper() + dvRemredB[rowptr][TextResources.cau(5141)].ToString().Trim().Substring(1).ToLower();
                        }
                        bKop = true;
                    }
                    vorigeKop = kop;
                    if (kop != drc[TextResources.cau(4411)].ToString().Trim())
                    {
                        DataRow drr = mainDS.Tables[TextResources.cau(11548)].Rows.Add(new object[] { });
                        drr[TextResources.cau(17879)] = kop;
                        drr[TextResources.cau(4411)] = drc[TextResources.cau(4411)].ToString().Trim();
                        drr[TextResources.cau(25160)] = TextResources.cau(15915);
                        drr[TextResources.cau(5141)] = drc[TextResources.cau(5082)].ToString().Trim();
                    }
                }
                if (!bKop)
                {
                    DataRow drr = mainDS.Tables[TextResources.cau(11548)].Rows.Add(new object[] { });
                    drr[TextResources.cau(17879)] = kop;
                    drr[TextResources.cau(4411)] = drc[TextResources.cau(4411)].ToString().Trim();
                    drr[TextResources.cau(25160)] = TextResources.cau(15915);
                    drr[TextResources.cau(5141)] = drc[TextResources.cau(5082)].ToString().Trim();
                }
            }

            // vullen van dataset ten einde de volgorde door de gebruiker te kunnen bepalen en ook wijzigen van omschrivingen te kiunnen doors geven en toevoegen van nieuwe
            DataSet dsMicro = new DataSet();
            dsMicro.Tables.Add(TextResources.cau(9684));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(11644));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(9884));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(5141));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(11623));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(11548));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(11527));
            dsMicro.Tables[TextResources.cau(9684)].Columns.Add(TextResources.cau(25202));

            CurrentQuery = TextResources.cau(9747) + clientName + "'";

            if (bQuest)
            {
                CurrentQuery = CurrentQuery + TextResources.cau(25215);
            }


            ODA = new OdbcDataAdapter(CurrentQuery, connection);
            DataSet dc = new DataSet();
            ODA.Fill(dc);
            // vullen eerst huidige reden

            if (dc != null)
            {
                bool bVervang = true;
                foreach (DataRow drt in dc.Tables[0].Rows)
                {
                    DataRow dri = dsMicro.Tables[TextResources.cau(9684)].Rows.Add(new object[] { });
                    dri[TextResources.cau(11644)] = drt[TextResources.cau(4411)].ToString().Trim();
                    dri[TextResources.cau(5141)] = drt[TextResources.cau(5082)].ToString().Trim();
                    dri[TextResources.cau(9884)] = drt[TextResources.cau(5916)].ToString().Trim();
                    dri[TextResources.cau(11623)] = drt[TextResources.cau(11305)].ToString().Trim();
                    dri[TextResources.cau(11548)] = drt[TextResources.cau(5226)].ToString().Trim() + drt[TextResources.cau(5337)].ToString().Trim() + drt[TextResources.cau(5264)].ToString().Trim();
                    dri[TextResources.cau(11527)] = "";
                    if (bVervang)
                    {
                        try
                        {
                            dri[TextResources.cau(11527)] = drt[TextResources.cau(11527)].ToString();
                        }
                        catch
                        {
                            bVervang = false;
                        }
                    }
                    dri[TextResources.cau(25202)] = "";
                    try
                    {
                        dri[TextResources.cau(25202)] = drt[TextResources.cau(16291)].ToString();
                    }
                    catch
                    {
                    }

                }
            }
            mainDS.Tables.Add(dsMicro.Tables[TextResources.cau(9684)].Copy());

            dsMicro.Dispose();
            dc.Dispose();
            ODA.Dispose();
            // volgnummers en noteerswaardig
            CurrentQuery = TextResources.cau(28774) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            DataSet dt = new DataSet();

            if (ODA == null)
            {
               // hier plak er defaults aan voor mjp
                dt.Tables.Add(TextResources.cau(9907));
                dt.Tables[TextResources.cau(9907)].Columns.Add(TextResources.cau(5693));
                dt.Tables[TextResources.cau(9907)].Columns.Add(TextResources.cau(5082));
            }

            else
            {
                ODA.Fill(dt);
                dt.Tables[0].TableName = TextResources.cau(9907);
            }
            mainDS.Tables.Add(dt.Tables[TextResources.cau(9907)].Copy());

            CurrentQuery = TextResources.cau(25296) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            if (ODA == null)
            {

                // hier plak er defaults aan voor mjp
                dt.Tables.Add(TextResources.cau(25338));
                dt.Tables[TextResources.cau(25338)].Columns.Add(TextResources.cau(4411));
                dt.Tables[TextResources.cau(25338)].Columns.Add(TextResources.cau(5082));

            }
            else
            {
                ODA.Fill(dt);
                dt.Tables[0].TableName = TextResources.cau(25338);
            }
            mainDS.Tables.Add(dt.Tables[TextResources.cau(25338)].Copy());


            CurrentQuery = TextResources.cau(29167) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();

            if (ODA == null)
            {
                dt.Tables.Add(TextResources.cau(25319));
                dt.Tables[TextResources.cau(25319)].Columns.Add(TextResources.cau(4411));
                dt.Tables[TextResources.cau(25319)].Columns.Add(TextResources.cau(5082));

            }
            else
            {
                ODA.Fill(dt);
                dt.Tables[0].TableName = TextResources.cau(25319);
            }
            mainDS.Tables.Add(dt.Tables[TextResources.cau(25319)].Copy());


            // voegen nog de namensreeksen voor de geactiveerde schermen vanuit waarop oproepen mogelijk in mjp deel
            CurrentQuery = TextResources.cau(25312) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = TextResources.cau(9916);
            dt.Tables[TextResources.cau(9916)].Columns[TextResources.cau(4411)].ColumnName = TextResources.cau(15877);
            dt.Tables[TextResources.cau(9916)].Columns[TextResources.cau(25274)].ColumnName = TextResources.cau(22581);
            mainDS.Tables.Add(dt.Tables[TextResources.cau(9916)].Copy());

            CurrentQuery = TextResources.cau(25250) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = TextResources.cau(9913);
            dt.Tables[TextResources.cau(9913)].Columns[TextResources.cau(4411)].ColumnName = TextResources.cau(15877);
            dt.Tables[TextResources.cau(9913)].Columns[TextResources.cau(25274)].ColumnName = TextResources.cau(22581);
            mainDS.Tables.Add(dt.Tables[TextResources.cau(9913)].Copy());

            CurrentQuery = TextResources.cau(25980) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = TextResources.cau(9910);
            dt.Tables[TextResources.cau(9910)].Columns[TextResources.cau(4411)].ColumnName = TextResources.cau(15877);
            dt.Tables[TextResources.cau(9910)].Columns[TextResources.cau(25274)].ColumnName = TextResources.cau(22581);
            mainDS.Tables.Add(dt.Tables[TextResources.cau(9910)].Copy());

            CurrentQuery = TextResources.cau(25910) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = TextResources.cau(14232);
            dt.Tables[TextResources.cau(14232)].Columns[TextResources.cau(4411)].ColumnName = TextResources.cau(15877);
            dt.Tables[TextResources.cau(14232)].Columns[TextResources.cau(25274)].ColumnName = TextResources.cau(22581);
            mainDS.Tables.Add(dt.Tables[TextResources.cau(14232)].Copy());

            CurrentQuery = TextResources.cau(26048) + clientName + "'";
            ODA = CreateAdapter(CurrentQuery, connection);
            dt = new DataSet();
            ODA.Fill(dt);
            dt.Tables[0].TableName = TextResources.cau(26090);
            dt.Tables[TextResources.cau(26090)].Columns[TextResources.cau(5916)].ColumnName = TextResources.cau(9884);
            dt.Tables[TextResources.cau(26090)].Columns[TextResources.cau(6101)].ColumnName = TextResources.cau(26007);
            dt.Tables[TextResources.cau(26090)].Columns[TextResources.cau(5784)].ColumnName = TextResources.cau(9907);
            mainDS.Tables.Add(dt.Tables[TextResources.cau(26090)].Copy());

            try
            {
                CurrentQuery = TextResources.cau(26000) + clientName + "'";
                ODA = CreateAdapter(CurrentQuery, connection);
                dt = new DataSet();
                ODA.Fill(dt);
                dt.Tables[0].TableName = TextResources.cau(1228);
                mainDS.Tables.Add(dt.Tables[TextResources.cau(1228)].Copy());
            }
            catch
            {
                dt.Tables.Add(TextResources.cau(1228));
                dt.Tables[TextResources.cau(1228)].Columns.Add(TextResources.cau(15877));
                dt.Tables[TextResources.cau(1228)].Columns.Add(TextResources.cau(22581));
                try
                {
                    DataView dvRemredMic = new DataView(dataSet.Tables[0], TextResources.cau(25693), TextResources.cau(25676), DataViewRowState.CurrentRows);
                    if (dvRemredMic.Count > 0)
                    {
                        foreach (DataRowView drrm in dvRemredMic)
                        {
                            DataRow dr4 = dt.Tables[TextResources.cau(1228)].Rows.Add(new object[] { });
                            dr4[TextResources.cau(15877)] = drrm[TextResources.cau(4411)].ToString().Trim();
                            dr4[TextResources.cau(25718)] = drrm[TextResources.cau(5141)].ToString().Trim();
                        }
                    }
                    dvRemredMic.Dispose();
                }
                catch
                {
                }
            }

            string sMjpDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath) ;
            mainDS.WriteXml(sMjpDir + @"\conditie" + clientName.Trim() + ".xml");

            mainDS.Dispose();

            dvCondR.Dispose();
            dvRemredB.Dispose();
            ds2.Dispose();
            ds.Dispose();
            //tabel opbouw conditieregeling klaar

            connection.Close();

            to_messagebox vae = new to_messagebox("Conditieregeling toevoegen", TextResources.cau(25717), 2000, StatusLabel2);

            vae.ShowDialog();
            vae.Dispose();

        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void EditSequenceNumbers(object sender, System.EventArgs e)
        {
            if (itemList.FocusedItem == null)
                return;
            string id = itemList.FocusedItem.Tag.ToString();
            string[] st;
			string sql;
            OdbcDataAdapter nc;

            st = id.Split('|');

            // lezen van db laten zien toevoegen afsluiten en ook ds prepareren

            sql = TextResources.cau(25697) + SqlText(clientName) + TextResources.cau(1863) + SqlText(st[0]) +
                TextResources.cau(1906) + SqlText(st[1]) + TextResources.cau(12784) + SqlText(st[2]) +
                TextResources.cau(21250) + SqlText(st[3]) + TextResources.cau(21299) + SqlText(st[4]) +
                TextResources.cau(21280) + SqlText(st[5]) + TextResources.cau(21440) + SqlText(st[7]) +
                TextResources.cau(24149) + SqlText(st[13]) + "'";

            nc = OpenAdapter(sql);
            DataSet dataSetNew = new DataSet();
            nc.Fill(dataSetNew);
            nc.Dispose();
            if (dataSetNew.Tables[0].Rows.Count == 0)
                return;
            dataSetNew.Tables[0].TableName = TextResources.cau(4762);

            // de volgnummers opvragen en dubbelen eruit halen
            DataView dvVolgorde = new DataView(dataSetNew.Tables[0], "", TextResources.cau(7126), DataViewRowState.CurrentRows);
            string check = "";
            foreach (DataRowView drv in dvVolgorde)
            {
                if (check == drv[TextResources.cau(7126)].ToString())
                {
                    drv.Delete();
                }
                else
                {
                    check = drv[TextResources.cau(7126)].ToString();
                }
            }
            DataTable dtVolgorde = dvVolgorde.ToTable();
            dataSetNew.Tables.Remove(TextResources.cau(4762));
            dataSetNew.Tables.Add(dtVolgorde);
            dataSetNew.Tables[0].TableName = TextResources.cau(4762);

            sql = TextResources.cau(25826) + SqlText(clientName) + TextResources.cau(1863) + SqlText(st[0]) +
                TextResources.cau(1906) + SqlText(st[1]) + TextResources.cau(12784) + SqlText(st[2]) +
                TextResources.cau(21250) + SqlText(st[3]) + TextResources.cau(21299) + SqlText(st[4]) +
                TextResources.cau(21280) + SqlText(st[5]) + TextResources.cau(21440) + SqlText(st[7]) + "'";

            nc = OpenAdapter(sql);
            DataSet dsExtra = new DataSet();
            nc.Fill(dsExtra);
            nc.Dispose();
            dsExtra.Tables[0].TableName = TextResources.cau(4855);
            dataSetNew.Tables.Add(dsExtra.Tables[0].Copy());
            dsExtra.Dispose();

            sql = TextResources.cau(25760) + SqlText(clientName) + TextResources.cau(26487) + SqlText(st[13].ToString().ToLower()) + "'";

            nc = OpenAdapter(sql);
            dsExtra = new DataSet();
            nc.Fill(dsExtra);
            nc.Dispose();
            dsExtra.Tables[0].TableName = TextResources.cau(26465);
            dataSetNew.Tables.Add(dsExtra.Tables[0].Copy());
            dsExtra.Dispose();

                volgnummers volnum=new volgnummers();

                volnum.dsReeks=dataSetNew;
        
                dataSetNew.Dispose();
                volnum.ShowDialog();

                if (!volnum.bSave)
                {
                    volnum.Dispose();
                    return;
                }

                dataSetNew=volnum.dsReeks;



                volnum.Dispose();
         

    

            foreach (DataRow dr in dataSetNew.Tables[TextResources.cau(4762)].Rows)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (dr[TextResources.cau(7126)].ToString().Trim() != dr[TextResources.cau(15891)].ToString().Trim()) // aanpassen in db echt dus
                {
                    int nwVolgNummer = (Int32.Parse(dr[TextResources.cau(7126)].ToString()) + 10000);      // we moeten binnen de range van 10.000 zitten
                    string key = TextResources.cau(26474) + nwVolgNummer + TextResources.cau(26394) + SqlText(clientName) +
                        TextResources.cau(1863) + SqlText(dr[TextResources.cau(6968)]) +
                        TextResources.cau(1906) + SqlText(dr[TextResources.cau(6945)]) +
                        TextResources.cau(12784) + SqlText(dr[TextResources.cau(865)]) +
                        TextResources.cau(21250) + SqlText(dr[TextResources.cau(5202)]) +
                        TextResources.cau(21299) + SqlText(dr[TextResources.cau(5226)]) +
                        TextResources.cau(21280) + SqlText(dr[TextResources.cau(5337)]) +
                        TextResources.cau(21440) + SqlText(dr[TextResources.cau(5264)]) +
                        TextResources.cau(21457) + SqlText(dr[TextResources.cau(15891)]) + "'";

                    sql = TextResources.cau(26420) + key + TextResources.cau(26425) + SqlText(dr[TextResources.cau(5524)]) + "'";
                    ExecuteSql(sql);
                    sql = TextResources.cau(26583) + key;
                    ExecuteSql(sql);
                    sql = TextResources.cau(26584) + key;
                    ExecuteSql(sql);
                    sql = TextResources.cau(26573) + key;
                    ExecuteSql(sql);
                    sql = TextResources.cau(26622) + key;
                    ExecuteSql(sql);

                    string id1 = "";
                    string ref1="";
                    for (int i = 0; i < st.Length - 1; i++)
                    {
                        if (i != 6)
                        {
                            ref1 = ref1 + st[i] + "|";
                            id1 = id1 + st[i] + "|";
                        }
                        else
                        {
                            ref1 = ref1 + dr[TextResources.cau(15891)].ToString() + "|";
                            id1 = id1 + dr[TextResources.cau(7126)].ToString() + "|";
                        }
                    }
                    ref1 = ref1 + st[st.Length - 1];
                    id1 = id1 + st[st.Length - 1];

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
            foreach (DataRow dr in dataSetNew.Tables[TextResources.cau(4762)].Rows)
            {
                if (dr[TextResources.cau(7126)].ToString().Trim() != dr[TextResources.cau(15891)].ToString().Trim()) // aanpassen in db echt dus
                {
                    int nwVolgNummer = (Int32.Parse(dr[TextResources.cau(7126)].ToString()) + 10000);
                    string key = TextResources.cau(26474) + SqlText(dr[TextResources.cau(7126)].ToString().Trim()) + TextResources.cau(26394) + SqlText(clientName) +
                        TextResources.cau(1863) + SqlText(dr[TextResources.cau(6968)]) +
                        TextResources.cau(1906) + SqlText(dr[TextResources.cau(6945)]) +
                        TextResources.cau(12784) + SqlText(dr[TextResources.cau(865)]) +
                        TextResources.cau(21250) + SqlText(dr[TextResources.cau(5202)]) +
                        TextResources.cau(21299) + SqlText(dr[TextResources.cau(5226)]) +
                        TextResources.cau(21280) + SqlText(dr[TextResources.cau(5337)]) +
                        TextResources.cau(21440) + SqlText(dr[TextResources.cau(5264)]) +
                        TextResources.cau(21457) + nwVolgNummer + "'";

                    sql = TextResources.cau(26420) + key + TextResources.cau(26425) + SqlText(dr[TextResources.cau(5524)]) + "'";
                    ExecuteSql(sql);
                    sql = TextResources.cau(26583) + key;
                    ExecuteSql(sql);
                    sql = TextResources.cau(26584) + key;
                    ExecuteSql(sql);
                    sql = TextResources.cau(26573) + key;
                    ExecuteSql(sql);
                    sql = TextResources.cau(26622) + key;
                    ExecuteSql(sql);

                    string id1 = "";
                    string ref1="";

                    for (int i = 0; i < st.Length - 1; i++)
                    {
                        if (i != 6)
                        {
                            ref1 = ref1 + st[i] + "|";
                            id1 = id1 + st[i] + "|";
                        }
                        else
                        {
                            ref1 = ref1 + dr[TextResources.cau(15891)].ToString() + "|";
                            id1 = id1 + dr[TextResources.cau(7126)].ToString() + "|";
                        }
                    }
                    ref1 = ref1 + st[st.Length - 1];
                    id1 = id1 + st[st.Length - 1];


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
		
			dataSetNew.Dispose();
        }

    }
}
