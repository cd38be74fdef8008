/*
 * Event handlers and helpers on the main form that connect the object and item lists to report
 * dialogs, a photo report pipeline and a copy/paste of inspection records through an XML file.
 * Selected rows are turned into key strings or small DataTables and passed to external dialogs
 * through their public fields. ExportPhotoData writes the focused item's ConditieRegel and
 * ConditieMeting rows to cmCopy.xml under the user's application data folder. SyncPhotoRecords
 * reads that same file back and inserts the rows under the focused or first item's keys in one
 * transaction. The two must therefore run in that order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a two-column table from the selected objects, lets the filter dialog turn it into
		/// a result set, and opens the report dialog with one key string per result row. Nothing
		/// happens when no object is selected.
		/// </summary>
		private void FilterSelectedItems(object sender, EventArgs e)
		{
			if (objectList.SelectedItems.Count == 0)
			{
				return;
			}

			// One row per selected object, holding the text of its code column and its name
			// column.
			DataTable	dt = new DataTable("Selection");
			dt.Columns.Add("Object");
			dt.Columns.Add("Item");

			foreach (ListViewItem lv in objectList.SelectedItems)
			{
				DataRow		dr;

				dr = dt.Rows.Add(new object[]{});

				dr["Object"] = lv.SubItems[ CodeColumn.Index].Text;
				dr["Item"] = lv.SubItems[ ColumnName.Index].Text;
			}

			speciaalfilter.cm_filter	dlg = new speciaalfilter.cm_filter();
			dlg.sConnection = connectionString;
			dlg.sKlant = clientName;
			dlg.dtSelectie = dt;
			dlg.ShowDialog();

			// The filter dialog leaves dsSqlCommand null when no filter result is produced, and
			// then no report dialog opens.
			if (dlg.dsSqlCommand != null)
			{
				int iNr = 0;

				// The array is sized to the result rows, so the report dialog gets exactly one
				// string per row.
				string[]	sReeks = new string[dlg.dsSqlCommand.Tables[0].Rows.Count];

				foreach (System.Data.DataRow dr in dlg.dsSqlCommand.Tables[0].Rows)
				{
					// Fourteen trimmed fields are joined by '|' in a fixed order. For example,
					// I600 " A1 " and I500 "P2 " begin the string as "A1|P2|…". The receiving
					// dialog depends on this position order.
					sReeks[ iNr++] = dr[ "I600"].ToString().Trim() + "|" + dr[ "I500"].ToString().Trim()  + "|" + dr[ "I300"].ToString().Trim()  + "|" + 
						dr[ "I050"].ToString().Trim()  + "|" + dr[ "I150"].ToString().Trim()  + "|" + dr[ "I152"].ToString().Trim()  + "|" + 
						dr[ "KAST"].ToString().Trim()  + "|" + dr[ "DATUM"].ToString().Trim()  + "|" + dr[ "DEEL"].ToString().Trim()  + "|" + 
						dr[ "VCODE"].ToString().Trim()  + "|" + dr[ "PTEKST"].ToString().Trim()  + "|" + dr[ "JCODE"].ToString().Trim()  + "|" + 
						dr[ "PCODE"].ToString().Trim()  + "|" + dr[ "MTECHCODE"].ToString().Trim(); 
				}


				dlg.Dispose();

				dt.Dispose();

				rapportages.rapportages	dlg1 = new rapportages.rapportages();
				dlg1.sKlant = clientName;
				dlg1.sConnection = connectionString;
				dlg1.bCMNen = IsSigned;
				dlg1.sReeksCm = sReeks;
				dlg1.bCmFilter = true;
				dlg1.bFromCm = true;
				// This counts the selected objects, not the filtered rows held in sReeks.
				dlg1.iNrItems = objectList.SelectedItems.Count;

				dlg1.lvwObjecten = objectList;
		
				dlg1.ShowDialog();
				dlg1.Dispose();
			}
		}

		/// <summary>
		/// Lets the user pick a photo report, then builds its data as XML. It adds resize
		/// information per row, optionally runs the picture resizer on that file, and shows the
		/// report from it.
		/// </summary>
		private void ShowFotoReport(object sender, EventArgs e)
		{
			string	dir = Path.GetDirectoryName(Application.ExecutablePath);
				
			string	repname = dir + @"\reports\cmFoto.rpt";

			SelectReport.ShowReports		dlg = new SelectReport.ShowReports(repname, "", Project.sMapRep);
			dlg.ShowDialog();
			repname = dlg.sParam;
			dlg.Dispose();

			// Constants.cCancel is the value the report picker returns when no report is chosen.
			if (repname == Constants.cCancel)
			{
				return;
			}
		
			rapportages.FotosFiltered	foto = new rapportages.FotosFiltered();
			foto.sKlant = clientName;
			foto.sConnection = connectionString;
			foto.lvwItems = itemList;
			foto.bNen = IsSigned;
			foto.sFotoDir = Project.sMapFoto;

			// ClearImage.Tag, when set, holds a string array that is passed on to the photo report
			// builder. Otherwise null is passed.
			if (ClearImage.Tag != null)
			{
				foto.sArray = (string[]) ClearImage.Tag;
			}
			else
			{
				foto.sArray = null;
			}
		
			Cursor.Current = Cursors.WaitCursor;
		
			// _CreateRaport returns the path of a temporary XML file. Its contents are loaded into
			// dsRepData before the file is deleted.
			string	tmpfn = foto._CreateRaport();

			DataSet		dsRepData = new DataSet();

			dsRepData.ReadXml(tmpfn);

			try
			{
				File.Delete(tmpfn);
			}
			catch {}

			Console.WriteLine(DateTime.Now.ToLongTimeString() + " Ready to process the images");

			dsRepData.Tables["TCM"].Columns.Add("ResizeFactor");
			dsRepData.Tables["TCM"].Columns.Add("ResizeWidth");
			dsRepData.Tables["TCM"].Columns.Add("ResizeReason");

			foreach (System.Data.DataRow dr in dsRepData.Tables["TCM"].Rows)
			{
				// Rows with an empty TBLOB get 0 in all three added columns instead of a size
				// lookup.
				if (dr["TBLOB"].ToString().Trim() != "")
				{
					// The first two values returned by GetImageSize become ResizeFactor and
					// ResizeWidth. For example, {1200, 800} gives the reason "Original > Resize",
					// and {600, 800} gives "Original < Resize". Equal values count as "Original >
					// Resize".
					int[]	iResize = GetImageSize( dr["TBLOB"].ToString());
					dr["ResizeFactor"] = iResize[0];
					dr["ResizeWidth"] = iResize[1];
				
					if (iResize[0] >= iResize[ 1])
					{
						dr["ResizeReason"] = "Original > Resize";
					}
					else
					{
						dr["ResizeReason"] = "Original < Resize";
					}					
				}
				else
				{
					dr["ResizeFactor"] = dr["ResizeWidth"] = dr["ResizeReason"] = 0;
				}
			}

			Console.WriteLine(DateTime.Now.ToLongTimeString() + " Start resizing the images");

			bool	bResize = true;

			if (dsRepData.Tables["TCM"].Rows.Count < 1)
			{
				bResize = false;
			}

			string	sRepFile = Path.GetTempFileName();

			// The schema is written with the data so that the three added columns survive the
			// round trip to the resizer and the report viewer.
			dsRepData.WriteXml(sRepFile, System.Data.XmlWriteMode.WriteSchema);
			dsRepData.Dispose();

			// The resizer runs only when there is at least one TCM row and PictResize.exe sits in
			// the startup folder. Otherwise the report uses the file as written.
			if ((bResize == true) && (File.Exists(Application.StartupPath + @"\PictResize.exe")))
			{
				resizepictures.PictureResize		pictResize = new resizepictures.PictureResize();
				pictResize.sFileName2 = sRepFile;
				pictResize.ShowDialog();
				pictResize.Dispose();
			}

			Cursor.Current = Cursors.Default;

			reporting	dlg1 = new reporting();
			dlg1.sTempFileName = sRepFile;
			dlg1.sReportName = repname;
			// The viewer is shown modelessly and reads from sRepFile, so this method leaves that
			// file in place.
			dlg1.Show();		
		}

		/// <summary>
		/// Lets the user pick a condition monitoring report. The knelpunt dialog then builds its
		/// data file, whose path is taken back from sTempFileName and handed to the report viewer.
		/// </summary>
		private void ShowKnelpuntReport(object sender, EventArgs e)
		{
			string	dir = Path.GetDirectoryName(Application.ExecutablePath);
				
			string	repname = dir + @"\reports\MetingCM.rpt";

			SelectReport.ShowReports		dlg = new SelectReport.ShowReports(repname, "Select one Condition Monitoring report", Project.sMapRep);
			dlg.ShowDialog();
			repname = dlg.sParam;
			dlg.Dispose();

			string	tempf = "";

			if (repname == Constants.cCancel)
			{
				return;
			}
							
			rapportages.knelpunt		dlg1 = new rapportages.knelpunt();
			dlg1.sKlant = clientName;
			dlg1.sConnection = connectionString;
			dlg1.sLogo = logoPath;
			dlg1.lvwItems = objectList;
			dlg1.bNen = IsSigned;
			dlg1.sRapportnaam = repname;
			dlg1.dsBronCode = dataSet;
			dlg1.sFotoDir = Project.sMapFoto;
			dlg1.sKlantNm = ContactName;

			dlg1.ShowDialog();
			// sTempFileName is read before Dispose, while the dialog object still holds it.
			tempf = dlg1.sTempFileName;
			dlg1.Dispose();



			if (repname != "")
			{
				reporting	dlg2 = new reporting();
				dlg2.sTempFileName = tempf;
				dlg2.sReportName = repname;
				dlg2.Show();		
			}
		}

		/// <summary>
		/// Copies the focused item's ConditieRegel and ConditieMeting rows, plus the item's visible
		/// column values and tag, into cmCopy.xml for a later SyncPhotoRecords.
		/// </summary>
		private void ExportPhotoData(object sender, EventArgs e)
		{
			if (itemList.FocusedItem == null)
			{
				return;
			}
			OdbcConnection	oConn = new OdbcConnection(connectionString);
			oConn.Open();

			string	tag = itemList.FocusedItem.Tag.ToString();
			// The tag holds eight '|'-separated keys in this order: I600, I500, DEEL, I300, I150,
			// I152, DATUM, KAST. oParams binds them in that same order.
			string[]	tagParts = tag.Split('|');

			DataSet		ds = new DataSet();

			string	ss = "Select * from ConditieRegel Where KLANT = ? And I600 = ? And I500 = ? And DEEL = ? " +
				"And I300 = ? And I150 = ? And I152 = ? And DATUM = ? And KAST = ? Order By I050";
			string	ss1 = "";

			object[]	oParams = new object[] { clientName ?? "", tagParts[0], tagParts[1], tagParts[2], tagParts[3], tagParts[4], tagParts[5], tagParts[6], tagParts[7] };

			Console.WriteLine(ss);

			// Replacing "Regel" turns the table name ConditieRegel into ConditieMeting. The WHERE
			// clause and the parameters stay the same.
			ss1 = ss.Replace("Regel", "Meting");

			Console.WriteLine(ss1);

			OdbcDataAdapter	odaehd = new OdbcDataAdapter(ss, oConn);
			// ODBC parameters are positional, so the "?" names carry no meaning and only the order
			// of AddWithValue calls matters. Each adapter needs its own copy of the parameter
			// list.
			foreach (object oParam in oParams)
			{
				odaehd.SelectCommand.Parameters.AddWithValue("?", oParam);
			}
			odaehd.Fill(ds);
			odaehd.Dispose();

			// The first Fill creates a table with the default name. It is renamed before the
			// second Fill so that the Meting rows go into a new table, Tables[1], instead of being
			// merged into this one.
			ds.Tables[0].TableName = "Regel";

			odaehd = new OdbcDataAdapter(ss1, oConn);
			foreach (object oParam in oParams)
			{
				odaehd.SelectCommand.Parameters.AddWithValue("?", oParam);
			}
			odaehd.Fill(ds);
			odaehd.Dispose();

			ds.Tables[1].TableName = "Meting";

			ds.Tables.Add("SelectedItem");

			for (int i = 0; i < itemList.Columns.Count; i++)
			{
				// Each column is named after the list column's Tag. SyncPhotoRecords later matches
				// these names against the list columns to place the values.
				ds.Tables["SelectedItem"].Columns.Add(itemList.Columns[i].Tag.ToString());
			}

			ds.Tables["SelectedItem"].Columns.Add("NrOfTags");
			
			DataRow		dr = ds.Tables["SelectedItem"].Rows.Add(new object[]{});

			for (int j = 0; j < itemList.Columns.Count; j++)
			{
				dr[j] = itemList.FocusedItem.SubItems[j].Text;
			}

			// NrOfTags stores the whole item tag. SyncPhotoRecords rewrites its key parts for the
			// new item.
			dr["NrOfTags"] = itemList.FocusedItem.Tag.ToString();

			string	file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IBVCM\\cmCopy.xml";
		
			// The schema is written so that ReadXml with ReadSchema restores the three tables and
			// their columns exactly.
			ds.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
			ds.Dispose();

			to_messagebox	dlg1 = new to_messagebox("Copied", "Selected object copied to clipboard and evroto copy file.", 800, StatusLabel2);
			dlg1.ShowDialog();
			dlg1.Dispose();

			try
			{
				Clipboard.Clear();
				Clipboard.SetText("CopyToImport: This will be possible the next release. At least use the xml");
			}
			catch {}
		}

		/// <summary>
		/// Runs the photo export with the current connection, client, sDateFor and photo folder,
		/// passing an empty string as the last argument.
		/// </summary>
		void RunPhotoExport(object sender, System.EventArgs e)
		{
			PhotoExportRunner runner = new PhotoExportRunner();
			runner.Run(connectionString, clientName, sDateFor, this.Project.sMapFoto, "");
		}

		/// <summary>
		/// Inserts the rows from cmCopy.xml under the focused item's I600, I500 and DEEL, or under
		/// the first item's when none is focused. They are stored as a new DATUM value, and then a
		/// matching row is added to the item list.
		/// </summary>
		private void SyncPhotoRecords(object sender, EventArgs e)
		{
			string[]	tagParts;

			if (itemList.FocusedItem != null)
			{
				tagParts = itemList.FocusedItem.Tag.ToString().Split('|');
			}
			else
			{
				if (itemList.Items.Count <= 0)
				{
					return;
				}

				tagParts = itemList.Items[0].Tag.ToString().Split('|');
			}

			string	file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IBVCM\\cmCopy.xml";
				
			if (File.Exists(file) == false)
			{
				to_messagebox	dlg = new to_messagebox("Not copied", "Cannot found copy file.", 800, StatusLabel2);
				dlg.ShowDialog();
				dlg.Dispose();
				return;
			}

			DataSet	dsCopy = new DataSet();

			dsCopy.ReadXml(file, XmlReadMode.ReadSchema);
			// The first Regel row supplies I300, I150, I152 and KAST for the date lookup. The
			// target tag supplies I600, I500 and DEEL.
			DataRow	drMain = dsCopy.Tables["Regel"].Rows[0];

			OdbcConnection	oConn = new OdbcConnection(connectionString);
			oConn.Open();

			string	sSelect = "select DATUM from ConditieMeting Where KLANT = ? And I600 = ? And I500 = ? And DEEL = ? " +
				"And I300 = ? And I150 = ? And I152 = ? And KAST = ? order by DATUM Desc";

			OdbcDataAdapter	odaDateCheck = new OdbcDataAdapter(sSelect, oConn);
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", clientName ?? "");
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", tagParts[0]);
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", tagParts[1]);
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", tagParts[2]);
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", drMain["I300"].ToString());
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", drMain["I150"].ToString());
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", drMain["I152"].ToString());
			odaDateCheck.SelectCommand.Parameters.AddWithValue("?", drMain["KAST"].ToString());
			DataSet	dsDateCheck = new DataSet();
			odaDateCheck.Fill(dsDateCheck);

			int			iNewDatum = 0;
			bool		bInsert = true;

			// With no existing rows iNewDatum stays 0. With DATUM values 0, 1 and 3, the loop
			// stops at 2.
			if (dsDateCheck.Tables[0].Rows.Count > 0)
			{
				while (bInsert == true)
				{
					// This loop picks the lowest value from 0 upward that no fetched DATUM row
					// equals. All DATUM rows of the object are fetched, so the value is not one
					// already in use.
					DataView	dvDateCheck = new DataView(dsDateCheck.Tables[0], "DATUM = " + iNewDatum.ToString() + " ", "", DataViewRowState.CurrentRows);

					if (dvDateCheck.Count == 0)
					{
						bInsert = false;
					}
					else
					{
						iNewDatum += 1;
					}
					dvDateCheck.Dispose();
				}
			}

			dsDateCheck.Dispose();

			// All inserts share one transaction, so a failure in any row rolls back every row
			// already inserted.
			OdbcCommand	ocmd = oConn.CreateCommand();
			OdbcTransaction todt = oConn.BeginTransaction();
			ocmd.Transaction = todt;

			string[]	sRegelFields = new string[] { "ECODE", "ARCODE", "ATEKST", "KARCODE", "KATEKST", "JCODE", "MECODE", "PCODE",
				"PTEKST", "MTECHCODE", "MCV", "MCVTEKST", "KCCODE", "ONDZOEK", "OPDRACHTGEVER", "INVULLER" };
			string[]	sNoteFields = new string[] { "ATEXTNOTE", "KTEXTNOTE", "MPHOTOLOC" };
			string[]	sMetingFields = new string[] { "ECODE", "ARCODE", "KARCODE", "MPTNR" };
				
			try
			{
				foreach (DataRow	msrItm in dsCopy.Tables["Regel"].Rows)
				{
					string	insCdt = "INSERT INTO ConditieRegel (Klant, I600, I500, DEEL, I300, I150, I152, DATUM, KAST, I050, VCODE";
					// Column names and placeholders grow together, so the parameter order always
					// matches the column order.
					string	insRegel = "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?";

					ocmd.Parameters.Clear();
					ocmd.Parameters.AddWithValue("?", clientName ?? "");
					ocmd.Parameters.AddWithValue("?", tagParts[0]);
					ocmd.Parameters.AddWithValue("?", tagParts[1]);
					ocmd.Parameters.AddWithValue("?", tagParts[2]);
					ocmd.Parameters.AddWithValue("?", msrItm["I300"].ToString());
					ocmd.Parameters.AddWithValue("?", msrItm["I150"].ToString());
					ocmd.Parameters.AddWithValue("?", msrItm["I152"].ToString());
					ocmd.Parameters.AddWithValue("?", iNewDatum);
					ocmd.Parameters.AddWithValue("?", msrItm["KAST"].ToString());
					ocmd.Parameters.AddWithValue("?", msrItm["I050"].ToString());
					ocmd.Parameters.AddWithValue("?", msrItm["VCODE"].ToString());

					// Only non-empty fields are added to the insert, so empty source values are
					// left to the table's defaults.
					foreach (string sField in sRegelFields)
					{
						string	sValue = msrItm[sField].ToString().Trim();

						if (sValue != "")
						{
							if ((sField == "ATEKST") || (sField == "INVULLER"))
							{
								// Commas in ATEKST and INVULLER become periods before
								// NormalizeText is applied.
								sValue = NormalizeText(sValue.Replace(',', '.'));
							}

							insCdt += ", " + sField;
							insRegel += ", ?";
							ocmd.Parameters.AddWithValue("?", sValue);
						}
					}

					// Reading a note column that the copy file lacks throws. That exception is
					// swallowed here, so the row is still inserted with the note fields added
					// before the missing one.
					try
					{
						foreach (string sField in sNoteFields)
						{
							string	sValue = msrItm[sField].ToString().Trim();

							if (sValue != "")
							{
								insCdt += ", " + sField;
								insRegel += ", ?";
								ocmd.Parameters.AddWithValue("?", sValue);
							}
						}
					}
					catch {}
		
					insCdt += ") VALUES (" + insRegel + ")";


					Console.WriteLine(insCdt);

					ocmd.CommandText = insCdt;
					ocmd.ExecuteNonQuery();
				}


				foreach (DataRow		drtf in dsCopy.Tables["Meting"].Rows)
				{
					string		insCdt = "INSERT INTO ConditieMeting (Klant, I600, I500, DEEL, I300, I150, I152, DATUM, KAST, I050";
					string		insRegel = "?, ?, ?, ?, ?, ?, ?, ?, ?, ?";

					ocmd.Parameters.Clear();
					ocmd.Parameters.AddWithValue("?", clientName ?? "");
					ocmd.Parameters.AddWithValue("?", tagParts[0]);
					ocmd.Parameters.AddWithValue("?", tagParts[1]);
					ocmd.Parameters.AddWithValue("?", tagParts[2]);
					ocmd.Parameters.AddWithValue("?", drtf["I300"].ToString());
					ocmd.Parameters.AddWithValue("?", drtf["I150"].ToString());
					ocmd.Parameters.AddWithValue("?", drtf["I152"].ToString());
					ocmd.Parameters.AddWithValue("?", iNewDatum);
					ocmd.Parameters.AddWithValue("?", drtf["KAST"].ToString());
					ocmd.Parameters.AddWithValue("?", drtf["I050"].ToString());

					foreach (string sField in sMetingFields)
					{
						string	sValue = drtf[sField].ToString().Trim();

						if (sValue != "")
						{
							insCdt += ", " + sField;
							insRegel += ", ?";
							ocmd.Parameters.AddWithValue("?", sValue);
						}
					}

					insCdt += ") VALUES (" + insRegel + ")";
		
					Console.WriteLine(insCdt);

					ocmd.CommandText = insCdt;
					ocmd.ExecuteNonQuery();
				}


				// From here on the inserts are permanent. Errors while updating the list are
				// reported by the inner catch and do not roll anything back.
				todt.Commit();

				try
				{
					// The copied display values get the target's keys and the new DATUM, so the
					// new list row shows where the copy went.
					drMain = dsCopy.Tables["SelectedItem"].Rows[0];

					drMain["K600"] = tagParts[0];
					drMain["K500"] = tagParts[1];
					drMain["Deel"] = tagParts[2];
					drMain["Datum"] = iNewDatum.ToString();

					columnSorter = new ListViewColumnSorter();
					// The sorter is removed while inserting so that the new row stays right after
					// the focused item. A fresh sorter is attached afterwards.
					this.itemList.ListViewItemSorter = null;

					ListViewItem lvi = new ListViewItem();

					if (itemList.FocusedItem == null)
					{
						lvi = itemList.Items.Add("Copy");
					}
					else
					{
						lvi = itemList.Items.Insert(itemList.FocusedItem.Index + 1, "Copy");
					}

					this.itemList.ListViewItemSorter = columnSorter;

					// The row is padded so it has one subitem per column before the values are
					// filled in by index.
					for (int j = 1; j < itemList.Columns.Count; j++)
					{
						lvi.SubItems.Add("");
					}

					for (int k = 0; k < itemList.Columns.Count; k++)
					{
						// Values are matched by column name, not by position, because the list's
						// column order can differ from the stored table. List columns with no
						// matching name stay empty.
						for (int l = 0; l < dsCopy.Tables["SelectedItem"].Columns.Count; l++)
						{
							if (dsCopy.Tables["SelectedItem"].Columns[l].ColumnName == itemList.Columns[k].Tag.ToString())
							{
								lvi.SubItems[k].Text = drMain[l].ToString();
								break;
							}
						}
					}


					string	sStamp = dsCopy.Tables["SelectedItem"].Rows[0]["NrOfTags"].ToString();
					string[]	ts = sStamp.Split('|');
					// Indexes 0, 1, 2 and 6 are I600, I500, DEEL and DATUM in the tag layout. The
					// other parts keep the source item's values.
					ts[0] = tagParts[0];
					ts[1] = tagParts[1];
					ts[2] = tagParts[2];
					ts[6] = iNewDatum.ToString();

					string	newtag = "";

					for (int n = 0; n < ts.Length; n++)
					{
						// Each part is followed by '|', so the new tag ends with a separator. For
						// example, parts a, b, c give "a|b|c|".
						newtag += ts[n] + "|";
					}

					lvi.Tag = newtag;
				}
				catch (Exception excp)
				{
					MessageBox.Show(excp.Message);
				}

				dsCopy.Dispose();
			}
			catch (Exception excp)
			{
				// Any insert failure rolls back the transaction, closes the connection and stops
				// before the final close.
				dsCopy.Dispose();
				todt.Rollback();
				oConn.Close();
				MessageBox.Show("Object not copied to inspection.\nReason: " + excp.Message);
				return;
			}

			oConn.Close();
		}

		/// <summary>
		/// Opens the stock count dialog with one "code|name" string per selected object, each part
		/// trimmed. Nothing happens when no object is selected.
		/// </summary>
		private void ShowStockCounts(object sender, EventArgs e)
		{
			string[]		sReeks = null;
		
			if (objectList.SelectedItems.Count == 0)
			{
				return;
			}

			sReeks = new string[objectList.SelectedItems.Count];

			for (int i = 0; i < objectList.SelectedItems.Count; i++) 
			{
				string	obj = objectList.SelectedItems[ i].SubItems[ CodeColumn.Index].Text.Trim() + "|" + objectList.SelectedItems[ i].SubItems[ ColumnName.Index].Text.Trim();
				sReeks[i] = obj;
			}
		
			cm_voorraad_bribenor.Form1 dlg = new cm_voorraad_bribenor.Form1();
			dlg.sKlant = clientName;
			dlg.sConnection = connectionString;
			dlg.sReeks = sReeks;
			dlg.ShowDialog();
			dlg.Dispose();
		}
		
		/// <summary>
		/// Clears the object selection, then selects, focuses and scrolls to the first item whose
		/// code and name columns equal the trimmed arguments. The item texts themselves are
		/// compared untrimmed. If nothing matches, no item stays selected.
		/// </summary>
		public void SelecteerObject(string sI600, string sI500)
		{
			ListView.SelectedIndexCollection	k = objectList.SelectedIndices;

			k.Clear();

			for (int i = 0; i < objectList.Items.Count; i++)
			{
				if ((objectList.Items[ i].SubItems[ CodeColumn.Index].Text == sI600.Trim()) && 
					(objectList.Items[ i].SubItems[ ColumnName.Index].Text == sI500.Trim()))
				{
					objectList.Items[ i].Selected = objectList.Items[ i].Focused = true;
					objectList.Items[ i].EnsureVisible();
					objectList.Select();
					break;
				}
			}
		}

		public void SelecteerObject(string sI600, string sI500, bool bMeetkaart)
		{
			ListView.SelectedIndexCollection	k = objectList.SelectedIndices;

			k.Clear();

			for (int i = 0; i < objectList.Items.Count; i++)
			{
				if ((objectList.Items[ i].SubItems[ CodeColumn.Index].Text == sI600.Trim()) && 
					(objectList.Items[ i].SubItems[ ColumnName.Index].Text == sI500.Trim()))
				{
					objectList.Items[ i].Selected = objectList.Items[ i].Focused = true;
					objectList.Items[ i].EnsureVisible();
					objectList.Select();
					break;
				}
			}

			// Only when a match was focused and bMeetkaart is set does the method run the
			// result-selection handler, then clear objectList.Tag, then run the tab handler, in
			// that order.
			if ((objectList.FocusedItem != null) && (bMeetkaart == true))
			{
				OnResultItemSelected(null, null);

				objectList.Tag = "";

				OnTabSelected(null, null);
			}
		}

		/// <summary>
		/// Returns the focused object's code and name. When no item is focused it returns two empty
		/// strings, never null.
		/// </summary>
		public string[] GetSelectedObject()
		{
			string[] sReturn = new string[2];
			sReturn[0] = sReturn[1] = "";

			if (objectList.FocusedItem != null)
			{
				sReturn[0] = objectList.FocusedItem.SubItems[CodeColumn.Index].Text;
				sReturn[1] = objectList.FocusedItem.SubItems[ColumnName.Index].Text;
			}

			return sReturn;
		}
	}
}
