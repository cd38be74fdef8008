/*
 * Builds and saves condition measurements and per-client settings for the form, using ODBC SQL
 * whose text values all pass through EscapeSqlLiteral. AddConditionFromSelection takes the focused
 * object and checks it against [MiddenLijn]. It then asks a mjp2cm_kaart dialog for a cm number,
 * reads the matching [T-200] rows and writes one [CONDITIEMETING] header plus
 * [CONDITIEMETING_OBJECT] rows inside one transaction. Cm_Instellingen and LoadUserSettings both
 * fill the shared DefaultDefect and flag fields, which later inserts and dialogs read.
 * RunBackgroundLoad loads the datasets and lookup table, then the user settings, in that order.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using cm.Properties;

namespace conditie {
	public partial class conditie : Form {
		#region code
		#region eventhandlers (privates)
		/// <summary>
		/// Product description and construction code come from the focused row's subitems. They key
		/// every query below together with clientName, and every early return closes the
		/// connection.
		/// </summary>
		private void AddConditionFromSelection(object sender, System.EventArgs e) {
			string sOms = objectList.FocusedItem.SubItems[CodeColumn.Index].Text;
			string sConstructie = objectList.FocusedItem.SubItems[ColumnName.Index].Text;
			
			string sSQL;
			OdbcConnection conn = new OdbcConnection();
			conn.ConnectionString = connectionString;
			// If the connection cannot be opened, only the error text is shown and nothing else
			// happens.
			try {
				conn.Open();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return;
			}
			#region check of deze midlijn nog bestaat.
			// Row 0 of ds stays in use until the header insert: it supplies alg_mlk_cd for the
			// T-200 query and the date and key columns.
			sSQL = "select * from [MiddenLijn] where " 
				+ " klant_acc='" + EscapeSqlLiteral(clientName) + "'"
				+ " and prod_oms='" + EscapeSqlLiteral(sOms) + "'"
				+ " and constructie_cd='" + EscapeSqlLiteral(sConstructie) + "'";
			OdbcDataAdapter adapter = CreateAdapter(sSQL, conn);
			DataSet ds = new DataSet();
			adapter.Fill(ds);
			adapter.Dispose();
			bool bFoundMiddenlijn = true;
			if (ds == null) bFoundMiddenlijn = false;
			if (bFoundMiddenlijn && ds.Tables[0].Rows.Count == 0) bFoundMiddenlijn = false;
			// No matching MiddenLijn row means the user gets the resource message and no dialog is
			// opened.
			if (!bFoundMiddenlijn) {
				MessageBox.Show(Resources.conditie_midlijn_not_found, Resources.conditie_Title);
				ds.Dispose();
				conn.Close();
				return;
			}
			#endregion
			#region voor het bepalen van het KlantNummer, hfd/hoek
			// The same filter, ordered by hfd_hoek_nr, is handed to the dialog through
			// iGetCmNummer before it is shown.
			sSQL = "select distinctrow * from [MiddenLijn] where " 
				+ " klant_acc='" + EscapeSqlLiteral(clientName) + "'"
				+ " and prod_oms='" + EscapeSqlLiteral(sOms) + "'"
				+ " and constructie_cd='" + EscapeSqlLiteral(sConstructie) + "'"
				+ " order by hfd_hoek_nr";
			adapter = CreateAdapter(sSQL, conn);
			DataSet ds_hfd_hoek = new DataSet();
			adapter.Fill(ds_hfd_hoek);
			adapter.Dispose();
			mjp2cm_kaart f = new mjp2cm_kaart();
			f.sObjectN=PhotoCaption2.Text;
			f.sObjectC=PhotoCaption1.Text;
			f.iGetCmNummer(ds_hfd_hoek);
			f.ShowDialog();
			// An iRet of 0 ends the method without writing anything. Any other value becomes
			// sCmHfdHoek, the cm number stored in every inserted row and shown in the new list
			// item.
			if (f.iRet.ToString() == "0") {
				f.Dispose();
				ds.Dispose();
				ds_hfd_hoek.Dispose();
				conn.Close();
				return;
			}
			ds_hfd_hoek.Dispose();
			string sCmHfdHoek = f.iRet.ToString();
			f.Dispose();
			#endregion
			
			// nu alle info van de tabel T-200 bepalen.
			sSQL = "select distinctrow * from [T-200] where " 
				+ " klant_acc='" + EscapeSqlLiteral(clientName) + "'"
				+ " and prod_oms='" + EscapeSqlLiteral(sOms) + "'"
				+ " and constructie_cd='" + EscapeSqlLiteral(sConstructie) + "'"
				+ " and [MLK Cd] = '" 
				+ EscapeSqlLiteral(ds.Tables[0].Rows[0]["alg_mlk_cd"].ToString())
				+ "'";
			// The T-200 query is narrowed by the MLK code taken from the first MiddenLijn row.
			adapter = CreateAdapter(sSQL, conn);
			DataSet ds_t200 = new DataSet();
			adapter.Fill(ds_t200);
			adapter.Dispose();
			if (ds_t200 == null) {
				MessageBox.Show(Resources.conditie_regel_not_found, Resources.conditie_Title);
				ds.Dispose();
				conn.Close(); 
				return;
			}
			// An empty T-200 result stops here, before any transaction is started.
			if (ds_t200.Tables[0].Rows.Count == 0) {
				MessageBox.Show(Resources.conditie_regel_not_found, Resources.conditie_Title);
				ds.Dispose();
				conn.Close(); 
				return;
			}
			// wegschrijven naar conditiemeting bestanden
			OdbcCommand cmd = conn.CreateCommand();
			// All inserts share this transaction. It is committed after the loop and rolled back
			// by the outer catch on any exception.
			OdbcTransaction trans;
			trans = conn.BeginTransaction();
			cmd.Transaction = trans;
			try {
				// probeer eerst deze eens op te halen
				try {
					string sDate = ds.Tables[0].Rows[0]["Dat Ck"].ToString();
					DateTime dtDat = System.DateTime.Now;
					try {
						// If the stored date cannot be parsed, sDate keeps the raw column text.
						// Otherwise it is rebuilt without zero padding: 5 March 2021 gives
						// "3/5/2021" when sDateFor starts with "mm" and "5/3/2021" otherwise.
						dtDat = System.Convert.ToDateTime(sDate);
						// formatteer de datum volgens het formaat voor deze pc.
						if (sDateFor.StartsWith("mm")) {
							sDate = dtDat.Month.ToString() + "/" + dtDat.Day.ToString() + "/" + dtDat.Year.ToString();
						} else {
							sDate = dtDat.Day.ToString() + "/" + dtDat.Month.ToString() + "/" + dtDat.Year.ToString();
						}
						
					} catch {}
					// dan eerst de regel klaar zetten.
					cmd.CommandText =
						  "insert into [CONDITIEMETING] (alg_prod_nr, alg_constructie_cd, alg_klant_acc, alg_cm_nr" 
						+ ",datum) "
						+ " values ('"
						+ EscapeSqlLiteral(ds.Tables[0].Rows[0]["prod_oms"]) + "','" 
						+ EscapeSqlLiteral(ds.Tables[0].Rows[0]["constructie_cd"]) + "','" 
						+ EscapeSqlLiteral(ds.Tables[0].Rows[0]["klant_acc"]) + "','" 
						+ EscapeSqlLiteral(sCmHfdHoek) + "','" + EscapeSqlLiteral(sDate) + "')";
					cmd.ExecuteNonQuery();
				} catch {}
				string sOldSleutel = "";
				int iVolgNr = 0;
				// The sort order decides which rows follow each other, and so which rows the
				// duplicate-key test below compares.
				DataView dvRecords = new DataView(ds_t200.Tables[0],"","alg_bestek_item_nr, hfd_hoek_nr",DataViewRowState.CurrentRows);
				foreach (DataRowView drv1 in dvRecords) {
					// The key joins the trimmed identifying columns with "|" and is extended with
					// element_nr once that value has been normalised.
					string sSleutel = drv1["prod_oms"].ToString().Trim() + "|"
						+ drv1["constructie_cd"].ToString().Trim() + "|"
						+ drv1["klant_acc"].ToString().Trim() + "|"
						+ drv1["alg_hfd_hoek_nr"].ToString().Trim() + "|"
						+ drv1["alg_bestek_item_nr"].ToString().Trim() + "|"
						+ drv1["hfd_hoek_nr"].ToString().Trim() + "|"
						+ drv1["bestek_item_nr"].ToString().Trim();
					bool bNieuw = true;
					// A blank element_nr becomes "0", and int.Parse drops leading zeros ("007"
					// becomes 7). Non-numeric text throws, which reaches the outer catch and rolls
					// back every insert. The row in ds_t200 is changed in place.
					if (drv1["element_nr"].ToString().Trim() == "") {
						drv1["element_nr"] = "0";
					}
					drv1["element_nr"] = int.Parse(drv1["element_nr"].ToString().Trim());
					sSleutel = sSleutel + "|" + drv1["element_nr"].ToString().Trim();
					// A row whose key equals the previous row's key writes nothing.
					if (sSleutel == sOldSleutel) bNieuw = false;
					if (sSleutel == sOldSleutel) {
						iVolgNr++;
					} else {
						// On a new key, iVolgNr starts at that row's element number (element_nr
						// "3" gives 3). That number is stored as element_nr in both inserts.
						iVolgNr = 0;
						try {
							iVolgNr = int.Parse(drv1["element_nr"].ToString().Trim());
						} catch {}
					}
					sOldSleutel = sSleutel;
					if (bNieuw) {
						// wegschrijven in t-220 (CONDITIEMETING eigenschappen 'per object')
						string sExtraInfo2;
						// Commas become dots before ConvertDecimalSeparator receives the value, so
						// it never sees a comma.
						sExtraInfo2 = drv1["extra2"].ToString().Replace(',','.');
						sExtraInfo2 = ConvertDecimalSeparator(sExtraInfo2);
						string sInfo_MlkCd;
						// Three columns are joined with no separator, e.g. "12" + "3" + "45" gives
						// "12345"; only the last part is trimmed.
						sInfo_MlkCd = drv1["alg_bestek_item_nr"].ToString() + drv1["hfd_hoek_nr"].ToString() + drv1["bestek_item_nr"].ToString().Trim();
						// The per-object row carries the extras, and DefaultDefect goes into the
						// modified column.
						cmd.CommandText =
							  "insert into [CONDITIEMETING_OBJECT] (alg_prod_nr, alg_constructie_cd, alg_klant_acc, " 
							+ " alg_cm_nr, alg_hfd_hoek_nr, alg_bestek_item_nr, hfd_hoek_nr, bestek_item_nr, mlk_cd,"
							+ " element_nr, extra2, extra1, extra3, modified) "
							+ " values ('"
							+ EscapeSqlLiteral(drv1["prod_oms"]) + "','" + EscapeSqlLiteral(drv1["constructie_cd"]) + "','" + EscapeSqlLiteral(drv1["klant_acc"]) + "','"
							+ EscapeSqlLiteral(sCmHfdHoek) + "','" 
							+ EscapeSqlLiteral(drv1["alg_hfd_hoek_nr"]) + "','" + EscapeSqlLiteral(drv1["alg_bestek_item_nr"]) + "','"
							+ EscapeSqlLiteral(drv1["hfd_hoek_nr"]) + "','" + EscapeSqlLiteral(drv1["bestek_item_nr"]) + "','"
							+ EscapeSqlLiteral(sInfo_MlkCd) + "','"
							+ iVolgNr.ToString() + "','"
							+ EscapeSqlLiteral(sExtraInfo2) + "','"
							+ EscapeSqlLiteral(NormalizeText(drv1["extra1"].ToString())) + "','"
							+ EscapeSqlLiteral(drv1["extra3"]) + "','" + EscapeSqlLiteral(DefaultDefect) + "')"
							;
						Console.WriteLine(cmd.CommandText);
						cmd.ExecuteNonQuery();
						// wegschrijven in [CONDITIEMETING_OBJECT] (CONDITIEMETING 'per element')
						string sEenheid = drv1["bv_unit_Cd"].ToString().Replace(".", ";");
						cmd.CommandText =
							"insert into [CONDITIEMETING_OBJECT] (alg_prod_nr, alg_constructie_cd, alg_klant_acc, " 
							+ " alg_cm_nr, alg_hfd_hoek_nr, alg_bestek_item_nr, "
							+ " hfd_hoek_nr, bestek_item_nr, mlk_cd, " 
							+ " element_nr, "
							+ " length) "
							+ " values ('"
							+ EscapeSqlLiteral(drv1["prod_oms"]) + "','" + EscapeSqlLiteral(drv1["constructie_cd"]) + "','" + EscapeSqlLiteral(drv1["klant_acc"]) + "','"
							+ EscapeSqlLiteral(sCmHfdHoek) + "','" 
							+ EscapeSqlLiteral(drv1["alg_hfd_hoek_nr"]) + "','" + EscapeSqlLiteral(drv1["alg_bestek_item_nr"]) + "','"
							+ EscapeSqlLiteral(drv1["hfd_hoek_nr"]) + "','" + EscapeSqlLiteral(drv1["bestek_item_nr"]) + "','"
							+ EscapeSqlLiteral(drv1["alg_bestek_item_nr"].ToString() + drv1["hfd_hoek_nr"] + drv1["bestek_item_nr"]) + "','"
							+ iVolgNr.ToString() + "','"
							+ EscapeSqlLiteral(NormalizeText(sEenheid)) + "')"
							;
						cmd.ExecuteNonQuery();
					}
				}
				trans.Commit();
			}  catch (Exception trans_ex) {
				// After a rollback the connection is closed and the exception text shown; no list
				// item is added.
				trans.Rollback();
				conn.Close();
				MessageBox.Show(trans_ex.Message);
				return;
			}
			ds_t200.Dispose();
			ListViewItem lvi;
			// The new list item shows the cm number and "oms@constructie", with an empty third
			// column. Its Tag holds today's short date followed by "@".
			lvi = DetailListView.Items.Add(sCmHfdHoek);
			lvi.SubItems.Add(sOms + "@" + sConstructie);
			lvi.SubItems.Add("");
			lvi.Tag = DateTime.Now.ToShortDateString() + "@";
			conn.Close();
			MessageBox.Show("De conditiemeting is toegevoegd.", Resources.conditie_Title);
		}
		
		/// <summary>
		/// The import dialog gets the connection, the client and ContactName as sOms. After it
		/// closes, its list of imported files is read, and PopulateListView runs only when that
		/// list is not empty.
		/// </summary>
		private void ImportFiles(object sender, System.EventArgs e) {
			cm_cob.cm_import f = new cm_cob.cm_import();
			f.sConnection=connectionString;
			f.sKlant=clientName;
			f.sOms=ContactName;
			f.ShowDialog();
			List<string> lstFiles = new List<string>();
			lstFiles = f.lstImporteredFiles;
			f.Dispose();

			if (lstFiles.Count > 0) {
				// voer nu de routine uit
				PopulateListView(lstFiles);
			}
		}

		private void OpenSettings(object sender, System.EventArgs e) {
			Cm_Instellingen();
		}

		/// <summary>
		/// Reads the client's CM_STANDAARD_VELD rows and keeps those numbered 990–999 or below 10.
		/// For example, 995 and 5 are kept while 10 and 500 are dropped, and non-numeric numbers
		/// are skipped by the catch.
		/// </summary>
		public void Cm_Instellingen() {
			#region bepalen van het standaard veld van de klant
			string sStart = "Instellingen gestart op: " + DateTime.Now.ToString("T");
			Console.WriteLine(sStart);
			// eerst opzoeken in de tabel CM_STANDAARD_VELD of er records zijn voor deze klant.
			string sSQL;
			string sFilter;
			sFilter = "klant_acc='" + EscapeSqlLiteral(clientName) + "'";
			sSQL = "select * from [CM_STANDAARD_VELD] where " + sFilter + " order by standaard_veld_nr";
			OdbcDataAdapter adapter = OpenAdapter(sSQL);
			DataSet ds = new DataSet();
			int iFill = adapter.Fill(ds);
			adapter.Dispose();
			// maak een nodes over en loop de dataset af om de bestaande nodes over te zetten.
			Console.WriteLine("T-200 tables seperateren gestart op: " + DateTime.Now.ToString("T"));
			// Clone copies only the schema. The number column is switched to int while the copy is
			// still empty, so the later view sorts 5 before 990 rather than as text.
			DataSet dsNodes = ds.Clone();
			DataView dvRecords = new DataView(ds.Tables[0],"","standaard_veld_nr",DataViewRowState.CurrentRows);
			// When no row has element_nr '_zz||', the dialog is told to disable its normative
			// option.
			int iRecordsT200 = ds.Tables[0].Select("element_nr = '_zz||'").Length;
			dsNodes.Tables[0].Columns["standaard_veld_nr"].DataType=typeof(int);
			bool bStandaardVeldExists=false;
			int iCheckStaVel;
			foreach (DataRowView drv in dvRecords) {
				try {
					iCheckStaVel=int.Parse(drv["standaard_veld_nr"].ToString());
					if ((iCheckStaVel > 989 && iCheckStaVel < 1000) || (iCheckStaVel < 10)) {
						// An empty row is added first and then given the source values, which are
						// converted into the int column.
						DataRow drNew = dsNodes.Tables[0].Rows.Add(new object[0]);
						drNew.ItemArray = drv.Row.ItemArray;
					}
					if (iCheckStaVel == 999) { bStandaardVeldExists=true; }
				} catch {}
			}
			ds.Dispose();
			Console.WriteLine("T-200 tables seperateren voltooid op: " + DateTime.Now.ToString("T"));
			// voorzie het bestand van info
			if (!bStandaardVeldExists) {
				sSQL="insert into [CM_STANDAARD_VELD] (klant_acc, bestek_cd, constructie_cd, prod_oms, omschrijving) values "
					+ "('" + EscapeSqlLiteral(clientName) + "','_zz','_zzzzzzzzzzzz','zz','Standaard Veld')";
				ExecuteSql(sSQL);				
				sSQL="insert into [CM_STANDAARD_VELD] (klant_acc, bestek_cd, constructie_cd, prod_oms, omschrijving) values "
					+ "('" + EscapeSqlLiteral(clientName) + "','_zz','_zzzzzzzzzzzz','zz','Kolom Opmaak')";
				ExecuteSql(sSQL);				
			}
			Console.WriteLine("Dataset gewijzigd op: " + DateTime.Now.ToString("T"));
			DataView dvStanVelden = new DataView(dsNodes.Tables[0], "","standaard_veld_nr", DataViewRowState.CurrentRows);
			if (dvStanVelden.Count == 0) {
				MessageBox.Show(Resources.conditie_cm_no_object_records_found, Resources.conditie_Title);
			} else {
				// formulier CM_STANDAARD_VELD openen voor het wijzigen van het instellingen formulier.
				instellingen formInstellingen = new instellingen();
				// The dialog receives the filtered view, the client and the current DefaultDefect.
				// DefaultDefect and three of the flags are read back after it closes, however it
				// was closed.
				formInstellingen.dvT200=dvStanVelden;
				formInstellingen.sKlant = clientName;
				formInstellingen.sReturnDefault = this.DefaultDefect;
				if (iRecordsT200 == 0) formInstellingen.bNormatiefEnabled = false;
				formInstellingen.ShowDialog();
				DefaultDefect = formInstellingen.sReturnDefault;
				bNormatief = formInstellingen.bNormatief;
				bQuest = formInstellingen.bQuest;
				bStdRegels = formInstellingen.bStdRegels;
				formInstellingen.Dispose();
			}
			#endregion
			ds.Dispose();
			dvStanVelden.Dispose();
		}

		/// <summary>
		/// DefaultDefect is reset to "999" before the file is read and stays so when the file is
		/// missing or holds no row for this client. The first matching row in the cihelp XML file
		/// supplies the values.
		/// </summary>
		void LoadUserSettings() {
			this.DefaultDefect = "999";
			string sAppendFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cihelp";
			if (File.Exists(sAppendFile)) {	
				DataSet ds = new DataSet();
				XmlReadMode iRead = ds.ReadXml(sAppendFile);
				string sLat = "klant_acc = '" + EscapeSqlLiteral(clientName) + "'"; 
				DataView dvX = new DataView(ds.Tables[0], sLat, "", DataViewRowState.CurrentRows);
				if (dvX.Count > 0) {
					DefaultDefect = dvX[0]["standaard_veld_nr"].ToString();
					// bepaal hier ook de waardes voor de aduitswithcings, zodat niet direct een melding wordt gegeven.
					// eerst de bovenste 'voorgeheugd'
					try {
						// Each flag becomes true only for the exact lowercase text "true". A
						// missing column throws and is caught, leaving that flag as it was.
						if (dvX[0]["normatief"].ToString() == "true") {
							bNormatief = true;
						} else {
							bNormatief = false;
						}
					} catch {}
					// en nu de elementvragen 'voorgeheugd'
					try {
						if (dvX[0]["quest"].ToString() == "true") {
							bQuest = true;
						} else {
							bQuest = false;
						}
					} catch {}
					try {
						if (dvX[0]["elmvraag"].ToString() == "true") {
							bElmVraag = true;
						} else {
							bElmVraag = false;
						}
					} catch {}
					try {
						if (dvX[0]["stdregels"].ToString() == "true") {
							bStdRegels = true;
						} else {
							bStdRegels = false;
						}
					} catch {}
				}

				ds.Dispose();
				dvX.Dispose();
			}
		}
        
		/// <summary>
		/// Runs as a background worker's DoWork handler. Datasets and the lookup table are loaded
		/// over one connection, which is closed before the settings file is read. An open failure
		/// returns early and skips all three loads, including LoadUserSettings.
		/// </summary>
		private void RunBackgroundLoad(object sender, System.ComponentModel.DoWorkEventArgs e) {
			OdbcConnection conn = new OdbcConnection();
			conn.ConnectionString = connectionString;
			try {
				conn.Open();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return;
			}
			LoadDataSets(conn);
			LoadLookupTable(conn);
			conn.Close();
			conn.Dispose();
			LoadUserSettings();
		}

		private void WriteStartupLog(object sender, System.ComponentModel.DoWorkEventArgs e) {
			string saLogH = Application.StartupPath + "\\cm_performance.txt";
			// Timing lines go to cm_performance.txt only when sPar_User is empty. Both lines carry
			// the same text, so the gap between their times shows how long the report took to
			// load.
			if (sPar_User == "") {
				StreamWriter sw = new StreamWriter(saLogH, true);
				sw.WriteLine("backgroundWorker Completed: " + DateTime.Now.ToString("T"));
				sw.Close();
			}
			string sRapport = Application.StartupPath + "\\rapport.rpt";
			// rapport.rpt is loaded from the start-up folder and the document is disposed right
			// after loading.
			ReportDocument rd = new ReportDocument();
			rd.Load(sRapport);
			rd.Dispose();
			if (sPar_User == "") {
				StreamWriter sw2 = new StreamWriter(saLogH, true);
				sw2.WriteLine("backgroundWorker Completed: " + DateTime.Now.ToString("T"));
				sw2.Close();
			}
		}

		/// <summary>
		/// Copies the selected rows as tab-separated text. Zero-width columns are skipped, every
		/// copied cell is followed by a tab (the last one too), and each row ends with CR LF.
		/// </summary>
		private void CopySelectedRows(object sender, EventArgs e) {
			StringBuilder sb = new StringBuilder();
			Clipboard.Clear();
			Cursor.Current = Cursors.WaitCursor;
			for (int i = 0; i < itemList.Items.Count; i++) {
				if (itemList.Items[i].Selected == false) continue;
				for (int iColumn = 0; iColumn < itemList.Columns.Count; ++iColumn) {
					if (itemList.Columns[iColumn].Width > 0) {
						sb.Append(itemList.Items[i].SubItems[iColumn].Text);
						sb.Append("\t");
					}
				}
				sb.Append("\x000D\x000A");
			}
			Clipboard.SetText(sb.ToString());
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The wait cursor is shown only while ExportConditions runs.
		/// </summary>
		private void ReloadAndRefresh(object sender, System.EventArgs e) {
			Cursor.Current = Cursors.WaitCursor;
			ExportConditions();
			Cursor.Current = Cursors.Default;
		}

		#endregion eventhandlers (privates)

		/// <summary>
		/// Takes object so row fields can be passed directly; Convert.ToString turns null and
		/// DBNull into an empty string. Single quotes are doubled, so O'Brien becomes O''Brien
		/// inside the quoted literal.
		/// </summary>
		static string EscapeSqlLiteral(object value) {
			return Convert.ToString(value).Replace("'", "''");
		}
		#endregion code
	}
}
