/*
 * Fills the comparison list view from the measurement rows in a dataset. Each row is first
 * enriched with stored cm_meetca values for the grid. It then becomes a list item whose cells are
 * built from raw and looked-up descriptive values according to the column layout table, and it is
 * colored against limits. Unless the extra option is checked, adjacent rows sharing their first
 * eight key parts are collapsed into the group's first item, which receives an average or class
 * value. Most lookups use sorted DataViews, and one ODBC connection stays open through the load
 * and the refresh calls that follow it. The file also opens a report the user picks in a dialog,
 * and keeps a set of stored line keys in ClearImage.Tag that MatchesStoredLine compares rows
 * against and ConfirmAndClear discards.
 */
using System;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.IO;
using SelectReport;


namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
		#region Variabelen

		/// <summary>
		/// Rebuilds itemList from e.Tables[0], which must contain every column read below. e is
		/// disposed before the method returns, so callers must not use it afterwards. Each row
		/// yields one list item, and in grouped mode most of those items are removed again right
		/// after being added.
		/// </summary>
		private void LoadComparison( System.Data.DataSet e ) // vullen aantallen
		{
			// These two object list selections produce no comparison list; the method returns
			// before opening a connection or touching any control.
			if (objectList.Tag.ToString() == "fair quote | fair quote")
			{ return; }
			if (objectList.Tag.ToString() == "deelkracht | post, onderdeel | boomstam, rups | houder, eind") // deelkracht
			{  return; }

			// One connection serves the whole load: InsertRecord and FindRecordRow inside the row
			// loop and the three refresh calls at the end all use it before the last line closes
			// it.
			OdbcConnection dbcnct = new OdbcConnection(connectionString);
			dbcnct.Open();
			// bplatform true means every row keeps its own item; otherwise rows are grouped. zDt
			// holds the previous group key, totitm the row count of the current group, and the
			// three gem* values its accumulated factors.
			bool bplatform=false;
			string zDt="";
			double gemlip=0;
			int totitm=0;
			double gemdieptebovenaanzet=0;
			double gemdiepteondertandvaanzet=0;
			if (IncludeExtraOption.Checked)
				bplatform=true;
	
			Cursor.Current=Cursors.WaitCursor;
			// A fresh sorter is created but attached only after filling, so the list is not
			// re-sorted on every Add.
			columnSorter= new ListViewColumnSorter();
			itemList.ListViewItemSorter = null;
			progressBar.Value=0;

			this.PositionProgressPanel(0,e.Tables[0].Rows.Count);

			progressGroup.Visible = true;
			progressGroup.BringToFront();
			itemList.Items.Clear();
			// Matched by EndUpdate near the end, so the list does not repaint while items are
			// added and removed.
			itemList.BeginUpdate();
			ArticleListView.Items.Clear();
			DetailList.Items.Clear();

			this.classicGrid._TableClear();

			// Each view sorts a lookup table on the column its Find calls use as key. Find returns
			// a row index or -1, and -1 leaves the defaults in place below.
			System.Data.DataView efm2=new System.Data.DataView(ObjectDataSet.Tables["banden"], "", "sortering", System.Data.DataViewRowState.CurrentRows);
			System.Data.DataView efm3=new System.Data.DataView(ObjectDataSet.Tables["conditiewaarden"], "", "conditiewaarde",System.Data.DataViewRowState.CurrentRows);
			System.Data.DataView efl5=new System.Data.DataView(dataSet.Tables["spelingmanierlip"], "", "wrd", System.Data.DataViewRowState.CurrentRows);
			System.Data.DataView efl7=new System.Data.DataView(LookupData.Tables["hoofdprofielen"], "", "oznieuw", System.Data.DataViewRowState.CurrentRows);
			System.Data.DataView efboog=new System.Data.DataView(LookupData.Tables["locatiesite"], "", "conditiewaarde", System.Data.DataViewRowState.CurrentRows);

			// Keeps only the latest date per project and ref1. efcms is later searched by project
			// number and volgnr to override the two standard values.
			OdbcDataAdapter da=new OdbcDataAdapter("select trx.projectnr, trx.ref1, MAX(trx.datum) as datum FROM cm_meetca as trx group by projectnr, ref1 order by projectnr, ref1", dbcnct);

			System.Data.DataSet ds=new System.Data.DataSet();

			da.Fill(ds); da.Dispose();

			System.Data.DataView efcms=new System.Data.DataView(ds.Tables[0], "", "projectnr,ref1", System.Data.DataViewRowState.CurrentRows);

			// Both standards are zero; a row whose value differs from them gets a blue cell
			// further down.
			double dbanieStd=0;
			double ddikStd=0;

			System.Windows.Forms.ListViewItem lvi;
			// svar holds each slot's raw value and svis its descriptive text. The layout's
			// plaatsnr selects a slot, so both arrays must be longer than any plaatsnr in use.
			string[] svar= new string[34];
			string[] svis= new string[34];
			string rec="";

			// efm1 drives the list in date and time order, which is what places rows of one group
			// next to each other. efimpcm gives the grid a copy in ref1, ref2 order.
			System.Data.DataView efm1=new System.Data.DataView(e.Tables[0],"","datum,tijdstip", System.Data.DataViewRowState.CurrentRows);
			System.Data.DataView efimpcm = new System.Data.DataView(e.Tables[0],"","ref1,ref2", System.Data.DataViewRowState.CurrentRows);

			System.DateTime counter;
			// Round-trip ("O") timestamps on the console bracket the matching step, which runs one
			// cm_meetca query per row.
			string timetrace = "Start empty list: ";
			counter = DateTime.Now;
			System.Console.WriteLine(timetrace + counter.ToString("O"));
            
			DataTable temptable = efimpcm.ToTable();
			// Only lipspeling is checked; the six columns are assumed to be either all present or
			// all missing.
			if (!temptable.Columns.Contains("lipspeling"))
			{
				temptable.Columns.Add("lipspeling");
				temptable.Columns.Add("manierenmaat");
				temptable.Columns.Add("conditievanmanieren");
				temptable.Columns.Add("datumaanpassing");
				temptable.Columns.Add("waardehandm");
				temptable.Columns.Add("voorwaarde");
			}
			foreach (DataRow dr in temptable.Rows)
			{
				// Each value passes through QuoteSql, so a quote in a field is doubled rather than
				// ending the literal. Only the first returned row is used when several match.
				DataTable cmca = QueryCommands._GetTableB("SELECT spelingmanierlip, manierenmaat, conditievanmanieren, datumaanpassing, conditiewaarde, conditiewaardevoorw from cm_meetca where projectnr = '" + QuoteSql(dr["draaiplaats"].ToString()) + "' and locatie = '" + QuoteSql(dr["projectnr"].ToString()) + "' and vnr = '" + QuoteSql(dr["volgnr"].ToString()) + "' and ref1 = '" + QuoteSql(dr["aanduiding"].ToString()) + "' and afstand = '" + QuoteSql(dr["tijdstip"].ToString()) + "' and zijnwij = '" + QuoteSql(dr["hoofdprofieltype"].ToString()) + "' and allesbehalve = '" + QuoteSql(dr["hoofdprofielb"].ToString()) + "' and hoofdprofielc = '" + QuoteSql(dr["hoofdprofielc"].ToString()) + "' and lipvak = '" + QuoteSql(dr["lipvak"].ToString()) + "'");
				if (cmca.Rows.Count > 0 ) {
					dr["lipspeling"] = cmca.Rows[0]["spelingmanierlip"].ToString();
					// An empty manierenmaat becomes 0 rather than an empty string.
					if (cmca.Rows[0]["manierenmaat"].ToString() == "" ) { dr["manierenmaat"] = 0; } else {dr["manierenmaat"] = cmca.Rows[0]["manierenmaat"].ToString();}
					dr["conditievanmanieren"] = cmca.Rows[0]["conditievanmanieren"].ToString();
					dr["datumaanpassing"] = cmca.Rows[0]["datumaanpassing"].ToString();
					dr["waardehandm"] = cmca.Rows[0]["conditiewaarde"].ToString();
					dr["voorwaarde"] = cmca.Rows[0]["conditiewaardevoorw"].ToString();
					cmca.Dispose();
				}
				else {
					// Without a match all six added fields become empty strings, so the grid shows
					// no values from another row.
					dr["lipspeling"] = dr["manierenmaat"] = dr["conditievanmanieren"] = dr["datumaanpassing"] = dr["waardehandm"] = dr["voorwaarde"] = "";
				}
			}

			string timetrace2 = "Matching in cm_meetca Done :  ";
			counter = DateTime.Now;
			System.Console.WriteLine(timetrace2 + counter.ToString("O"));

			// The grid gets the enriched copy keyed on projectnr; the list view below is built
			// from efm1, not from this copy.
			this.classicGrid._TableImport(temptable, "", "projectnr");

			foreach (System.Data.DataRowView drv in efm1)
			{
				// Both arrays are reused across rows, so every slot is reset to keep values from
				// one item out of the next.
				for ( int i=0;i<svar.Length;i++)
				{
					svar[i]=svis[i]="";
				}

				string dproj=drv["projectnr"].ToString().Trim();
				string dloc=drv["volgnr"].ToString().Trim();
				svar[0]=dproj;
				svar[1]=dloc;

				string dcdx=drv["datum"].ToString().Trim() ;
				svar[3]=dcdx;
				// Slot 4 always holds this fixed text; it reaches colClient only through the
				// cur_probe column below.
				svar[4]="kapotgeschoten tandje";
				rec="";

				// Location text is keyed on project, volgnr and tijdstip joined by '|'; without a
				// match svis[2] stays empty.
				int idx=efboog.Find(dproj + "|" + dloc + "|" + drv["tijdstip"].ToString().Trim());
				if (idx>-1)
				{
					rec=efboog[idx]["waarde"].ToString().ToLower().Trim();
				}

				svar[2]=drv["tijdstip"].ToString().Trim() ;
				svis[2]=rec;
				string dhfsprtype=drv["hoofdprofieltype"].ToString().Trim();
				string dhfsprprlipkop= drv["hoofdprofielb"].ToString().Trim() ;
				string dhfsprdikte=drv["hoofdprofielc"].ToString().Trim();
				string dhfsprprvolgvak = drv["volgvak"].ToString().Trim();
				idx=efl5.Find(new object[]{"afstand", drv["afstand"].ToString().Trim()});
				if (idx>-1)
				{
					svis[5]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[5]=drv["afstand"].ToString().Trim();

				// dkey joins fifteen fields with '|'. It becomes the item's Tag and the
				// FindRecordRow key, and its first eight parts form the group key used for
				// merging.
				string dkey=dproj + "|" + dloc + "|" + dcdx + "|" + drv["tijdstip"].ToString().Trim() + "|" + dhfsprtype + "|" + dhfsprprlipkop + "|" + drv["lipvak"].ToString().Trim() + "|" + dhfsprdikte + "|" + dhfsprprvolgvak;
				dkey=dkey + "|" + drv["zijnwij"].ToString().Trim() + "|" + drv["lipvelhoek"].ToString().Trim() + "|" + drv["allesbehalve"].ToString().Trim() + "|" + drv["boorpaal"].ToString().Trim() + "|" + drv["conditie"].ToString().Trim() + "|" + drv["koplip"].ToString().Trim();

				idx=efm2.Find(dhfsprtype);
				// The type, lip head and thickness descriptions default to "onbekend" when their
				// lookup finds nothing.
				svis[6]="onbekend";
				if (idx>-1)
				{
					svis[6]=efm2[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[6]=dhfsprtype;
				idx=efm3.Find(dhfsprtype + "|" + dhfsprprlipkop);
				svis[7]="onbekend";
				if (idx>-1)
				{
					svis[7]=efm3[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[7]=dhfsprprlipkop;
				idx=efl5.Find(new object[]{"hoofdprofielc", dhfsprdikte});
				svis[8]="onbekend";
				if (idx>-1)
				{
					svis[8]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[8]=dhfsprdikte;
				svar[9]=drv["lipvak"].ToString().Trim();
				svar[10]=drv["lipuitvlokt"].ToString().Trim();
				svar[11]=drv["teruggelegd"].ToString().Trim();
				svar[12]=drv["krvlwrd"].ToString().Trim();
				svar[13]=drv["ontgraafd"].ToString().Trim();
				idx=efl5.Find(new object[]{"kop lip", drv["koplip"].ToString().Trim()});
				if (idx>-1)
				{
					svis[14]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[14] = drv["koplip"].ToString().Trim();

				rec="";
				string dlipcode="";
				// The profile row is searched from most to least specific. For type A, head B,
				// thickness C and volgvak 7 the keys tried are "A|B|C|7", then "*|*|*|7", then
				// "*|7".
				idx=efl7.Find(dhfsprtype + "|" + dhfsprprlipkop + "|" + dhfsprdikte + "|" + dhfsprprvolgvak);
				bool bexact=true;
				if (idx==-1)
				{
					idx=efl7.Find("*|*|*|" + dhfsprprvolgvak);
					bexact=false;
				}
				if (idx==-1)
				{
					idx=efl7.Find("*|" + dhfsprprvolgvak);
					bexact=false;
				}
				if (idx>-1)
				{
					rec=efl7[idx]["waarde"].ToString().Trim();
					dlipcode=efl7[idx]["code"].ToString().Trim();
					// Unless bQuest is set, a wildcard match is passed to InsertRecord together
					// with the exact key that was not found.
					if (!bexact && !bQuest)
					{
						InsertRecord(efl7[idx], dbcnct, dhfsprtype + "|" + dhfsprprlipkop + "|" + dhfsprdikte + "|" + dhfsprprvolgvak);
					}
				}
				svar[15]=drv["volgvak"].ToString().Trim();
				svis[15]=rec;
				svar[16]=dlipcode;
				idx=efl5.Find(new object[]{"zijnwij", drv["zijnwij"].ToString().Trim()});
				if (idx>-1)
				{
					svis[17]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[17]=drv["zijnwij"].ToString().Trim();
				rec="";
				// Linear scan: the first lipfactoren row whose lipcode and klasse both match
				// supplies slot 18. Without a match the slot stays empty.
				foreach (DataRow drf in LookupData.Tables["lipfactoren"].Rows)
				{
					if (drf["lipcode"].ToString()==dlipcode && drf["klasse"].ToString()==drv["zijnwij"].ToString().Trim())
					{
						rec=drf["factor"].ToString();
						break;
					}
				}
				svar[18]=rec;
				idx=efl5.Find(new object[]{"allesbehalve", drv["allesbehalve"].ToString().Trim()});
				if (idx>-1)
				{
					svis[19]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[19]=drv["allesbehalve"].ToString().Trim();
				idx=efl5.Find(new object[]{"lipvelhoek", drv["lipvelhoek"].ToString().Trim()});
				if (idx>-1)
				{
					svis[20]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[20]=drv["lipvelhoek"].ToString().Trim();
				// This overwrites whatever the efl5 lookup just placed in svis[20].
				svis[20]=tableLookup.FindValueInDataSet(drv["lipvelhoek"].ToString().Trim(), dataSet, drv["eenheid"].ToString());
				idx=efl5.Find(new object[]{"boorpaal", drv["boorpaal"].ToString().Trim()});
				if (idx>-1)
				{
					svis[21]=efl5[idx]["waarde"].ToString().ToLower().Trim();
				}
				svar[21]=drv["boorpaal"].ToString().Trim();

				double dbanie=dbanieStd;
				double ddik=ddikStd;
				// Any failure to read or parse kwaliteit or wand keeps the standard value. Commas
				// become dots and parsing uses the invariant culture, so "1,5" gives 1.5.
				int idx2=efcms.Find(new object[]{drv["projectnr"].ToString(), drv["volgnr"].ToString()});
				if (idx2>-1)
				{
					try 
					{
						dbanie= double.Parse(efcms[idx2]["kwaliteit"].ToString().Replace(',','.'), CultureInfo.InvariantCulture);
					}
					catch
					{
					}
					try 
					{
						ddik = double.Parse(efcms[idx2]["wand"].ToString().Replace(',','.'), CultureInfo.InvariantCulture); 
					}
					catch
					{
					}
				}
				svar[22]=dbanie.ToString();
				svar[23]=ddik.ToString();
				System.Data.DataView efcc=new System.Data.DataView(LayoutDataSet.Tables["columns"], "", "plaatsnr", System.Data.DataViewRowState.CurrentRows); 

				// The item gets one empty sub-item per column, so every column index written below
				// exists.
				lvi = itemList.Items.Add("");
				for (int c=1;c<itemList.Columns.Count ; c++)
				{
					lvi.SubItems.Add("");
				}

				// Columns are matched to layout rows by their Tag against calcuul. With tekst and
				// waarde both "true" a cell gets the raw value, a space and the description, e.g.
				// "A onbekend". With only waarde set it gets a non-empty description alone.
				// Columns without a layout row stay empty.
				efcc=new System.Data.DataView(LayoutDataSet.Tables["columns"], "", "calcuul", System.Data.DataViewRowState.CurrentRows);  

				for(int c=0;c<itemList.Columns.Count;c++)
				{
					string ccalc=itemList.Columns[c].Tag.ToString();
					int idx3=efcc.Find(ccalc);
					if (idx3>-1)
					{
						rec="";
						int idx4=int.Parse(efcc[idx3]["plaatsnr"].ToString() );
						if (efcc[idx3]["tekst"].ToString()=="true")
							rec+=svar[idx4].ToString();
						if (efcc[idx3]["waarde"].ToString()=="true" && svis[idx4].ToString().Length>0 )
						{
							if (efcc[idx3]["tekst"].ToString()=="true")
								rec+=" ";
							rec+=svis[idx4].ToString();
						}
						itemList.Items[itemList.Items.Count-1].SubItems[c].Text=rec;
						// The cur_probe column also copies the fixed slot 4 text into colClient.
						if (ccalc=="cur_probe")
							itemList.Items[itemList.Items.Count-1].SubItems[colClient.Index].Text=svar[4];
					}
				}
				// Both cells are parsed with the current culture. An empty or non-numeric cell
				// throws, the exception is ignored and the item keeps its normal colors. A limit
				// of zero never turns the cell red.
				try
				{
					if (double.Parse(lvi.SubItems[colAverage.Index].Text) > double.Parse (lvi.SubItems[ColumnLabel.Index].Text) && double.Parse (lvi.SubItems[ColumnLabel.Index].Text) !=0 )
					{
						// Per-cell colors show only once UseItemStyleForSubItems is false.
						lvi.UseItemStyleForSubItems=false;
						lvi.SubItems[colAverage.Index].ForeColor = Color.Red;
					}
				}
				catch
				{
				}
				// eind dwarrning


				// dwarrning2 : roodkleurig maken
				try
				{ 
					// An empty lipvelhoek is skipped. An empty or non-numeric period cell throws
					// and is ignored, and a period of zero is treated as no limit.
					if (drv["lipvelhoek"].ToString() != "" && double.Parse (drv["lipvelhoek"].ToString().Trim().Replace(',','.'), CultureInfo.InvariantCulture) > double.Parse(lvi.SubItems[ColumnPeriod.Index].Text) && double.Parse(lvi.SubItems[ColumnPeriod.Index].Text)!=0)
					{
						lvi.UseItemStyleForSubItems=false;						
						lvi.SubItems[colValueHigh.Index].ForeColor=Color.Red;
					}
				}
				catch
				{

				}
				// en die blauwe letters
				try
				{
					// Blue marks quality or wall values taken from efcms instead of the zero
					// standard.
					if (dbanieStd != dbanie)
					{
						lvi.UseItemStyleForSubItems=false;						
						lvi.SubItems[ColumnLabel.Index].ForeColor=Color.Blue;
					}
				}
				catch
				{
                    
				}
				try
				{
					if (ddikStd != ddik)
					{
						lvi.UseItemStyleForSubItems=false;						
						lvi.SubItems[ColumnPeriod.Index].ForeColor=Color.Blue;
					}
				}
				catch
				{
                    
				}
				// einde blauwe letters

				lvi.Tag= dkey;

				// oriwaarde is padded with five spaces so each one-character Substring exists even
				// for short values. Its first four characters fill four columns, and a space
				// leaves that column unchanged: "ab c" sets slot one to "a", min value to "b" and
				// slot four to "c".
				if (drv["oriwaarde"].ToString().Trim()!="") 
				{
					string originalValue=drv["oriwaarde"].ToString().Trim() + "     ";
					if (originalValue.Substring(0,1)!=" ")
					{
						lvi.SubItems[colSlotOne.Index].Text=originalValue.Substring(0,1);
					}
					if (originalValue.Substring(1,1)!=" ")
					{
						lvi.SubItems[colMinValue.Index].Text=originalValue.Substring(1,1);
					}
					if (originalValue.Substring(2,1)!=" ")
					{
						lvi.SubItems[colSlotThree.Index].Text=originalValue.Substring(2,1);
					}
					if (originalValue.Substring(3,1)!=" ")
					{
						lvi.SubItems[colSlotFour.Index].Text=originalValue.Substring(3,1);
					}
				}

				// The three info columns are cleared first, so a missing stored record leaves them
				// empty. Otherwise the record's first three fields fill them.
				lvi.SubItems[colInfo1.Index].Text=lvi.SubItems[colInfo2.Index].Text=lvi.SubItems[colInfo3.Index].Text  = rec="";
				System.Data.DataRow dr2 = FindRecordRow(dkey, dbcnct);
				if (dr2 != null) 
				{
					lvi.SubItems[colInfo1.Index].Text=dr2[0].ToString().Trim();
					lvi.SubItems[colInfo2.Index].Text=dr2[1].ToString().Trim();
					lvi.SubItems[colInfo3.Index].Text=dr2[2].ToString().Trim();
				}
				if (!bplatform)
				{
					// The group key is the first eight dkey parts concatenated without separators.
					// It is compared only with the previous row's key, so only adjacent rows
					// merge.
					string[] keyParts=dkey.Split(new char[]{'|'});
					if (zDt==keyParts[0].ToString()+keyParts[1].ToString()+keyParts[2].ToString()+keyParts[3].ToString()+keyParts[4].ToString()+keyParts[5].ToString()+keyParts[6].ToString()+keyParts[7].ToString())
					{
						// A further row of the current group adds its factor to the sums, and its
						// item is removed so only the group's first item remains. If the factor
						// fails to parse, the row still counts in totitm but adds nothing, which
						// lowers the average.
						totitm=totitm+1;
						try  
						{ 
							if ( ! IsSigned )  { gemlip=gemlip+double.Parse(svar[18].ToString()); }
							else 
							{
								gemlip = gemlip + LookupLoadFactor(dlipcode, int.Parse(drv["zijnwij"].ToString()));
								double[] factorPair = CalculateFactorPair(dlipcode, int.Parse(drv["zijnwij"].ToString()), drv["materiaal"].ToString());
								gemdieptebovenaanzet = gemdieptebovenaanzet + factorPair[0];
								gemdiepteondertandvaanzet = gemdiepteondertandvaanzet + factorPair[1];
							}
						}
						catch
						{

						}
						lvi.Remove();
					}
					else
					{
						// A new group starts here, and the previous group's result is written
						// before the counters are reset.
						zDt=keyParts[0].ToString()+keyParts[1].ToString()+keyParts[2].ToString()+keyParts[3].ToString()+keyParts[4].ToString()+keyParts[5].ToString()+keyParts[6].ToString()+keyParts[7].ToString();

						// The new row's item is already last, so the previous group's kept item
						// sits at Count-2. With a single item there is no earlier group to close.
						if (itemList.Items.Count>1)
						{
							string svl="";
							string averageText="";
							try 
							{                                
								// Example: factors 1.2 and 1.5 over two rows give "1.35". In this
								// branch averageText stays empty, so colAverage is cleared and the average
								// reaches colMinValue, and only when that cell is empty.
								if ( ! IsSigned ) {svl=(gemlip/totitm).ToString("0.00"); }
								else 
								{
									// In signed mode svl and averageText come from the sums, not
									// from averages. For a single-row group averageText is set to
									// svl.
									svl = GetSizeClass(gemlip).ToString("0.#");
									averageText = GetWeightCategory(gemdieptebovenaanzet, Convert.ToInt32(gemdiepteondertandvaanzet)).ToString("0.#");
									if (totitm == 1) averageText = svl;
								}
								itemList.Items[itemList.Items.Count -2].SubItems[colAverage.Index].Text=averageText;
								// Blue marks a value built from more than one row.
								if (totitm>1) itemList.Items[itemList.Items.Count -2].SubItems[colAverage.Index].ForeColor=Color.Blue;
								string minimumText="";
								if (averageText=="") {minimumText=svl;}
								else 
								{
									minimumText=averageText;
								}
								// A value already in colMinValue, for example from oriwaarde, is
								// never overwritten.
								if (itemList.Items[itemList.Items.Count-2].SubItems[colMinValue.Index].Text=="")
									itemList.Items[itemList.Items.Count-2].SubItems[colMinValue.Index].Text=minimumText;
							}
							catch
							{

							}
						}
						// The current row opens the new group with a count of one and its own
						// factor.
						totitm=1;
						gemlip=0;gemdieptebovenaanzet=0;gemdiepteondertandvaanzet=0;
						try  
						{ 
							if ( ! IsSigned ) { gemlip=gemlip+double.Parse(svar[18].ToString()); } 
							else 
							{
								gemlip = gemlip + LookupLoadFactor(dlipcode, int.Parse(drv["zijnwij"].ToString()));
								double[] factorPair=CalculateFactorPair(dlipcode, int.Parse(drv["zijnwij"].ToString()), drv["materiaal"].ToString());
								gemdieptebovenaanzet=gemdieptebovenaanzet+factorPair[0];
								gemdiepteondertandvaanzet=gemdiepteondertandvaanzet+factorPair[1];
							}
						}
						catch
						{

						}
					}
				}
			}
			// The last group has no following row to close it, so it is finalized here against the
			// last item. With no items nothing is written.
			if (!bplatform)
			{
				if (itemList.Items.Count>0)
				{
					string svl="";
					string averageText="";
					try  
					{  
						if ( ! IsSigned ) {svl=(gemlip/totitm).ToString("0.00"); }
						else 
						{
							svl = GetSizeClass(gemlip).ToString("0.#");
							averageText = GetWeightCategory(gemdieptebovenaanzet, Convert.ToInt32(gemdiepteondertandvaanzet)).ToString("0.#");
							if (totitm == 1) averageText = svl;
						}
						itemList.Items[itemList.Items.Count -1].SubItems[colAverage.Index].Text=averageText;
						if (totitm>1) itemList.Items[itemList.Items.Count -1].SubItems[colAverage.Index].ForeColor=Color.Blue;
						string minimumText="";
						if (averageText=="") {minimumText=svl;}
						else {minimumText=averageText;}
						if (itemList.Items[itemList.Items.Count-1].SubItems[colMinValue.Index].Text=="")
							itemList.Items[itemList.Items.Count-1].SubItems[colMinValue.Index].Text=minimumText;
					}
					catch
					{

					}
				}
			}
				
			// This also disposes the caller's dataset e.
			efm1.Dispose();efcms.Dispose();ds.Dispose();e.Dispose();

			// These calls use the still-open connection and the finished list, so they must run
			// before the connection is closed.
			RefreshDefectCounts(dbcnct);
			ConnectionPlaceholder(dbcnct);
			LoadItemDetails(dbcnct);

			countLabel.Text="aantal: " + itemList.Items.Count.ToString().Trim();
			countLabel.Visible=true;
			progressGroup.Visible=false;
			progressBar.Value=0;
			progressGroup.Text="";
			// Sorting is reattached only now, after all inserts and removals.
			itemList.ListViewItemSorter=columnSorter;
			
			itemList.EndUpdate();
			statusLabel2.Text="aantal regels: " + itemList.Items.Count.ToString();

			if (statusPicture.Tag.ToString()=="1")
			{
				PhotoGroup.Visible=true;
			}
			dbcnct.Close();
		}

		/// <summary>
		/// Doubles every single quote for use inside an SQL string literal and turns null into an
		/// empty string, so "a'b" becomes "a''b".
		/// </summary>
		private static string QuoteSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Lets the user pick a report file from the reps folder next to the executable, builds a
		/// temporary data file from objectList, and opens a non-modal viewer on it.
		/// </summary>
		private void ShowReport(object sender, System.EventArgs e)
		{
			string dmap=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string dreport=dmap + "\\reps";
			string sTempFileName="";
	
			ShowReports reportPicker = new ShowReports(dreport, "reps", Project.sMapRep);
			reportPicker.ShowDialog();
			// sParam carries the chosen path back after the dialog has closed.
			dreport=reportPicker.sParam;
			reportPicker.Dispose();
			// Constants.cCancel means the dialog was closed without a choice.
			if(dreport==Constants.cCancel)return ;
			
			// A chosen path that does not exist on disk ends here with a message and the default
			// cursor.
			if ( !File.Exists(dreport))
			{
				MessageBox.Show( "report niet gevonden !! " + dreport, "conditiemeting" );
			
				try
				{
					File.Delete(sTempFileName);
				}
				catch
				{
					
				}
				Cursor.Current=Cursors.Default;
				return;
			}
			else
			{

				CalculateReport methods = new CalculateReport();
				methods.DbConnectionString = connectionString;
				methods.ndConnectionString = clientName;
				methods.ndLocation = logoPath;
				methods.ikAanzet = IsSigned;
				// An empty file name from CreateTempReport means no viewer is opened.
				sTempFileName = methods.CreateTempReport(objectList);
				if (sTempFileName !="") 
				{
					reporting reportForm=new reporting() ; 
					reportForm.sTempFileName=sTempFileName;
					reportForm.sReportName=dreport;
					reportForm.Show() ;
				}
			}

		}

		/// <summary>
		/// Switches ClearImage between its two icons and sets the matching tooltip text. Only the
		/// false branch clears the stored line keys in ClearImage.Tag; callers passing true must
		/// set Tag themselves.
		/// </summary>
		private void UpdateStateIcon(bool bbig)
		{
			if (bbig)
			{
				ClearImage.Image = global::conditie.Properties.Resources.ResourceImage39;
				toolTip.SetToolTip( ClearImage, "klein");
			}
			else
			{
				ClearImage.Tag=null;
				ClearImage.Image = global::conditie.Properties.Resources.ResourceImage38;
				toolTip.SetToolTip( ClearImage , "groot");
			}
		}

		/// <summary>
		/// Returns true when the row's fourteen key fields, trimmed and joined by '|' into 27
		/// parts, exactly equal one string in ClearImage.Tag. Tag must hold a string array when
		/// this is called. This key leaves out datum and includes afstand and aanduiding, so it
		/// differs from dkey.
		/// </summary>
		private bool MatchesStoredLine(  System.Data.DataRow dr )
		{
			bool bgel=false;
			string[] lineParts = new string[27];
			int partCount=0;
			lineParts[partCount++] = dr["projectnr"].ToString().Trim();
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["volgnr"].ToString().Trim();
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["tijdstip"].ToString().Trim();
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["afstand"].ToString().Trim();
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["hoofdprofieltype"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["hoofdprofielb"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["hoofdprofielc"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["lipvak"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["aanduiding"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["volgvak"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["lipvelhoek"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["zijnwij"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["allesbehalve"].ToString().Trim() ;
			lineParts[partCount++] = "|";
			lineParts[partCount++] = dr["boorpaal"].ToString().Trim() ;

			string sNwRgl=string.Concat(lineParts);
			string[] sFndRgl=(string[])ClearImage.Tag;

			foreach(string t in sFndRgl)
			{
				if (t==sNwRgl){bgel=true;break;}
			}
			return bgel;
		
		}

		/// <summary>
		/// Does nothing when no lines are stored. On confirmation UpdateStateIcon(false) clears the
		/// stored lines and resets the icon.
		/// </summary>
		private void ConfirmAndClear(object sender, System.EventArgs e)
		{
			if (ClearImage.Tag == null) return;
			if (MessageBox.Show( "Weet u Zeker dat u de opties wilt wissen ?" , "Look Out !" , MessageBoxButtons.YesNo)==DialogResult.Yes)
			{
				UpdateStateIcon(false);  
			}
		
		}
		#endregion
	}
}
