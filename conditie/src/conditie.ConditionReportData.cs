/*
 * Builds the condition report for the chosen objects and items. Selected objectList rows are
 * copied into a __Controle table, and itemList rows become pipe-separated filter keys. For each
 * group of keys the code loads the matching condition, template, photo and result rows over ODBC,
 * and turns every condition record that matches a chosen item into a __Conditie row enriched from
 * lookup views over ObjectDataSet, dataSet and LookupData. Running totals per element give an
 * average or weighted score, which is written back onto the last row of that element. Lookup
 * results are cached in locals across rows and groups, and the finished DataSet is written with
 * its schema to a temporary XML file that the reporting form opens after the user picks a report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds tempCond in an order the later steps rely on: __Controle rows first, because the
		/// group loop reads their template and norm values, then the __Filter keys, then the
		/// __Conditie rows per group. It returns without a report if the connection cannot be
		/// opened or the report picker is cancelled.
		/// </summary>
		private void ShowConditionReport()
		{
			System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": Start");
			OdbcConnection cnn;
			cnn = new OdbcConnection();
			cnn.ConnectionString = connectionString;
			// A failed Open shows the exception text and ends the method before any table or
			// progress display is touched.
			try
			{
				cnn.Open();
			}
			catch (Exception Exc)
			{
				MessageBox.Show(Exc.Message);
				return;
			}

			System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": Me_sel_tmpC");
			DataSet tempCond;
			// CreateDataSet must provide the __Controle, __Conditie and __Sjabloon tables with the
			// columns written below, since rows are filled by column name.
			tempCond = CreateDataSet();

			System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": Controle SELECTED");
			//controle dubbele record
			System.Windows.Forms.ListView.SelectedIndexCollection lsvItems;
			// One __Controle row is added per selected object. It combines the fixed clientName
			// and ContactName with that object's list columns, the IsSigned flag as "true" or
			// "false", and the logo path.
			lsvItems = objectList.SelectedIndices;
			foreach (int i in lsvItems)
			{
				ListViewItem lsvItem;
				lsvItem = objectList.Items[i];

				DataRow newRow;
				// Rows.Add with an empty value array appends a row whose columns start at their
				// defaults, so each column is set afterwards by name.
				newRow = tempCond.Tables["__Controle"].Rows.Add(new object[] { });
				newRow["cnd_project"] = clientName.Trim();
				newRow["cnd_proefnr"] = ContactName.Trim();
				newRow["cnd_reg_nr"] = lsvItem.SubItems[CodeColumn.Index].Text;
				newRow["cnd_EART"] = lsvItem.SubItems[ColumnDetail1.Index].Text;
				newRow["cnd_dnr_deel"] = lsvItem.SubItems[ColumnName.Index].Text;
				newRow["cnd_aspect"] = lsvItem.SubItems[ColumnDetail2.Index].Text;
				newRow["cnd_eenheid"] = lsvItem.SubItems[ColumnDetail3.Index].Text;
				newRow["cnd_positie"] = lsvItem.SubItems[ColumnDetail6.Index].Text;
				newRow["cnd_locatie"] = lsvItem.SubItems[ColumnDetail7.Index].Text;
				newRow["cnd_sjabloon"] = lsvItem.SubItems[HeaderDatum.Index].Text;
				newRow["cnd_norm"] = lsvItem.SubItems[HeaderNaam.Index].Text;
				newRow["cnd_colISGOED"] = IsSigned.ToString().ToLower();
				newRow["cnd_code_eis"] = logoPath;
				newRow["cnd_locatie_edge"] = QueryCommands._FotoObject(lsvItem.SubItems[CodeColumn.Index].Text, lsvItem.SubItems[ColumnName.Index].Text);
				newRow["cnd_foto_pad"] = "";

				DataView dv;
				// The view skips rows with an empty V09281 and sorts on it, so Find returns the
				// index of a row whose V09281 equals the object's name column, or -1. On -1
				// cnd_foto_pad stays the empty string.
				dv = new DataView(dataSet.Tables[0], "V09281 <> ''", "V09281", DataViewRowState.CurrentRows);
				int rowIndex = dv.Find(newRow["cnd_dnr_deel"]);
				if (rowIndex > -1)
				{
					newRow["cnd_foto_pad"] = dv[rowIndex]["OmschrijvingNL"].ToString();
				}
				dv.Dispose();

			}

			System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": SELECT gecombineerd");

			//gecombineerde tabellen realiseren
			DataView dvV09755, dvV00313, dvV09311, dvV08301, dvV16325;
			// These views are sorted on the key columns used by the Find calls in the row loop, so
			// a Find key must give the same number and order of values as the sort columns. For
			// example, dvV09311 takes (VPL_SOORT, VPL) pairs such as ("V09934", slot 7).
			dvV09755 = new DataView(ObjectDataSet.Tables["V09755"], "", "VPL", DataViewRowState.CurrentRows);
			dvV00313 = new DataView(ObjectDataSet.Tables["V00313"], "", "__Filter", DataViewRowState.CurrentRows);
			dvV09311 = new DataView(dataSet.Tables["V09311"], "", "VPL_SOORT,VPL", DataViewRowState.CurrentRows);
			dvV08301 = new DataView(LookupData.Tables["V08301_INS"], "", "V05524,V05911", DataViewRowState.CurrentRows);
			dvV16325 = new DataView(LookupData.Tables["V16325"], "", "__Filter", DataViewRowState.CurrentRows);

			System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": DataView FileterRowSelection");
			// The __Filter table holds one row per chosen item: filter_Item keeps the item's whole
			// pipe-separated Tag, filter_NL83 its first three fields and filter_code its first
			// eight.
			DataSet dataRowSelection = new DataSet();
			dataRowSelection.Tables.Add("__Filter");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_Item");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_NL83");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_positie");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_locatie");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_code");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_aspect");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_eenheid");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_laag");
			dataRowSelection.Tables["__Filter"].Columns.Add("filter_subcode");
			// With zero or one item selected, every itemList row is used; with two or more, only
			// the selected rows are used. The two loops are otherwise identical.
			if (itemList.SelectedItems.Count < 2)
			{
				for (int Rij = 0; Rij < itemList.Items.Count; Rij++)
				{
					DataRow dataRow2filter;
					dataRow2filter = dataRowSelection.Tables["__Filter"].Rows.Add(new object[] { });
					dataRow2filter["filter_Item"] = itemList.Items[Rij].Tag.ToString();
					string[] arr4SelectRow;
					arr4SelectRow = dataRow2filter["filter_Item"].ToString().Split('|');
					// Each Tag must split into at least eight fields, since fields 0 to 7 are
					// read. For a Tag "a|b|c|d|e|f|g|h", filter_NL83 becomes "a|b|c" and
					// filter_code the whole string.
					dataRow2filter["filter_NL83"] = arr4SelectRow[0].ToString() + "|" + arr4SelectRow[1].ToString() + "|" + arr4SelectRow[2].ToString();
					dataRow2filter["filter_locatie"] = itemList.Items[Rij].SubItems[myColV09281.Index].Text;
					dataRow2filter["filter_positie"] = itemList.Items[Rij].SubItems[myColV09282.Index].Text;
					dataRow2filter["filter_code"] = arr4SelectRow[0].ToString() + "|" + arr4SelectRow[1].ToString() + "|" + arr4SelectRow[2].ToString() + "|" + arr4SelectRow[3].ToString() + "|" + arr4SelectRow[4].ToString() + "|" + arr4SelectRow[5].ToString() + "|" + arr4SelectRow[6].ToString() + "|" + arr4SelectRow[7].ToString();
					dataRow2filter["filter_aspect"] = itemList.Items[Rij].SubItems[myColAspect.Index].Text;
					dataRow2filter["filter_eenheid"] = itemList.Items[Rij].SubItems[myColEenheid.Index].Text;
					dataRow2filter["filter_laag"] = itemList.Items[Rij].SubItems[myColLaag.Index].Text;
					dataRow2filter["filter_subcode"] = itemList.Items[Rij].SubItems[myColSubcode.Index].Text;
				}
			}
			else
			{
				for (int Rij = 0; Rij < itemList.Items.Count; Rij++)
				{
					if (itemList.Items[Rij].Selected)
					{
						DataRow dataRow2filter;
						dataRow2filter = dataRowSelection.Tables["__Filter"].Rows.Add(new object[] { });
						dataRow2filter["filter_Item"] = itemList.Items[Rij].Tag.ToString();
						string[] arr4SelectRow;
						arr4SelectRow = dataRow2filter["filter_Item"].ToString().Split('|');
						dataRow2filter["filter_NL83"] = arr4SelectRow[0].ToString() + "|" + arr4SelectRow[1].ToString() + "|" + arr4SelectRow[2].ToString();
						dataRow2filter["filter_locatie"] = itemList.Items[Rij].SubItems[myColV09281.Index].Text;
						dataRow2filter["filter_positie"] = itemList.Items[Rij].SubItems[myColV09282.Index].Text;
						dataRow2filter["filter_code"] = arr4SelectRow[0].ToString() + "|" + arr4SelectRow[1].ToString() + "|" + arr4SelectRow[2].ToString() + "|" + arr4SelectRow[3].ToString() + "|" + arr4SelectRow[4].ToString() + "|" + arr4SelectRow[5].ToString() + "|" + arr4SelectRow[6].ToString() + "|" + arr4SelectRow[7].ToString();
						dataRow2filter["filter_aspect"] = itemList.Items[Rij].SubItems[myColAspect.Index].Text;
						dataRow2filter["filter_eenheid"] = itemList.Items[Rij].SubItems[myColEenheid.Index].Text;
						dataRow2filter["filter_laag"] = itemList.Items[Rij].SubItems[myColLaag.Index].Text;
						dataRow2filter["filter_subcode"] = itemList.Items[Rij].SubItems[myColSubcode.Index].Text;
					}
				}
			}
			//Let op: omdraaien sjabloon-code positie-code
			foreach (DataRow row in dataRowSelection.Tables["__Filter"].Rows)
			{
				string[] arr4SelectRow;
				// Fields 6 and 7 of filter_Item swap places and the string is rebuilt with a
				// trailing separator, so "a|b|c|d|e|f|g|h" becomes "a|b|c|d|e|f|h|g|". filter_code
				// is not changed, and it is what dvFilterC.Find later compares against.
				arr4SelectRow = row["filter_Item"].ToString().Split('|');
				string _temp;
				_temp = row["filter_Item"].ToString();
				if (arr4SelectRow.Length > 7)
				{
					_temp = arr4SelectRow[6];
					arr4SelectRow[6] = arr4SelectRow[7];
					arr4SelectRow[7] = _temp;
					_temp = "";
					for (int i = 0; i < arr4SelectRow.Length; i++)
					{
						_temp = _temp + arr4SelectRow[i] + "|";
					}
				}
				row["filter_Item"] = _temp;
				row.EndEdit();
			}

			// x, stay and y accumulate scores for the current element, and rowCount counts its
			// scored rows. itemOud holds the key of that element, so a key change triggers the
			// summary for the previous one.
			double x = 0;
			int rowCount = 0;
			string itemOud;
			itemOud = "";
			double stay = 0;
			double y = 0;
			DataView dvFilter, dvFilterC;
			// dvFilter drives the main loop in the order of the swapped filter_Item, so rows
			// sharing their leading fields sit together and each group is loaded once. dvFilterC,
			// sorted on filter_code, is only searched.
			dvFilter = new DataView(dataRowSelection.Tables["__Filter"], "", "filter_Item", DataViewRowState.CurrentRows);
			dvFilterC = new DataView(dataRowSelection.Tables["__Filter"], "", "filter_code", DataViewRowState.CurrentRows);

			// The bar's maximum is the number of filter rows plus one, and it advances once per
			// filter row.
			PositionProgressPanel(0, dvFilter.Count + 1);
			this.progressGroup.Visible = true;
			this.progressGroup.BringToFront();
			progressBar.CenterText = "Rapportage gereed maken...";
			progressBar.Refresh();
			this.progressBar.Value = 0;
			progressBar.Maximum = dvFilter.Count + 1;

			DataView dv4, dv4Cob, dvFilter4, dv4Foto;
			dv4 = new DataView();
			dv4Cob = new DataView();
			// These locals live across all filter rows and groups. str and the two OmschrijvingNL
			// strings hold the current group key, while the other strings remember the last lookup
			// key and result so that a repeated key skips the search.
			string str = "";
			string strV00534_OmschrijvingNL = "";
			string strV08168_OmschrijvingNL = "";
			string strSjabloonOms = "";
			string strSjabloonBediening = "";
			string strV09281 = "";
			string strV10603 = "";
			string strV09934_Sjablonen_Beschrijving = "";
			string strV07571 = "";
			string strV07572 = "";
			string strV09964_Sjablonen_Bedieningsnaam = "";
			string strOvkLogisch = "";
			string strCobBasis = "basis";
			string strLocatie = "";
			string strOvk = "";
			string strObv = "";
			dv4Foto = new DataView();
			dvFilter4 = new DataView();
			// isChanged starts true, so the first group adds no separator row. Every later group
			// starts with a __Conditie row whose __Controle is "Conditieopname".
			bool isChanged = true;
			foreach (System.Data.DataRowView drv in dvFilter)
			{
				this.progressBar.Value = this.progressBar.Value + 1;
				progressBar.Refresh();
				string[] arr4SelectRow;
				// The writes to slots 3 to 13 below need at least fourteen parts. The trailing
				// separator added earlier supplies one extra empty part, so a Tag of thirteen
				// fields is enough.
				arr4SelectRow = drv["filter_Item"].ToString().Split('|');

				// All work happens only when the first three fields differ from those of the
				// previous group; further filter rows of the same group just advance the progress
				// bar. Their items still take part through the dvFilterC match on each condition
				// record.
				if ((str != arr4SelectRow[0].ToString()) || (strV00534_OmschrijvingNL != arr4SelectRow[1].ToString()) || (strV08168_OmschrijvingNL != arr4SelectRow[2].ToString()))
				{
					if (isChanged == false)
					{
						DataRow dataRow;
						dataRow = tempCond.Tables["__Conditie"].Rows.Add(new object[] { });
						dataRow["__Controle"] = "Conditieopname";
						dataRow.EndEdit();
					}

					isChanged = false;
					// Single quotes are doubled before the values are placed inside the quoted SQL
					// literals, so a value such as 12'A is sent as 12''A.
					string sqlProject = (clientName ?? "").Replace("'", "''");
					string sqlProefnr = arr4SelectRow[0].Replace("'", "''");
					string sqlRegNr = arr4SelectRow[1].Replace("'", "''");
					string sqlSjabloon = arr4SelectRow[2].Replace("'", "''");
					string strSQL;
					// Field 0 is used as the proefnr, field 1 as the reg_nr and field 2 as the
					// template for the group queries. The svc query below is filtered without the
					// template.
					strSQL = "SELECT * FROM v04413 WHERE CND_PROJECT = '" + sqlProject + "' AND CND_PROEFNR = '" + sqlProefnr + "' AND CND_REG_NR = '" + sqlRegNr + "' AND CND_SJABLOON = '" + sqlSjabloon + "'";
					OdbcDataAdapter oda;
					oda = CreateAdapter(strSQL, cnn);
					DataSet dsConditie;
					dsConditie = new DataSet();
					oda.Fill(dsConditie);
					// dv4 is sorted on the five location fields. This sets the order of the
					// __Conditie rows within the group and keeps the rows of one element next to
					// each other for the itemOud check.
					dv4 = new DataView(dsConditie.Tables[0], "", "V05202,V05226,V05337,V07126,V05264", DataViewRowState.CurrentRows);
					System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": A");

					strSQL = "SELECT * FROM v02850 WHERE CND_PROJECT = '" + sqlProject + "' AND CND_PROEFNR = '" + sqlProefnr + "' AND CND_REG_NR = '" + sqlRegNr + "' AND CND_SJABLOON = '" + sqlSjabloon + "'";
					oda = CreateAdapter(strSQL, cnn);
					DataSet dsData;
					dsData = new DataSet();
					oda.Fill(dsData);
					dv4Cob = new DataView(dsData.Tables[0], "", "V05202,V05226,V05337,V07126,V05264", DataViewRowState.CurrentRows);
					System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": B");

					strSQL = "SELECT * FROM v04397 WHERE cnd_project = '" + sqlProject + "' AND CND_PROEFNR = '" + sqlProefnr + "' AND CND_REG_NR = '" + sqlRegNr + "' AND SJABLOON = '" + sqlSjabloon + "'";
					oda = CreateAdapter(strSQL, cnn);
					dsData = new DataSet();
					oda.Fill(dsData);
					// Only the first v04397 row is copied into __Sjabloon. If none is found,
					// strSjabloonOms and strSjabloonBediening keep the values from an earlier
					// group.
					if (dsData.Tables[0].Rows.Count > 0)
					{
						DataRow dataRowSjabloon;
						dataRowSjabloon = tempCond.Tables["__Sjabloon"].Rows.Add(new object[] { });
						dataRowSjabloon["sjb_V06968"] = dsData.Tables[0].Rows[0]["V06968"].ToString().Trim();
						dataRowSjabloon["sjb_V06945"] = dsData.Tables[0].Rows[0]["V06945"].ToString().Trim();
						dataRowSjabloon["sjb_V05547"] = dsData.Tables[0].Rows[0]["V05547"].ToString().Trim();
						dataRowSjabloon["sjb_V04339"] = dsData.Tables[0].Rows[0]["V04339"].ToString().Trim();
						dataRowSjabloon["sjb_V04874"] = dsData.Tables[0].Rows[0]["V04874"].ToString().Trim();
						dataRowSjabloon["sjb_V06181"] = dsData.Tables[0].Rows[0]["V06181"].ToString().Trim();
						dataRowSjabloon["sjb_V09209"] = dsData.Tables[0].Rows[0]["V09209"].ToString().Trim();
						strSjabloonOms = dataRowSjabloon["sjb_V04339"].ToString();
						strSjabloonBediening = dataRowSjabloon["sjb_V04874"].ToString();
					}
					dsData.Dispose();

					strSQL = "SELECT * FROM svc WHERE CND_PROJECT = '" + sqlProject + "' AND CND_PROEFNR = '" + sqlProefnr + "' AND CND_REG_NR = '" + sqlRegNr + "'";
					oda = CreateAdapter(strSQL, cnn);
					dsData = new DataSet();
					oda.Fill(dsData);
					// dvFilter4 indexes svc rows by V05547 so that a photo ID from svf can be
					// resolved to a FILENAME.
					dvFilter4 = new DataView(dsData.Tables[0], "", "V05547", DataViewRowState.CurrentRows);

					strSQL = "SELECT * FROM svf WHERE CND_PROJECT = '" + sqlProject + "' AND CND_PROEFNR = '" + sqlProefnr + "' AND CND_REG_NR = '" + sqlRegNr + "' AND CND_SJABLOON = '" + sqlSjabloon + "'";
					oda = CreateAdapter(strSQL, cnn);
					dsData = new DataSet();
					oda.Fill(dsData);
					// dv4Foto is sorted on the six fields that searchValues later supplies from
					// slots 3 to 8.
					dv4Foto = new DataView(dsData.Tables[0], "", "V05202,V05226,V05337,V07126,V05264,V05911", DataViewRowState.CurrentRows);

					strSQL = "SELECT * FROM v16325 WHERE CND_PROJECT = '" + sqlProject + "' AND CND_PROEFNR = '" + sqlProefnr + "' AND CND_REG_NR = '" + sqlRegNr + "' AND CND_SJABLOON = '" + sqlSjabloon + "'";
					oda = CreateAdapter(strSQL, cnn);
					DataTable dataTableUitslag;
					dataTableUitslag = new DataTable();
					oda.Fill(dataTableUitslag);
					DataView dvUitslag;
					dvUitslag = new DataView(dataTableUitslag, "", "V05202,V05226,V05337,V07126,V05264,V05911", DataViewRowState.CurrentRows);

					// Storing the key here marks the group as loaded; the following filter rows
					// compare against it at the group test.
					str = arr4SelectRow[0].ToString();
					strV00534_OmschrijvingNL = arr4SelectRow[1].ToString();
					strV08168_OmschrijvingNL = arr4SelectRow[2].ToString();

					// The first __Controle row whose cnd_reg_nr equals field 0 and whose
					// cnd_dnr_deel equals field 1 supplies strOvk and strObv. With no match, both
					// keep their previous values.
					foreach (DataRow dataRow3instellingen in tempCond.Tables["__Controle"].Rows)
					{
						if (str == dataRow3instellingen["cnd_reg_nr"].ToString() && strV00534_OmschrijvingNL == dataRow3instellingen["cnd_dnr_deel"].ToString())
						{
							strOvk = dataRow3instellingen["cnd_sjabloon"].ToString();
							strObv = dataRow3instellingen["cnd_norm"].ToString();
							break;
						}
					}

					// arr4SelectRow is reused as scratch: slots 0 to 2 keep the group key, and
					// slots 3 to 13 are overwritten from each condition record before its row is
					// built.
					foreach (System.Data.DataRowView drv2 in dv4)
					{
						arr4SelectRow[1 + 2] = drv2["V05202"].ToString().Trim();
						arr4SelectRow[2 + 2] = drv2["V05226"].ToString().Trim();
						arr4SelectRow[3 + 2] = drv2["V05337"].ToString().Trim();
						arr4SelectRow[4 + 2] = drv2["V07126"].ToString().Trim();
						arr4SelectRow[5 + 2] = drv2["V05264"].ToString().Trim();
						arr4SelectRow[6 + 2] = drv2["V05911"].ToString().Trim();
						arr4SelectRow[7 + 2] = drv2["V06101"].ToString().Trim();
						arr4SelectRow[8 + 2] = drv2["V06051"].ToString().Trim();
						arr4SelectRow[9 + 2] = drv2["V06122"].ToString().Trim();
						arr4SelectRow[10 + 2] = drv2["V05752"].ToString().Trim();
						arr4SelectRow[11 + 2] = drv2["V05524"].ToString().Trim();
						if (arr4SelectRow[11 + 2].ToString() == "")
						{
							// An empty V05524 is replaced by slots 4, 5 and 7 joined without a
							// separator, so "12", "03" and "A" give "1203A". This value is the
							// first key of the dvV08301 lookup.
							arr4SelectRow[11 + 2] = arr4SelectRow[2 + 2].ToString() + arr4SelectRow[3 + 2].ToString() + arr4SelectRow[5 + 2].ToString();
						}

						// The record's eight code fields are joined in the same way as
						// filter_code. A record whose code matches no chosen item produces no
						// __Conditie row.
						string str2 = string.Concat(drv2["V06968"].ToString().Trim(), "|", drv2["V06945"].ToString().Trim(), "|", drv2["V00865"].ToString().Trim(), "|", drv2["V05202"].ToString().Trim(), "|", drv2["V05226"].ToString().Trim(), "|", drv2["V05337"].ToString().Trim(), "|", drv2["V07126"].ToString().Trim(), "|", drv2["V05264"].ToString().Trim());
						int found = dvFilterC.Find(str2);
						if (found > -1)
						{
							DataRow dataRow;
							dataRow = tempCond.Tables["__Conditie"].Rows.Add(new object[] { });
							dataRow["filter_Item"] = drv["filter_Item"].ToString();
							dataRow["filter_NL83"] = drv["filter_NL83"].ToString();
							dataRow["__Controle"] = arr4SelectRow[0].ToString();
							// Columns take the slots by position, so a column name need not match
							// the source field in its slot. For example, the V06051 column
							// receives slot 9, which holds V06101, and the V06101 column receives
							// slot 10.
							dataRow["CND_REG_NR"] = arr4SelectRow[1].ToString();
							dataRow["CND_SJABLOON"] = arr4SelectRow[2].ToString();
							dataRow["JJJJ"] = arr4SelectRow[3].ToString();
							dataRow["VPL"] = arr4SelectRow[4].ToString();
							dataRow["V05226"] = arr4SelectRow[5].ToString();
							dataRow["V05337"] = arr4SelectRow[6].ToString();
							dataRow["V05264"] = arr4SelectRow[7].ToString();
							dataRow["V05524"] = arr4SelectRow[8].ToString();
							dataRow["V06051"] = arr4SelectRow[9].ToString();
							dataRow["V06101"] = arr4SelectRow[10].ToString();
							dataRow["V06115"] = arr4SelectRow[11].ToString();
							dataRow["OORDEEL"] = arr4SelectRow[12].ToString();
							dataRow["V06122"] = arr4SelectRow[13].ToString();
							dataRow["schade"] = drv2["V05668"].ToString().Trim();
							dataRow["opmerking"] = drv2["V06121"].ToString().Trim();
							dataRow["V09928"] = strSjabloonOms;
							dataRow["V09964"] = strSjabloonBediening;
							dataRow["cnd_locatie"] = drv2["V07421"].ToString().Trim();
							dataRow["rap_V07661"] = drv2["V07661"].ToString().Trim();
							// An empty remark takes the norm text strObv, which the comparison
							// below then parses.
							if (dataRow["opmerking"].ToString() == "")
							{
								dataRow["opmerking"] = strObv;
							}
							// xx is parsed from the comment and xVergelijk from the norm. A
							// comment value above the norm gives "F", otherwise "G".
							if (dataRow["opmerking"].ToString() != "")
							{
								try
								{
									double xx = 0;
									double xVergelijk = 0;
									bool success = double.TryParse(dataRow["opmerking"].ToString(), out xx);
									if (success)
									{
										success = double.TryParse(strObv, out xVergelijk);
										if (success)
										{
											if (xx - xVergelijk > 0)
											{
												dataRow["EVOORZIEN"] = "F";
											}
											else
											{
												dataRow["EVOORZIEN"] = "G";
											}
										}
									}
								}
								catch
								{
								}
							}
							// An empty norm sets "G" regardless of the parse above.
							if (strObv == "")
							{
								dataRow["EVOORZIEN"] = "G";
							}
							dataRow["V03201"] = drv2["V03201"].ToString().Trim();
							dataRow["V03253"] = drv2["V03253"].ToString().Trim();
							// The four VC columns start from the chosen item's list columns and
							// may be overridden character by character from V03208.
							dataRow["VC_V04639"] = drv["filter_aspect"].ToString();
							dataRow["VC_V04640"] = drv["filter_eenheid"].ToString();
							dataRow["VC_V04641"] = drv["filter_laag"].ToString();
							dataRow["VC_V04638"] = drv["filter_subcode"].ToString();
							if (drv2["V03208"].ToString().Trim().Length > 0)
							{
								// Four underscores pad the value so that Substring(3, 1) cannot
								// run past the end, and a space keeps the item value. For "A B",
								// the padded text "A B____" sets VC_V04639 to "A", keeps
								// VC_V04640, sets VC_V04641 to "B" and sets VC_V04638 to "_".
								string strX = drv2["V03208"].ToString().Trim() + "____";
								if (strX.Substring(0, 1) != " ")
								{
									dataRow["VC_V04639"] = strX.Substring(0, 1);
								}
								if (strX.Substring(1, 1) != " ")
								{
									dataRow["VC_V04640"] = strX.Substring(1, 1);
								}
								if (strX.Substring(2, 1) != " ")
								{
									dataRow["VC_V04641"] = strX.Substring(2, 1);
								}
								if (strX.Substring(3, 1) != " ")
								{
									dataRow["VC_V04638"] = strX.Substring(3, 1);
								}
							}
							// These columns start with the last cached lookup results. The blocks
							// below overwrite them only when their key differs from the cached
							// key.
							dataRow["GBV_NIVEAU7"] = strV07571;
							dataRow["V08301_OmschrijvingNL"] = strV07572;
							dataRow["Sjablonen_Beschrijving"] = strV09964_Sjablonen_Bedieningsnaam;
							// V09281_Locatie and oms_ovk_logisch are filled only when their key
							// changes, so a row that repeats the previous key keeps the empty
							// string set here.
							dataRow["V09281_Locatie"] = "";
							dataRow["oms_ovk_logisch"] = "";
							dataRow["cnd_cob"] = "";
							dataRow["V05554"] = "";
							dataRow["V05562"] = "";

							// old_V06122 keeps the cached slot 4 from before the update below, so
							// the next test still sees a slot 4 change after strV09281 has been
							// overwritten.
							string old_V06122 = strV09281;
							int i = -1;
							object[] ss = new object[2];

							if (strV09281 != arr4SelectRow[2 + 2].ToString())
							{
								// A miss leaves GBV_NIVEAU7 at the previous cached text, and that
								// text is then cached again under the new key.
								i = dvV09755.Find(arr4SelectRow[2 + 2].ToString());
								if (i > -1)
								{
									dataRow["GBV_NIVEAU7"] = Capitalize(dvV09755[i]["OmschrijvingNL"].ToString());
								}
								strV07571 = dataRow["GBV_NIVEAU7"].ToString();
								strV09281 = arr4SelectRow[2 + 2].ToString();
							}

							if ((old_V06122 != arr4SelectRow[2 + 2].ToString()) || (strV10603 != arr4SelectRow[3 + 2].ToString()))
							{
								// dvV00313 is sorted on the single __Filter column, so the two
								// values are joined with a pipe into one key, for example "12|03".
								i = dvV00313.Find(arr4SelectRow[2 + 2].ToString() + "|" + arr4SelectRow[3 + 2].ToString());
								if (i > -1)
								{
									dataRow["V08301_OmschrijvingNL"] = Capitalize(dvV00313[i]["OmschrijvingNL"].ToString());
								}
								strV07572 = dataRow["V08301_OmschrijvingNL"].ToString();
								strV10603 = arr4SelectRow[3 + 2].ToString();
							}

							if (strV09934_Sjablonen_Beschrijving != arr4SelectRow[5 + 2].ToString())
							{
								ss = new object[2];
								ss[0] = "V09934";
								ss[1] = arr4SelectRow[5 + 2].ToString();
								i = dvV09311.Find(ss);
								if (i > -1)
								{
									dataRow["Sjablonen_Beschrijving"] = Capitalize(dvV09311[i]["OmschrijvingNL"].ToString());
								}
								strV09964_Sjablonen_Bedieningsnaam = dataRow["Sjablonen_Beschrijving"].ToString();
								strV09934_Sjablonen_Beschrijving = arr4SelectRow[5 + 2].ToString();
							}

							if (strLocatie != arr4SelectRow[1 + 2].ToString())
							{
								string gZoeken9934;
								// The location key joins fields 0 and 1 with slot 3, for example
								// "P1|R7|L2", to match the single __Filter sort column of
								// dvV16325.
								gZoeken9934 = arr4SelectRow[0].ToString() + "|" + arr4SelectRow[1].ToString() + "|" + arr4SelectRow[1 + 2];
								i = dvV16325.Find(gZoeken9934);
								if (i > -1)
								{
									dataRow["V09281_Locatie"] = Capitalize(dvV16325[i]["OmschrijvingNL"].ToString());
								}
								strLocatie = arr4SelectRow[1 + 2].ToString();
							}

							// These two lookups run for every row without a cache, and their
							// columns stay unset when the key is not found.
							ss = new object[2];
							ss[0] = "V09827";
							ss[1] = arr4SelectRow[9 + 2].ToString();
							i = dvV09311.Find(ss);
							if (i > -1)
							{
								dataRow["V09827_Materiaal_Component"] = Capitalize(dvV09311[i]["OmschrijvingNL"].ToString());
							}

							ss = new object[2];
							ss[0] = "V17856";
							ss[1] = arr4SelectRow[10 + 2].ToString();
							i = dvV09311.Find(ss);
							if (i > -1)
							{
								dataRow["V17856_LOOKUP"] = Capitalize(dvV09311[i]["OmschrijvingNL"].ToString());
							}
							if (strOvkLogisch != arr4SelectRow[11 + 2].ToString())
							{
								ss = new object[2];
								ss[0] = "V09281_VPL";
								ss[1] = arr4SelectRow[11 + 2].ToString();
								i = dvV09311.Find(ss);
								if (i > -1)
								{
									dataRow["oms_ovk_logisch"] = Capitalize(dvV09311[i]["OmschrijvingNL"].ToString());
								}
								strOvkLogisch = arr4SelectRow[11 + 2].ToString();
							}
							// ss is reused from the lookup above; both of its slots are
							// overwritten before the search.
							ss[0] = "V09850";
							ss[1] = arr4SelectRow[7 + 2].ToString();
							i = dvV09311.Find(ss);
							if (i > -1)
							{
								dataRow["V09850_LOCATIETYPE"] = Capitalize(dvV09311[i]["OmschrijvingNL"].ToString());
							}
							// A one-character V05911 in slot 8 clears the location type even when
							// a match was found.
							if (arr4SelectRow[6 + 2].ToString().Trim().Length == 1)
							{
								dataRow["V09850_LOCATIETYPE"] = "";
							}
							// itemOud identifies an element by filter_NL83 plus slots 3, 4, 5, 7
							// and 6. The first row only records it; later rows compare with it.
							if (itemOud == "")
							{
								itemOud = string.Concat(drv["filter_NL83"].ToString(), "|" + arr4SelectRow[1 + 2], "|" + arr4SelectRow[2 + 2], arr4SelectRow[3 + 2], arr4SelectRow[5 + 2], "|" + arr4SelectRow[4 + 2]);
							}
							else
							{
								string strCompare = itemOud;
								itemOud = string.Concat(drv["filter_NL83"].ToString(), "|" + arr4SelectRow[1 + 2], "|" + arr4SelectRow[2 + 2], arr4SelectRow[3 + 2], arr4SelectRow[5 + 2], "|" + arr4SelectRow[4 + 2]);
								if (strCompare != itemOud)
								{
									itemOud = string.Concat(drv["filter_NL83"].ToString(), "|" + arr4SelectRow[1 + 2], "|" + arr4SelectRow[2 + 2], arr4SelectRow[3 + 2], arr4SelectRow[5 + 2], "|" + arr4SelectRow[4 + 2]);
									// When a new element starts and the previous one had more than
									// one scored row, its summary goes on the row before the one
									// just added, which is the last row of that element.
									if (rowCount > 1)
									{
										//berekenAVERAGE
										double tempCond2Checker = 0;
										DataRow drOUT = tempCond.Tables["__Conditie"].Rows[tempCond.Tables["__Conditie"].Rows.Count - 2];
										if (IsSigned)
										{
											// In signed mode V09129a1 first holds GetSizeClass of
											// the summed factors, that value is copied to
											// V09129g1, and V09129a1 is then replaced by
											// GetWeightCategory. y must hold a whole number,
											// because its text is parsed with int.Parse.
											drOUT["V09129a1"] = GetSizeClass(x).ToString("0");
											try
											{
												// tempCond2Checker is set only in signed mode, from
												// the damage value of the summary row; a non-numeric
												// value leaves it at 0.
												tempCond2Checker = double.Parse(drOUT["schade"].ToString());
											}
											catch
											{
											}
											drOUT["V09129g1"] = drOUT["V09129a1"].ToString();
											drOUT["V09129a1"] = GetWeightCategory(stay, int.Parse(y.ToString()));
										}
										else
										{
											try
											{
												// Plain mode writes the mean with one decimal, so x
												// = 9 over rowCount 3 gives "3.0".
												drOUT["V09129a1"] = ((double)x / rowCount).ToString("0.0");
											}
											catch
											{
												drOUT["V09129a1"] = " ";
											}
										}
										// Resultaat is "G" when the checker is at least the score:
										// 4 - 3.0 = 1 gives "G", and 2 - 3.0 gives "F".
										if (tempCond2Checker - double.Parse(drOUT["V09129a1"].ToString()) >= 0)
										{
											drOUT["Resultaat"] = "G";
										}
										else
										{
											drOUT["Resultaat"] = "F";
										}
										x = 0;
										rowCount = 0;
										stay = y = 0;
									}
									// The counters reset for the new element, and the new row's
									// V09129a1 starts empty, whether or not a summary was written.
									dataRow["V09129a1"] = "";
									rowCount = 0;
									x = 0;
									stay = y = 0;
								}
							}

							dataRow["cnd_locatie_edge"] = "";
							dataRow["V04397ID"] = "";
							object[] searchValues = new object[6];
							searchValues[0] = arr4SelectRow[3].ToString();
							searchValues[1] = arr4SelectRow[4].ToString();
							searchValues[2] = arr4SelectRow[5].ToString();
							searchValues[3] = arr4SelectRow[6].ToString();
							searchValues[4] = arr4SelectRow[7].ToString();
							searchValues[5] = arr4SelectRow[8].ToString();
							// The photo lookup keys on slots 3 to 8. A hit records the svf ID in
							// V04397ID, and the svc file name becomes cnd_locatie_edge only when
							// that file exists under Project.sMapFoto.
							int rt = dv4Foto.Find(searchValues);
							if (rt > -1)
							{
								string strId = dv4Foto[rt]["ID"].ToString();
								rt = dvFilter4.Find(strId);
								if (rt > -1)
								{
									FileInfo fi = new FileInfo((Project.sMapFoto + dvFilter4[rt]["FILENAME"].ToString().Trim()));
									if (fi.Exists)
									{
										dataRow["cnd_locatie_edge"] = Project.sMapFoto + dvFilter4[rt]["FILENAME"].ToString().Trim();
									}
								}
								dataRow["V04397ID"] = strId;
							}
							DataRowView[] dataRow4Fotos;
							// FindRows returns every matching photo row, so FotoCount is "0" when
							// none match.
							dataRow4Fotos = dv4Foto.FindRows(searchValues);
							dataRow["FotoCount"] = dataRow4Fotos.Length.ToString();

							{
								object[] ss3 = new object[5];
								ss3[0] = arr4SelectRow[3].ToString();
								ss3[1] = arr4SelectRow[4].ToString();
								ss3[2] = arr4SelectRow[5].ToString();
								ss3[3] = arr4SelectRow[6].ToString();
								ss3[4] = arr4SelectRow[7].ToString();
								// dv4Cob uses only the five key fields in slots 3 to 7, without
								// V05911.
								i = dv4Cob.Find(ss3);
								if (i > -1)
								{
									dataRow["cnd_cob"] = dv4Cob[i]["CND_COB"].ToString().Trim();
									dataRow["V17513"] = dv4Cob[i]["cnd_locatie"].ToString().Trim();
									dataRow["V18099"] = dv4Cob[i]["V07661"].ToString().Trim();
									dataRow["V05442"] = dv4Cob[i]["CND_SAP_SOFT"].ToString().Trim();
									dataRow["V05554"] = dv4Cob[i]["V05554"].ToString().Trim();
									dataRow["V05562"] = dv4Cob[i]["V05562"].ToString().Trim();
									if (dv4Cob[i]["CND_COB"].ToString().Trim() == strCobBasis)
									{
										if ((dataRow["oms_ovk_logisch"].ToString() == "") && (dataRow["cnd_cob"].ToString() == ""))
										{
											dataRow["cnd_cob"] = "";
										}
									}
								}
							}

							string COB = "";
							object[] ss2;
							ss2 = new object[2];
							ss2[0] = arr4SelectRow[13].ToString();
							ss2[1] = arr4SelectRow[8].ToString();
							// COB comes from the first dvV08301 match on (slot 13, slot 8). On a
							// miss, V05524 "0" is tried, then "9", then the V08301_INS row whose
							// V05142 equals slot 8. If all of these miss, COB stays empty.
							i = dvV08301.Find(ss2);
							if (i > -1)
							{
								COB = dvV08301[i]["V05752r1"].ToString();
								dataRow["CND_COB_V05752"] = dvV08301[i]["OmschrijvingNL"].ToString();
							}
							else
							{
								bool found2 = false;
								ss2[0] = "0";
								i = dvV08301.Find(ss2);
								if (i > -1)
								{
									COB = dvV08301[i]["V05752r1"].ToString();
									dataRow["CND_COB_V05752"] = dvV08301[i]["OmschrijvingNL"].ToString();
									found2 = true;
								}

								if (!found2)
								{
									ss2[0] = "9";
									i = dvV08301.Find(ss2);
									if (i > -1)
									{
										COB = dvV08301[i]["V05752r1"].ToString();
										dataRow["CND_COB_V05752"] = dvV08301[i]["OmschrijvingNL"].ToString();
										found2 = true;
									}
								}

								if (!found2)
								{
									DataRow[] dr3;
									// Select filters the whole V08301_INS table, and the sort on
									// V05141 makes dr3[0] the row with the lowest V05141.
									dr3 = LookupData.Tables["V08301_INS"].Select("V05142 = '" + ss2[1].ToString() + "'", "V05141");
									if (dr3.Length > 0)
									{
										COB = dr3[0]["V05752r1"].ToString();
										dataRow["CND_COB_V05752"] = dr3[0]["OmschrijvingNL"].ToString();
									}
								}
							}
							dataRow["V05752r1"] = COB;

							int iCOB = -1;
							bool bCOB = int.TryParse(arr4SelectRow[8], out iCOB);
							// Codes 990 to 999 clear COB, so those rows do not count toward rowCount or
							// the score totals.
							if (bCOB && iCOB > 989 && iCOB < 1000)
							{
								COB = "";
							}
							if (COB != "")
							{
								// rowCount counts scored rows of the current element. It is incremented
								// before the try, so a row that fails to parse still counts.
								rowCount += 1;
								try
								{
									// The first __CondRef2 row with V18218 equal to COB and V09850
									// equal to the row's V06051 column gives the class
									// description. With no match, the column stays unset.
									foreach (System.Data.DataRow dataRowcCond in LookupData.Tables["__CondRef2"].Rows)
									{
										if (dataRowcCond["V18218"].ToString() == COB && dataRowcCond["V09850"].ToString() == dataRow["V06051"].ToString())
										{
											dataRow["Conditieklasse_Omschrijving"] = dataRowcCond["V00314"].ToString();
											break;
										}
									}
									if (IsSigned)
									{
										// Signed mode adds the load factor for slot 9, adds the
										// two values from CalculateFactorPair to stay and y, and
										// stores LookupClassCode as highest. An int.Parse failure
										// jumps to the outer catch and skips the rest of this
										// row's scoring.
										double dC = LookupLoadFactor(COB, int.Parse(arr4SelectRow[9].ToString()));
										// Codes 1099, 1062 and 1064 count toward rowCount but add 0 to
										// x, so they lower a plain average. For example, scores 3
										// and 5 with one such row give 8 / 3 = 2.7 rather than
										// 4.0.
										if (arr4SelectRow[8].ToString() == "1099" || arr4SelectRow[8].ToString() == "1062" || arr4SelectRow[8].ToString() == "1064")
										{
											x += 0;
										}
										else
										{
											x += dC;
										}
										double[] dCT;
										dCT = CalculateFactorPair(COB, int.Parse(dataRow["V06051"].ToString()), dataRow["V03253"].ToString());
										stay += dCT[0];
										y += dCT[1];
										dataRow["highest"] = LookupClassCode(COB, int.Parse(dataRow["V06051"].ToString()));
									}
									else
									{
										// Plain mode takes highest from the same __CondRef2 match
										// and adds its numeric value to x; a non-numeric or
										// missing value adds nothing.
										foreach (System.Data.DataRow dataRowcCond in LookupData.Tables["__CondRef2"].Rows)
										{
											if (dataRowcCond["V18218"].ToString() == COB && dataRowcCond["V09850"].ToString() == dataRow["V06051"].ToString())
											{
												dataRow["highest"] = dataRowcCond["V00314"].ToString();
												break;
											}
										}
										if (arr4SelectRow[8].ToString() == "1099" || arr4SelectRow[8].ToString() == "1062" || arr4SelectRow[8].ToString() == "1064")
										{
											x += 0;
										}
										else
										{
											try
											{
												x += double.Parse(dataRow["highest"].ToString());
											}
											catch
											{
											}
										}
									}

									// strOvk from the __Controle row is the reference value, and
									// it also fills an empty damage column.
									string strV09467;
									strV09467 = strOvk;
									if (dataRow["schade"].ToString() == "")
									{
										dataRow["schade"] = strOvk;
									}

									if (strV09467 != "")
									{
										try
										{
											// The difference is reference minus highest, so "4" -
											// "3" = 1 gives V00865vco "G" and 2 - 3 gives "F".
											// V00865vg_goed becomes "F" when either this result or
											// EVOORZIEN is "F".
											double V00865al_Omrekend = double.Parse(strV09467) - double.Parse(dataRow["highest"].ToString());
											if ((double)V00865al_Omrekend >= 0)
											{
												dataRow["V00865vco"] = "G";
											}
											else
											{
												dataRow["V00865vco"] = "F";
											}
											dataRow["V00865al_Omrekend"] = V00865al_Omrekend.ToString();
											if (dataRow["V00865vco"].ToString() == "F" || dataRow["EVOORZIEN"].ToString() == "F")
											{
												dataRow["V00865vg_goed"] = "F";
											}
											else
											{
												dataRow["V00865vg_goed"] = "G";
											}
										}
										catch
										{
										}
									}

								}
								catch
								{
								}
							}

							List<string> UitslagStroom = new List<string>();
							// Every v16325 row matching slots 3 to 8 adds its trimmed ROL plus a
							// space, so rows "A" and "B" give "A B ", and no rows give an empty
							// string.
							foreach (DataRowView dataRowUS in dvUitslag.FindRows(new object[]
							{
										arr4SelectRow[3],
										arr4SelectRow[4],
										arr4SelectRow[5],
										arr4SelectRow[6],
										arr4SelectRow[7],
										arr4SelectRow[8]
							}))
							{
								UitslagStroom.Add(dataRowUS["ROL"].ToString().Trim() + " ");
							}
							if (UitslagStroom.Count > 0)
							{
								dataRow["V09929"] = string.Join("", UitslagStroom.ToArray());
							}
							else
							{
								dataRow["V09929"] = "";
							}

						}
					}
					// After the group's records, the last element is summarised on the last
					// __Conditie row by the same rules as at an element change. V00865_Manually is
					// parsed only in signed mode and otherwise stays 0.
					if (rowCount > 1)
					{
						double V00865_Manually = 0;
						DataRow dataRowManually = tempCond.Tables["__Conditie"].Rows[tempCond.Tables["__Conditie"].Rows.Count - 1];
						if (IsSigned)
						{
							dataRowManually["V09129a1"] = GetSizeClass(x).ToString("0");
							bool success = double.TryParse(dataRowManually["schade"].ToString(), out V00865_Manually);
							dataRowManually["V09129g1"] = dataRowManually["V09129a1"].ToString();
							dataRowManually["V09129a1"] = GetWeightCategory(stay, int.Parse(y.ToString()));
						}
						else
						{
							try
							{
								// Plain mode uses the mean of the summed highest classes, for
								// example 7 / 2 = "3.5". rowCount is more than 1 here, so the catch only
								// guards formatting.
								dataRowManually["V09129a1"] = (x / rowCount).ToString("0.0");
							}
							catch
							{
								dataRowManually["V09129a1"] = " ";
							}
						}
						if (V00865_Manually - double.Parse(dataRowManually["V09129a1"].ToString()) >= 0)
						{
							dataRowManually["Resultaat"] = "G";
						}
						else
						{
							dataRowManually["Resultaat"] = "F";
						}
						x = 0;
						rowCount = 0;
						stay = y = 0;
					}
					dataTableUitslag.Dispose();
					dvUitslag.Dispose();
				}
			}

			System.Console.WriteLine(DateTime.Now.ToLongTimeString() + ": This Working temfile");

			// The progress display is reset and hidden once all groups are processed.
			progressBar.Value = 0;
			progressBar.Refresh();
			progressBar.CenterText = "";
			this.progressGroup.Visible = false;

			// The lookup views and DataSets are released and the connection is closed before the
			// report runs, so tempCond survives only as the XML file.
			dvFilter.Dispose();
			dataRowSelection.Dispose();
			dvFilterC.Dispose();
			dvV09311.Dispose();
			dvV08301.Dispose();
			dvV09755.Dispose();
			dvV00313.Dispose();
			dvV16325.Dispose();
			dv4Cob.Dispose();
			dv4.Dispose();
			dv4Cob.Dispose();
			dv4Foto.Dispose();
			dvFilter4.Dispose();
			cnn.Close();
			PhotoDataSet2.Dispose();

			// GetTempFileName creates an empty, uniquely named file that WriteXml then fills, with
			// the schema included alongside the data.
			string s721 = System.IO.Path.GetTempFileName();
			tempCond.WriteXml(s721, System.Data.XmlWriteMode.WriteSchema);
			tempCond.Dispose();

			String sExePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			// The default report is ConditieD.rpt in a report folder beside the executable; the
			// picker may return a different file in sParam.
			String sFilename = sExePath + "\\report\\ConditieD.rpt";

			// ShowDialog blocks until the picker closes, and sParam is read before the form is
			// disposed.
			var myForm = new SelectReport.ShowReports(sFilename, "Conditie", Project.sMapRep);
			myForm.ShowDialog();
			sFilename = myForm.sParam;
			myForm.Dispose();

			// Constants.cCancel from the report picker means no report was chosen, so nothing is opened.
			if (sFilename == Constants.cCancel)
			{
				return;
			}

			// The report form receives the temporary XML path and the chosen report file and is
			// shown without blocking; the temporary file is not deleted here.
			reporting frmReport = new reporting();
			frmReport.sTempFileName = s721;
			frmReport.sReportName = sFilename;

			frmReport.Show();
		}
	}
}
