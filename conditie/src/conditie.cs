/*
 * Starts the main window of a condition-measurement program by building an ODBC connection string,
 * checking the user and client against the database, and filling the lists before showing the
 * form. The connection string comes from command-line arguments, from a Scripts text file, or from
 * an existing cParms object, and is then completed from the Scripts/terminals.xml entry for that
 * terminal and user. After the connection opens, the code runs two flagged table updates, starts
 * background workers, applies the saved column layout, and reads the user's role and filters. It
 * then loads filter names, filters and results, and wires the condition grid and analysis control
 * into their tabs. LoadColumnLayout, AddLayoutRow and ShiftCharsBack serve this load step only.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using Microsoft.Win32;
using conditie.commands;
using conditie.usercontrols;
using IbvUsr;

namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
		/// <summary>
		/// args: server key TERMINAL@USERID, user, client; each is empty when not given.
		/// </summary>
		public conditie(string[] args)
		{
			// Missing arguments become empty strings rather than null, so the load code can test
			// them with == "" and Length.
			InitializeComponent();
			sPar_Server = args.Length > 0 ? args[0] : "";
			sPar_User = args.Length > 1 ? args[1] : "";
			sPar_Klant = args.Length > 2 ? args[2] : "";
			columnWidths = new int[6];
			positionIndexes = new int[4];
			iWyzigSizes = new int[13];
			ObjectDataSet = new DataSet();
			CardDataSet = new DataSet();
			LookupData = new DataSet();
			FindingDataSet = new DataSet();
			PhotoDataSet = new DataSet();
			ArticleDataSet = new DataSet();
			PhotoDataSet2 = new DataSet();
			tableLookup = new TableLookup();
			classicGrid = new ConditionControl();
			analyseControl = new analyse();
			frmFloater = new objecten.Floater();
			frmFloaterGebreken = new objecten.FloaterFotoGebreken();
			frmFloaterLocaties = new locatie_gebrek();
			frmFloaterTeksten = new teksten();
			remarkMenuItem = new ToolStripMenuItem();
			saveToClientMenuItem = new ToolStripMenuItem();
		}

		private void HandleFormLoad(object sender, EventArgs e)
		{
			// The form stays hidden for the whole load and is shown only by the last statement of
			// this method, so an early return leaves it invisible.
			Hide();
			// A fresh cProject gets the public pictures folder as its photo folder and bMuteer set
			// to true (!false).
			if (Project == null) { Project = new cProject(); Project.sMapFoto = "C:\\Users\\Public\\Pictures"; Project.bMuteer = !false; }
			bQuest = true;
			Console.WriteLine("connectiemethode aanroep ingestart: " + DateTime.Now.ToString("d.M.yyyy H:mm:ss"));
			String sENV = Application.StartupPath;
			// Only for user XX0001 is the start time also written to logFilePath; new
			// StreamWriter(path) replaces the file's old content each run.
			if (sPar_User == "XX0001") { 
			    StreamWriter sw=new StreamWriter(logFilePath);
			    sw.WriteLine("connectiemethode aanroep ingestart: " + DateTime.Now.ToString("d.M.yyyy H:mm:ss"));
			    sw.Close(); }
			Height=750; Width=1000;
			// !true is false: the detail, item and article lists stay hidden until results are
			// loaded, and the code after LoadResults makes them visible again.
			tabControl.TabPages[0].BringToFront(); DetailList.Visible=itemList.Visible=ArticleListView.Visible=!true;
			MainSplit.Visible=DetailSplit.Visible=false; objectList.Tag=""; 
			MainSplit.SplitterDistance=ExtraTabPage.Height-180;
			statusPicture.Image.Tag="";
			statusLabel2.Text=statusLabel.Text=statusLabel3.Text=countLabel.Text="";PhotoCaption3.Text=PhotoCaption2.Text=PhotoCaption4.Text=PhotoCaption1.Text="";
			String strVersie = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			String[] Versie = strVersie.Split('.');
			// The status bar shows only the major version part. The full string goes to
			// tableIdLabel.
			statusLabel3.Text = "Versie:" + Versie[0];tableIdLabel.Text = "Versie datum: " + strVersie;

			// The sorter is attached before any rows are loaded, so objectList sorts rows with it
			// from the first fill.
			ResultSorter = new ListViewColumnSorter();
			objectList.ListViewItemSorter = ResultSorter;

			if (Project == null)
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\ConditieMeting\\conmet6");
				sDecimal = (String)key.GetValue("decimal");
				sDateFor = (String)key.GetValue("format_datum");
				if (sDecimal == null) { sDecimal = ".";}
				if (sDateFor == null) { sDateFor = "yyyy-MM-dd"; }
			} 
			else
			{
				// The decimal sign and date format come from the Project settings.
				sDecimal = Project.sDecimal;
				sDateFor = Project.sDatum;
			}        

		    // Nine connection-string parts by fixed index: 0 DSN, 1 AMISTT, 2 COM, 3 ADDR, 4 HOST,
		    // 5 SERVICE, 6 UID, 7 PWD, 8 XCS. Each part carries its own trailing ';' because they
		    // are joined with no separator.
		    String[] comps=new String[9];
		    // With no cParms yet, the connection is built here and stored; otherwise the stored
		    // connection, client and user are reused in the else branch.
		    if (cParms == null)
		    {
		       // The Scripts text file is read only when no server key was passed. Its first nine
		       // lines fill comps and the tenth line is the client name.
		       if (sPar_Server == "" && File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"/Scripts/ccc.txt"))
		       {
			       StreamReader sr = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath) + @"/Scripts/ccc.txt");
			       comps[0] = sr.ReadLine();  comps[1] = sr.ReadLine();comps[2] = sr.ReadLine();comps[3] = sr.ReadLine();comps[4] = sr.ReadLine();        
			       comps[5] = sr.ReadLine();  comps[6] = sr.ReadLine();comps[7] = sr.ReadLine();comps[8] = sr.ReadLine();clientName=sr.ReadLine();  
		           sr.Close();
		           
			       String r = comps[3].ToString();
			       // Drops the first three characters and the last one: a 10-character line keeps
			       // the 6 characters from index 3 to 8.
			       r = r.Substring (3, r.Length - 4) ;       
			       sPar_Server = r + "@";
			       r = comps[1].ToString();
			       // Keeps the text between the first quote and the last two characters:
			       // "AMISTT='ab12';" has its quote at 7, so Substring(8, 14-7-3) gives "ab12".
			       r = r.Substring (r.IndexOf('\'')+1, r.Length - r.IndexOf('\'') - 3) ;       
			       // The result has the same TERMINAL@USERID form as a server key passed on the
			       // command line.
			       sPar_Server += r;                    
                   sPar_Klant=clientName;
               
               }
               if (sPar_Server.Length>0)
		       {
		           // The key must contain '@'. cMachine[1] is read here, before the try, so a key
		           // without it throws outside the handler below.
		           string[] cMachine=sPar_Server.Split('@');
				   comps[3] = "ADDR=" + cMachine[0].ToString() + ";";
			       comps[1] = "AMISTT='" + cMachine[1].ToString() + "';";
			       comps[6] = "UID=" + cMachine[1].ToString() + ";";
				   DataSet dsTerminals=new DataSet();
			       try
			       {
			          Boolean bgevonden=false;
			          // Both key halves are trimmed and the comparison lowercases both sides, so a
			          // match ignores spaces at the ends and letter case.
			          string cToots=cMachine[0].ToString().Trim() + "@" + cMachine[1].ToString().Trim();
                      dsTerminals.ReadXml(Path.GetDirectoryName(Application.ExecutablePath) + @"/Scripts/terminals.xml");
                      foreach (DataRow dr in dsTerminals.Tables[0].Rows)
                      { Console.WriteLine(dr["TERMINALNAAM"].ToString().Trim() + "@" + dr["USERID"].ToString().Trim().ToLower() + "@" + cToots.ToLower());
                          if (cToots.ToLower() == (dr["TERMINALNAAM"].ToString().Trim() + "@" + dr["USERID"].ToString().Trim()).ToLower())
                          {
                              // On a match, all nine parts are set from the terminal row, so lines
                              // read from the Scripts text file serve only to build the key.
                              comps[0] = "DSN=conditie;";
                              comps[2] = "COM=" + dr["SQLSERVERIOCOMM"].ToString() + ";";
                              comps[4] = "HOST=" + dr["HOSTNAME"].ToString() + ";";
                              comps[5] = "SERVICE=" + dr["SERVICENAME"].ToString() + ";";
                              comps[7] = "PWD=" + dr["PASSWORD"].ToString() + ";";
                              // The CCSID value is stored shifted and is turned back by
                              // ShiftCharsBack before it goes into the XCS part.
                              comps[8] = "XCS=" + ShiftCharsBack(dr["CCSID"].ToString()) + ";";
                              bgevonden = true;
                              break;
                          }
                      }
                      // When no terminal matches, kkk.exe is started with server, user and client
                      // as arguments. Application.Exit only posts the shutdown, so this method
                      // returns right after it.
                      if (!bgevonden)
                      {
                          MessageBox.Show("Geen geldige machinekeuze gevonden. We beëindigen dit prog.", "Eerste programstart");
                          String strPrg = sENV + @"\Scripts\kkk.exe";
                          Process.Start(strPrg, sPar_Server + " " + sPar_User + " " + sPar_Klant);
                          Application.Exit();
                          return;
                      }
			       }
			       catch
			       {
			           // Any failure in reading terminals.xml or its columns ends here, including
			           // a file without a first table or without one of the named columns.
			           MessageBox.Show("Probleem met file " + Path.GetDirectoryName(Application.ExecutablePath) + "/Scripts/terminals.xml" + " en machinenaam: " + sPar_Server, "Eerste programstart");
			           Application.Exit();
			           return;
			       }
		       }
		       progressGroup.Width=412;
		       // The nine parts are joined in index order. Every slot must be non-null at this
		       // point, because ToString is called on each one.
		       connectionString = comps[0].ToString() + comps[1].ToString() + comps[2].ToString() + comps[3].ToString()
		       + comps[4].ToString() + comps[5].ToString() + comps[6].ToString() + comps[7].ToString() + comps[8].ToString();
		       // cParms keeps the connection, the client and the user as known at this point; the
		       // CH9999 default below is applied after this and is not stored in it.
		       cParms = new cParameters(); cParms.sConnection = connectionString; cParms.sKlantCode = clientName; cParms.sGebruiker = sPar_User;
		    }
            else
            {
                connectionString = cParms.sConnection; clientName = cParms.sKlantCode; sPar_User = cParms.sGebruiker;
            }
            
            // The list-to-Excel menu item is enabled only when Scripts\kkk.exe exists next to the
            // program.
            if (File.Exists(sENV + @"\Scripts\kkk.exe")) { listToExcelMenuItem.Enabled = true; }
            // A client given on the command line takes precedence over the client from the text
            // file or cParms.
            if (sPar_Klant.Length>0) { clientName = sPar_Klant; }
            customerLabel.Text = clientName; if (sPar_User == "") { sPar_User = "CH9999"; }
            userLabel.Text = sPar_User; 
            
			// QueryCommands gets the same connection string, uses the client name as its library
			// and shares the Project object.
			QueryCommands=new sqlcommands();
			QueryCommands.sConnection = connectionString;
			QueryCommands.Library = clientName;
			QueryCommands.Project = Project;
            OdbcConnection objConnection = new OdbcConnection(); objConnection.ConnectionString = connectionString;
            try
            {
                objConnection.Open(); 
            }
            catch (System.Exception ex) {MessageBox.Show(ex.Message); return;}
            
            objectList.Enabled=false;
            OdbcDataAdapter da = new OdbcDataAdapter("select CONVERSIECK from I601 WHERE ORGTABLE=\'I603EH\'", objConnection); DataSet ds = new DataSet();
            da.Fill(ds);da.Dispose();
            // The I603EH update runs only when the CONVERSIECK value for that table in I601 is not
            // "X". This read is outside a try, so a missing I601 row throws here.
            if (ds.Tables[0].Rows[0][0].ToString().Trim() != "X")
            {
                OdbcCommand cmd = objConnection.CreateCommand(); OdbcTransaction txn = objConnection.BeginTransaction();cmd.Transaction = txn;
                try 
                {
                    cmd.CommandText = "Update I603EH set DS03ID58='X', DS03ID59='X', DS03ID60='X', DS03ID64='X' where ID03SYS in (Select x.sys from I603 x where x.ID03ID not in ('58','59','60','64'))";    
                    // The update runs in a transaction that is committed on success and rolled
                    // back, with a message, on failure.
                    cmd.ExecuteNonQuery(); txn.Commit();
                } 
                catch (Exception ex) 
                {
                    txn.Rollback(); MessageBox.Show(ex.Message, "I603EH update"); 
                }
            }
            ds.Dispose();
            da = new OdbcDataAdapter("select CONVERSIECK from I601 WHERE ORGTABLE=\'TMPLST29\'", objConnection); ds = new DataSet();
            da.Fill(ds);da.Dispose();
            try
            {
                // Unlike the I603EH check, this read sits inside a try with an empty catch, so a
                // missing TMPLST29 row in I601 skips the update without a message.
                if (ds.Tables[0].Rows[0][0].ToString().Trim() != "X")
                {
                    OdbcCommand cmd = objConnection.CreateCommand(); OdbcTransaction txn = objConnection.BeginTransaction();cmd.Transaction = txn;
                    try 
                    {
                       // Sets FIELDR45 to '1' only where its first character is not 1 to 4,
                       // FIELDR1 is between 'A0' and 'BZ', and FIELDR1 is not in the listed codes.
                       cmd.CommandText = "Update TMPLST29 set FIELDR45='1' WHERE left(FIELDR45,1) not in ('1','2','3','4') and FIELDR1 not in ('QA','QB','QC','QPM','QSG','QSH','QSS','QST','01','03','04','05','06','07','08','09','10','11') and FIELDR1>='A0' and FIELDR1<='BZ'";    
                       cmd.ExecuteNonQuery(); txn.Commit();
                    } 
                    catch (Exception ex) 
                    {
                       txn.Rollback(); MessageBox.Show(ex.Message, "TMPLST29 update"); 
                    }
                }
            }
            catch {}
            ds.Dispose();
			loadingDialog=new Loadbron();loadingDialog.Show();loadingDialog.Refresh();
			// The form's backgroundWorker starts here; its state is checked again after results
			// load to decide whether to keep showing a wait dialog.
			this.backgroundWorker.RunWorkerAsync();
			BackgroundWorker bw = new BackgroundWorker();
			bw.DoWork += new DoWorkEventHandler(this.WriteStartupLog);
			// Disposing a BackgroundWorker right after RunWorkerAsync does not stop
			// WriteStartupLog, which keeps running on its worker thread.
			bw.RunWorkerAsync(); bw.Dispose();
			// The tab control is disabled while LoadColumnLayout changes column order and widths,
			// and enabled again afterward.
			tabControl.Enabled = false;
			LoadColumnLayout();
			tabControl.Enabled = true;

			// The user name is quoted with doubled single quotes, the same way as every other
			// value placed into SQL in this method.
			CurrentQuery = "select objectcode, letmeteruser, peilruimtelock from I601 WHERE I601.benaming=\'" + sPar_User.Replace("'", "''") + "\'";
			OdbcDataAdapter drBenaming = CreateAdapter(CurrentQuery, objConnection);
			DataSet dsBenaming = new DataSet();
			drBenaming.Fill(dsBenaming);
            try
            {
                // With no I601 row for the user, Rows[0] throws and the empty catch leaves
                // userRole, the filter values and clientCode unchanged.
                DataRow drow = dsBenaming.Tables[0].Rows[0];
                userRole = drow["objectcode"].ToString().Trim();
                if (drow["letmeteruser"].ToString().Trim() != "") { firstFilterValue = drow["letmeteruser"].ToString().Trim();}
                if (drow["peilruimtelock"].ToString().Trim() != ""){ secondFilterValue = drow["peilruimtelock"].ToString().Trim();}
                if (drow[StringTable.cau(14617)].ToString().Trim() != ""){ thirdFilterValue = drow[StringTable.cau(14617)].ToString().Trim();}
                // For each non-empty filter value a clause is appended to clientCode, and
                // clientCode is later added to the result query's WHERE text.
                if (drow["letmeteruser"].ToString().Trim() != "") { clientCode = clientCode + StringTable.cau(15422) + firstFilterValue + StringTable.cau(4957);}
                if (drow["peilruimtelock"].ToString().Trim() != "") { clientCode = clientCode + StringTable.cau(15404) + secondFilterValue + StringTable.cau(4957);}
                if (drow[StringTable.cau(14617)].ToString().Trim() != "") { clientCode = clientCode + StringTable.cau(15578) + thirdFilterValue + StringTable.cau(4957);}
			    dsBenaming.Dispose();
                // For one specific role, ResultView is built from a second query for this user,
                // sorted by the given column.
                if (userRole == StringTable.cau(15560))
                {
                    CurrentQuery = StringTable.cau(15606) + sPar_User.Replace("'", "''") + StringTable.cau(4957);
                    drBenaming = CreateAdapter(CurrentQuery, objConnection);
                    DataSet dsView = new DataSet(); drBenaming.Fill(dsView);
                    ResultView = new DataView(dsView.Tables[0], "", StringTable.cau(15516), DataViewRowState.CurrentRows);
                }
                drBenaming.Dispose();
            }
            catch{}
            
			Boolean barga = !false;
			// Menu rights are checked only for a role other than "X" or empty. A false result
			// closes the form, but execution still continues after the if/else below.
			if (userRole != "X" && userRole != "")	{ barga=ApplyMenuVisibility(userRole);}
			CurrentQuery = "select * from I602 where I602.RD02L1NR= \'" + clientName.Replace("'", "''") + "\'";
			if (barga==false) { Close(); } 
			else 
			{
                try
                {
                    String strHaal = "select USERV1 from I601 where OBJECTCODE= \'" + clientName.Replace("'", "''") + "\'";
                    OdbcDataAdapter hCUSTOMERS = CreateAdapter(strHaal, objConnection);
                    DataSet dCUSTOMERS = new DataSet();
                    hCUSTOMERS.Fill(dCUSTOMERS);
                    // ContactName comes from the USERV1 column of the client's own I601 row. If
                    // that row is missing, the catch below skips the filter names too.
                    ContactName = dCUSTOMERS.Tables[0].Rows[0]["USERV1"].ToString().Trim(); dCUSTOMERS.Dispose();
                    // Filter names are read once; a cFilters object that already exists is reused
                    // as is.
                    if (cFilters == null)
                    {
                        strHaal = StringTable.cau(15535) + clientName.Replace("'", "''") + StringTable.cau(4957);
                        hCUSTOMERS = CreateAdapter(strHaal, objConnection);
                        dCUSTOMERS = new DataSet(); hCUSTOMERS.Fill(dCUSTOMERS);
                        DataRow drFilter = dCUSTOMERS.Tables[0].Rows[0];
                        cFilters = new cFilterNaam();
                        cFilters.obj1_naam = drFilter[StringTable.cau(16201)].ToString().Trim();
                        cFilters.obj2_naam = drFilter[StringTable.cau(16255)].ToString().Trim();
                        cFilters.obj3_naam = drFilter[StringTable.cau(16229)].ToString().Trim();
                        cFilters.obj4_naam = drFilter[StringTable.cau(16235)].ToString().Trim();
                        cFilters.obj5_naam = drFilter[StringTable.cau(16145)].ToString().Trim();
                        cFilters.objreg1_naam = drFilter[StringTable.cau(16135)].ToString().Trim();
                        cFilters.rel1_naam = drFilter[StringTable.cau(16136)].ToString().Trim();
                        cFilters.rel2_naam = drFilter[StringTable.cau(16190)].ToString().Trim();
                        cFilters.rel3_naam = drFilter[StringTable.cau(16164)].ToString().Trim();
                        cFilters.rel4_naam = drFilter[StringTable.cau(16170)].ToString().Trim();
                        cFilters.rel5_naam = drFilter[StringTable.cau(16336)].ToString().Trim();
                        cFilters.rel6_naam = drFilter[StringTable.cau(16326)].ToString().Trim();
                        cFilters.rel7_naam = drFilter[StringTable.cau(16332)].ToString().Trim();
                        cFilters.rel8_naam = drFilter[StringTable.cau(16370)].ToString().Trim();
                        cFilters.cp1_naam = drFilter[StringTable.cau(16376)].ToString().Trim();
                        cFilters.cp2_naam = drFilter[StringTable.cau(16353)].ToString().Trim();
                        cFilters.cp3_naam = drFilter[StringTable.cau(16278)].ToString().Trim();
                        dCUSTOMERS.Dispose();
                        // The three number headers start empty and stay empty when their key is
                        // not found.
                        cFilters.t232nr = cFilters.t234nr = cFilters.t236nr = "";
                        try
                        {
                            strHaal = StringTable.cau(16287) + clientName.Replace("'", "''") + StringTable.cau(4957);
                            hCUSTOMERS = CreateAdapter(strHaal, objConnection);
                            dCUSTOMERS = new DataSet(); hCUSTOMERS.Fill(dCUSTOMERS);
                            if (dCUSTOMERS.Tables[0].Rows.Count > 0)
                            {
                                DataView dvNummers = new DataView(dCUSTOMERS.Tables[0], "", StringTable.cau(16313), DataViewRowState.CurrentRows);
                                // DataView.Find searches the view's sort column and returns -1
                                // when no row has the key, which leaves the header empty.
                                int iFound = dvNummers.Find(StringTable.cau(16291));
                                if (iFound > -1) { cFilters.t232nr = dvNummers[iFound][StringTable.cau(5082)].ToString().Trim(); }
                                iFound = dvNummers.Find(StringTable.cau(16298));
                                if (iFound > -1) { cFilters.t234nr = dvNummers[iFound][StringTable.cau(5082)].ToString().Trim(); }
                                iFound = dvNummers.Find(StringTable.cau(15957));
                                if (iFound > -1) { cFilters.t236nr = dvNummers[iFound][StringTable.cau(5082)].ToString().Trim(); }
                                dvNummers.Dispose();
                            }
                            dCUSTOMERS.Dispose();
                        }
                        catch{}
                    }
                    ObjectLabel1.Text = cFilters.obj1_naam; ObjectLabel2.Text = cFilters.obj2_naam; ObjectLabel3.Text = cFilters.obj3_naam;
                    ObjectLabel4.Text = cFilters.obj4_naam; ObjectLabel5.Text = cFilters.obj5_naam;
                    // The DetailList header texts for the three number columns are taken from
                    // cFilters.
                    DetailList.Columns[Column232.Index].Text = cFilters.t232nr;
                    DetailList.Columns[Column234.Index].Text = cFilters.t234nr;
                    DetailList.Columns[Column236.Index].Text = cFilters.t236nr;
                }
                catch{}
                
                LoadFilters(objConnection);
                // DoEvents lets the form and the loading dialog repaint between the long loading
                // steps.
                Application.DoEvents();
                ClearLabels();
                // The result query filters I602 on the client and appends the user's filter
                // clauses collected in clientCode.
                LoadResults("select * from I602 where I602.RD02L1NR= \'" + clientName.Replace("'", "''") + StringTable.cau(15964) + clientCode, objConnection);
                LoadedCheckBox.Checked = true;
                Application.DoEvents();
                // The connection is closed only on this path; when the form is closed for lack of
                // rights, this branch does not run.
                objConnection.Close();
                DetailList.Visible=itemList.Visible=ArticleListView.Visible=true; MainSplit.Visible=DetailSplit.Visible=true;
                EditGroup.Visible=DetailsGroup.Visible=SearchGroup.Visible=ResultsGroup.Visible=true; WaitImage.Visible = true;
			}
			loadingDialog.Close(); loadingDialog.Dispose();
			// If the background worker has not finished yet, a new loading dialog and a wait
			// cursor are shown.
			if (backgroundWorker.IsBusy) 
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				loadingDialog=new Loadbron();loadingDialog.Show();
			}
			ClearImage.Tag = null;
			ToggleDetailsPanel(null,null);
            _NewTables NewTables = new _NewTables();NewTables.cParms = cParms;NewTables._CheckTableT232();
            NewTables._I601DeleteEmptyNummer();
			_Muteerbaar();
			classicGrid.cFilters = cFilters;
            // The grid is added hidden to the second tab and inset by 7 pixels on each side (width
            // and height minus 14). Anchoring to all four sides keeps that margin when the tab is
            // resized.
            classicGrid.Visible=false; tabControl.TabPages[1].Controls.Add(classicGrid); classicGrid.Width=tabControl.TabPages[1].Width-14;
			classicGrid.Height=tabControl.TabPages[1].Height-14; classicGrid.Left=7; classicGrid.Top=7;
			classicGrid.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) | AnchorStyles.Right)))); 
			// The grid's new, edit, delete and copy events are routed to this form's ClearView,
			// OpenEditDialog, DeleteSelectedItems and DuplicateFocusedItem.
			classicGrid.ConditieRegelNieuw += new ConditionControl._ConditieregelNieuw(ClearView);
			classicGrid.ConditieRegelWijzig += new ConditionControl._ConditieregelWijzig(OpenEditDialog);
			classicGrid.ConditieregelDelete +=new ConditionControl._ConditieregelDelete(DeleteSelectedItems);
			classicGrid.ConditieregelKopieer +=new ConditionControl._ConditieregelKopieer(DuplicateFocusedItem);
			classicGrid.Commands=QueryCommands;
			// This call uses the parameterless ApplyMenuVisibility overload; the role check
			// earlier used the overload that takes the role.
			logoPicture.Left=12; ApplyMenuVisibility();
			analyseControl.cm_analyze_switch+=new analyse._cm_analyze_switch(UpdatePanelVisibility);
			// The analysis control fills chartPanel, and its switch event calls
			// UpdatePanelVisibility.
			chartPanel.Controls.Add(analyseControl); smallChartsPanel.Visible=chart.Visible=statusLabel4.Visible=false;  
			analyseControl.Visible=true;
			analyseControl.Dock = DockStyle.Fill;
			this.Visible=!false;
		}
		private void LoadColumnLayout()
		{
			// The per-user CM.xml in the roaming application-data folder is preferred. The copy in
			// Scripts is used when that file is missing or cannot be read, and a failure reading
			// the Scripts copy is not caught.
			String strMap = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Conditiemeting";
			String strFile = strMap + @"\CM.xml";
			if (File.Exists(strFile))
			{
				LayoutDataSet=new DataSet();
				try
				{ 
					LayoutDataSet.ReadXml(strFile); 
				}
				catch
				{
					strFile = Path.GetDirectoryName(Application.ExecutablePath) + @"/Scripts/CM.xml";
					LayoutDataSet=new DataSet();
					LayoutDataSet.ReadXml(strFile ); 
				}
			} else {
				strFile = Path.GetDirectoryName(Application.ExecutablePath) + @"/Scripts/CM.xml";
				LayoutDataSet=new DataSet();
				LayoutDataSet.ReadXml(strFile );
			}
			// When no layout row has the first key, four default rows are added, so an older
			// layout file still has rows for these columns.
			Boolean igret = false; 
			foreach(DataRow dr in LayoutDataSet.Tables[StringTable.cau(16313)].Rows)
			{
				if (dr[StringTable.cau(15891)].ToString()==StringTable.cau(15903))
				{
 					igret = !false;break;
				}
			}
			if (igret==false)
			{
				AddLayoutRow(StringTable.cau(15872), StringTable.cau(15923), StringTable.cau(15911), StringTable.cau(15915), StringTable.cau(15903));
				AddLayoutRow(StringTable.cau(16094), StringTable.cau(15923), StringTable.cau(16093), StringTable.cau(16067), StringTable.cau(16065));
				AddLayoutRow(StringTable.cau(16119), StringTable.cau(15923), StringTable.cau(16114), StringTable.cau(7740), StringTable.cau(16122));
				AddLayoutRow(StringTable.cau(16096), StringTable.cau(15923), StringTable.cau(16111), StringTable.cau(16020), StringTable.cau(16018));
			}
			// The same check is repeated for a second key, which adds three more rows when that
			// key is missing.
			igret = false; 
			foreach(DataRow dr in LayoutDataSet.Tables[StringTable.cau(16313)].Rows)
			{
				if (dr[StringTable.cau(15891)].ToString()==StringTable.cau(16024))
				{
 					igret = !false;break;
				}
			}
			if (igret==false)
			{
				AddLayoutRow(StringTable.cau(15923), StringTable.cau(16001), StringTable.cau(16012), StringTable.cau(16053), StringTable.cau(16024));
				AddLayoutRow(StringTable.cau(7900), StringTable.cau(16001), StringTable.cau(16059), StringTable.cau(16032), StringTable.cau(8534));
				AddLayoutRow(StringTable.cau(7899), StringTable.cau(15923), StringTable.cau(8543), StringTable.cau(8516), StringTable.cau(8522));
			}
			int iv= 0;
			while (iv< itemList.Columns.Count)
			{
				// Each column's Name is set from its Tag so that Columns[key] below can look it up
				// by the key stored in the layout. Every column therefore needs a non-null Tag.
				itemList.Columns[iv].Name = itemList.Columns[iv].Tag.ToString(); iv++ ;
			}
			// Rows are applied in the order of the display-position column, so DisplayIndex values
			// are assigned in ascending order.
			DataView layoutView = new DataView(LayoutDataSet.Tables[StringTable.cau(16313)], "", StringTable.cau(15887), DataViewRowState.CurrentRows);  
			String columnKey;
			foreach(DataRowView drigv in layoutView)
			{
				columnKey=drigv[StringTable.cau(15891)].ToString();
				// A key with no matching column, or a position or width that is not an integer,
				// throws here and is not caught.
				itemList.Columns[columnKey].DisplayIndex=int.Parse(drigv[StringTable.cau(15887)].ToString());
				itemList.Columns[columnKey].Width=int.Parse(drigv[StringTable.cau(15883)].ToString());
				itemList.Columns[columnKey].Text=drigv[StringTable.cau(15905)].ToString();
				// For these six columns, the saved width is kept in columnWidths[0..5] and the
				// column is shown with width 0, so it stays hidden until its width is restored
				// from that array.
				if (columnKey == StringTable.cau(8563)) { columnWidths[0] = int.Parse(drigv[StringTable.cau(15883)].ToString()); itemList.Columns[columnKey].Width = 0; }
				if (columnKey == StringTable.cau(8550)) { columnWidths[1] = int.Parse(drigv[StringTable.cau(15883)].ToString()); itemList.Columns[columnKey].Width = 0; }
				if (columnKey == StringTable.cau(8556)) { columnWidths[2] = int.Parse(drigv[StringTable.cau(15883)].ToString()); itemList.Columns[columnKey].Width = 0; }
				if (columnKey == StringTable.cau(8466)) { columnWidths[3] = int.Parse(drigv[StringTable.cau(15883)].ToString()); itemList.Columns[columnKey].Width = 0; }
				if (columnKey == StringTable.cau(8454)) { columnWidths[4] = int.Parse(drigv[StringTable.cau(15883)].ToString()); itemList.Columns[columnKey].Width = 0; }
				if (columnKey == StringTable.cau(8461)) { columnWidths[5] = int.Parse(drigv[StringTable.cau(15883)].ToString()); itemList.Columns[columnKey].Width = 0; }
			} 
      		try
			{
				DataRow drALCV = LayoutDataSet.Tables[StringTable.cau(8511)].Rows[0];
				String[] brcs  = drALCV[StringTable.cau(15883)].ToString().Split('|');
				// A 15-entry list gets a new entry at index 4: entries 4 to 13 move up one place
				// (from the end down, so nothing is overwritten), old entry 14 is dropped, and
				// index 4 becomes "86".
				if (brcs.Length == 15) { for (int iw = 13; iw > 3; iw--) { brcs[iw + 1] = brcs[iw]; } brcs[4] = "86"; }
				// Entries are applied to objectList columns in order; a missing or non-numeric
				// entry stops the loop, and the empty catch leaves the remaining columns as they
				// were.
				for (int iw = 0; iw < objectList.Columns.Count; iw++) { objectList.Columns[iw].Width = int.Parse(brcs[iw].ToString()); }
			}
			catch{}
		}
		/// <summary>
		/// Adds one layout row: sPositie fills both the position and display-position columns,
		/// sBreedte the width, sKop the header text and sKolom the key that LoadColumnLayout looks
		/// up. The other columns get fixed values.
		/// </summary>
		private void AddLayoutRow(String sPositie, String sBreedte, String sWaarde, String sKop, String sKolom)
		{
			DataRow drig = LayoutDataSet.Tables[StringTable.cau(16313)].Rows.Add(new object[]{});
			drig[StringTable.cau(15877)]=sPositie;drig[StringTable.cau(15887)]=sPositie;
			drig[StringTable.cau(15883)]=sBreedte;drig[StringTable.cau(15934)]=StringTable.cau(1230);
			drig[StringTable.cau(4411)]=StringTable.cau(1230);drig[StringTable.cau(5141)]=StringTable.cau(14403);
			drig[StringTable.cau(15930)]=StringTable.cau(14403);
			drig[StringTable.cau(4874)]=sWaarde;drig[StringTable.cau(15905)]=sKop;drig[StringTable.cau(15891)]=sKolom;
			// The parent table must already have a first row; the new row is linked to it and its
			// edit is ended.
			drig.SetParentRow(LayoutDataSet.Tables[StringTable.cau(15913)].Rows[0]);drig.EndEdit();
		}
		/// <summary>
		/// Lowers each character's code by one, so "b2" becomes "a1". The input must not contain
		/// character code 0, because Convert.ToChar(-1) throws OverflowException.
		/// </summary>
		private String ShiftCharsBack(String dYCCSID)
		{
			String YCCSID="";
			for (int charIndex = 0; charIndex < dYCCSID.Length; charIndex++)
			{
				char YCC = Convert.ToChar( dYCCSID.Substring(charIndex,1)); Int32 yyy = Convert.ToInt32(YCC);
				YCCSID += Convert.ToChar(yyy-1).ToString();
			}
			return YCCSID;
		}

    }

}
