/*
 * Collects rows for every entry in itemList from a series of ODBC queries into separate DataSets,
 * merges them into one DataSet with added group numbers, keys, lookup text and file paths, and
 * appends a one-row header table built from the focused item. BuildAndEditDefects writes that
 * DataSet to a temporary XML file, opens the gebreken_wyzig_b dialog on it, and on OK passes the
 * same file to ImportConditionFile and then OpenMjpFromFile before deleting it. Before querying,
 * the method reads a local XML file named after clientName into dsbldeel, calling ExportConditions
 * first when the file or expected columns are missing. The form fields positions and columnWidths2
 * go into the dialog and are read back afterwards, so layout changes carry over to the next call.
 * The remaining handlers export list contents through cm_export, pick and start a report, or set
 * cancelRequested after a confirmed Escape.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace conditie {

	public partial class conditie:System.Windows.Forms.Form {

		/// <summary>
		/// Returns without showing a dialog when the connection fails to open, when itemList has no
		/// focused item, or when dsbldeel lacks the table needed for the lookups, in which case the
		/// user first decides whether ExecuteSql and ExportConditions run.
		/// </summary>
		private void BuildAndEditDefects() {

		// Logs a timestamped progress line; the same pattern recurs at each stage, so the gaps
		// between timestamps show how long each stage took.
		string TaalTekst=StringTable.iGetText(27734);
		string chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		Console.WriteLine(TaalTekst+chPCD);

		// GetTempFileName creates the file on disk; WriteXml later overwrites it, the dialog and
		// the import calls read it, and the last line of the method deletes it.
		string sFileName = System.IO.Path.GetTempFileName();
		DataSet dsbldeel = new DataSet();

		string sAppPath;
		sAppPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

		// When the file under the application directory is absent, ExportConditions is called
		// before ReadXml reads that same path.
		if (System.IO.File.Exists(sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(16631))==false) {
			ExportConditions();
			}

		dsbldeel.ReadXml(sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(16631));

		// If the table read lacks this column, ExportConditions is called again and the file is
		// reread into a fresh DataSet, so no columns or rows from the first read remain.
		if (dsbldeel.Tables[StringTable.iGetText(9684)].Columns.Contains(StringTable.iGetText(11527))==false) {
			ExportConditions();
			dsbldeel = new System.Data.DataSet();
			dsbldeel.ReadXml(sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(16631));
			}

		// Same recheck for a second column, made against whatever the previous step left in
		// dsbldeel.
		if (dsbldeel.Tables[StringTable.iGetText(9684)].Columns.Contains(StringTable.iGetText(25202))==false) {
			ExportConditions();
			dsbldeel = new System.Data.DataSet();
			dsbldeel.ReadXml(sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(16631));
			}

		// One connection serves every adapter below; if Open throws, the message is shown and the
		// method returns before the lists are read.
		OdbcConnection cnn = new OdbcConnection();
		cnn.ConnectionString = connectionString;
		try {
			cnn.Open();
		} catch(Exception ex) {
			System.Windows.Forms.MessageBox.Show(ex.Message);
			return;
		}
		
		// geen selectie gemaakt in meetobjectenlijst?
		if (itemList.FocusedItem==null) return;

		// Guards against a focused item that is no longer part of the list.
		if (itemList.FocusedItem.Index==-1) return;

		// The wait cursor stays until just before the dialog opens, where it is set back to
		// Default.
		Cursor.Current = Cursors.WaitCursor;

		string sSqlRes;
		// These trimmed values from the focused rows of objectList and itemList are kept for the
		// header row built after all queries.
		sSqlRes = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text.Trim();
		string sCodVol;
		sCodVol = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text.Trim();
		string sCodTech;
		sCodTech = itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text.Trim();
		string sTeksGeb;
		sTeksGeb = itemList.FocusedItem.SubItems[TypeColumn.Index].Text.Trim();
		string [] sBuf;
		string sBldVCode;
		int l;
		
		// sBldVCode is first the text before the first '-'; if the StringTable separator is found
		// past position 0, the prefix up to it replaces that value. A match at position 0 or no
		// match (-1) keeps the split result. The variable l is reused as the loop counter below.
		sBuf = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text.Split('-');
		sBldVCode = sBuf[0].ToString().Trim();
		l = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text.IndexOf(StringTable.iGetText(1615));
		if (l > 0) {
			sBldVCode = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text.Substring (0,l);
			}

		// Each DataSet gathers one query family across all items, since Fill appends to the same
		// default table on every call.
		DataSet dsRegels = new DataSet();
		DataSet dsObjPar = new DataSet();
		DataSet tmpdsPrjTab234 = new DataSet();
		DataSet tmpdsRegels = new DataSet();
		DataSet tmpdsPrjTab236 = new DataSet();
		DataSet tmpdsPrjTab222 = new DataSet();
		DataSet tmpdsPrjTab222Rec1 = new DataSet();

		// Holds the trimmed tag[0] and tag[1] of the last item whose project-level queries ran.
		// With tag[0] values P1, P1, P2 on consecutive items, those two queries run twice, not
		// three times.
		string sPrevPrjCode;
		sPrevPrjCode = "";
		string sPrevKlant;
		sPrevKlant = "";

		string TaalTekst2=StringTable.iGetText(17202);
		chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		System.Console.WriteLine(TaalTekst2+chPCD);
		
		// Runs over every item in itemList, not only the selected or focused one.
		for (l=0; l < itemList.Items.Count; l ++) {

			string [] tag;

		    // Tag holds pipe-separated values; tag[0] to tag[7] feed the WHERE parts below.
		    tag = itemList.Items[l].Tag.ToString().Split('|');
		    tag[13] = "";

			string sFSQL = "";

			// The WHERE tail takes tag values in the order 0, 1, 2, 3, 6, 4, 5, 7 with each value
			// escaped by EscapeSqlValue; the next four queries reuse this tail and differ only in
			// their leading fragment.
			sFSQL =	StringTable.iGetText(102) + clientName
				+	StringTable.iGetText(1863) + EscapeSqlValue(tag[0].ToString())
				+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
				+	StringTable.iGetText(12784) + EscapeSqlValue(tag[2].ToString())
				+	StringTable.iGetText(21250) + EscapeSqlValue(tag[3].ToString())
				+	StringTable.iGetText(21457) + EscapeSqlValue(tag[6].ToString())
				+	StringTable.iGetText(21299) + EscapeSqlValue(tag[4].ToString())
				+	StringTable.iGetText(21280) + EscapeSqlValue(tag[5].ToString())
				+	StringTable.iGetText(21440) + EscapeSqlValue(tag[7].ToString())
				+	StringTable.iGetText(4957);

			OdbcDataAdapter Regelsda201;
			Regelsda201 = CreateAdapter(sFSQL, cnn);
			int rvRegCount;
			rvRegCount = 0;
			
			// Records the row count before this item's Fill so the loop below touches only the
			// rows just appended. Before the first Fill dsRegels has no table and Tables[0]
			// throws, so the empty catch leaves the count at 0.
			try {
				rvRegCount = dsRegels.Tables[0].Rows.Count;
			} catch {}
			
			Regelsda201.Fill(dsRegels);
			// Sets the key column on the new rows to tag[4], tag[5] and tag[7] joined with no
			// separator. With 5 rows already present and 3 added, j runs from 5 to 7.
			for (int j=rvRegCount; j < dsRegels.Tables[0].Rows.Count; j ++) {
				DataRow dsrow233;
				dsrow233 = dsRegels.Tables[0].Rows[j];
				dsrow233[StringTable.iGetText(5524)] = tag[4].ToString() + tag[5].ToString() + tag[7].ToString();
				}
			Regelsda201.Dispose();
				
			sFSQL =	StringTable.iGetText(17188) + clientName
				+	StringTable.iGetText(1863) + EscapeSqlValue(tag[0].ToString())
				+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
				+	StringTable.iGetText(12784) + EscapeSqlValue(tag[2].ToString())
				+	StringTable.iGetText(21250) + EscapeSqlValue(tag[3].ToString())
				+	StringTable.iGetText(21457) + EscapeSqlValue(tag[6].ToString())
				+	StringTable.iGetText(21299) + EscapeSqlValue(tag[4].ToString())
				+	StringTable.iGetText(21280) + EscapeSqlValue(tag[5].ToString())
				+	StringTable.iGetText(21440) + EscapeSqlValue(tag[7].ToString())
				+	StringTable.iGetText(4957);
			
			// Appends this item's rows to dsObjPar; the three fills that follow do the same for
			// their own DataSets.
			OdbcDataAdapter ObjParda201;
			ObjParda201 = CreateAdapter(sFSQL, cnn);
			ObjParda201.Fill(dsObjPar);
			ObjParda201.Dispose();
				
			sFSQL =	StringTable.iGetText(17358) + clientName
				+	StringTable.iGetText(1863) + EscapeSqlValue(tag[0].ToString())
				+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
				+	StringTable.iGetText(12784) + EscapeSqlValue(tag[2].ToString())
				+	StringTable.iGetText(21250) + EscapeSqlValue(tag[3].ToString())
				+	StringTable.iGetText(21457) + EscapeSqlValue(tag[6].ToString())
				+	StringTable.iGetText(21299) + EscapeSqlValue(tag[4].ToString())
				+	StringTable.iGetText(21280) + EscapeSqlValue(tag[5].ToString())
				+	StringTable.iGetText(21440) + EscapeSqlValue(tag[7].ToString())
				+	StringTable.iGetText(4957);
			
			OdbcDataAdapter Tab234da201;
			Tab234da201 = CreateAdapter(sFSQL, cnn);
			Tab234da201.Fill(tmpdsPrjTab234);
			Tab234da201.Dispose();

			sFSQL =	StringTable.iGetText(22924) + clientName
				+	StringTable.iGetText(1863) + EscapeSqlValue(tag[0].ToString())
				+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
				+	StringTable.iGetText(12784) + EscapeSqlValue(tag[2].ToString())
				+	StringTable.iGetText(21250) + EscapeSqlValue(tag[3].ToString())
				+	StringTable.iGetText(21457) + EscapeSqlValue(tag[6].ToString())
				+	StringTable.iGetText(21299) + EscapeSqlValue(tag[4].ToString())
				+	StringTable.iGetText(21280) + EscapeSqlValue(tag[5].ToString())
				+	StringTable.iGetText(21440) + EscapeSqlValue(tag[7].ToString())
				+	StringTable.iGetText(4957);

			OdbcDataAdapter tmpRegelsda201;
			tmpRegelsda201 = CreateAdapter(sFSQL, cnn);
			tmpRegelsda201.Fill(tmpdsRegels);
			tmpRegelsda201.Dispose();
			
			sFSQL =	StringTable.iGetText(17384) + clientName
				+	StringTable.iGetText(1863) + EscapeSqlValue(tag[0].ToString())
				+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
				+	StringTable.iGetText(12784) + EscapeSqlValue(tag[2].ToString())
				+	StringTable.iGetText(21250) + EscapeSqlValue(tag[3].ToString())
				+	StringTable.iGetText(21457) + EscapeSqlValue(tag[6].ToString())
				+	StringTable.iGetText(21299) + EscapeSqlValue(tag[4].ToString())
				+	StringTable.iGetText(21280) + EscapeSqlValue(tag[5].ToString())
				+	StringTable.iGetText(21440) + EscapeSqlValue(tag[7].ToString())
				+	StringTable.iGetText(4957);
			
			OdbcDataAdapter Tab236da201;
			Tab236da201 = CreateAdapter(sFSQL, cnn);
			Tab236da201.Fill(tmpdsPrjTab236);
			Tab236da201.Dispose();

			// Project-level queries depend only on tag[0] and tag[1], so they run only when either
			// differs from the previous run; equal values on non-adjacent items still run again.
			if (tag[0].ToString().Trim() != sPrevPrjCode || tag[1].ToString().Trim() != sPrevKlant) {

				sFSQL =	StringTable.iGetText(17330) + clientName
					+	StringTable.iGetText(1863) + EscapeSqlValue(tag[0].ToString())
					+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
					+	StringTable.iGetText(4957);
				
				OdbcDataAdapter Tab222da201;
				Tab222da201 = CreateAdapter(sFSQL, cnn);
				Tab222da201.Fill(tmpdsPrjTab222);
				Tab222da201.Dispose();

				// This query uses a different first WHERE fragment than the others, with tag[0]
				// and tag[1] as its only values.
				sFSQL =	StringTable.iGetText(27653) + clientName
					+	StringTable.iGetText(3608) + EscapeSqlValue(tag[0].ToString())
					+	StringTable.iGetText(1906) + EscapeSqlValue(tag[1].ToString())
					+	StringTable.iGetText(4957);

				OdbcDataAdapter andproda;
				andproda = CreateAdapter(sFSQL, cnn);
				andproda.Fill(tmpdsPrjTab222Rec1);
				andproda.Dispose();
				
				// Stored trimmed so the comparison above matches values that differ only in
				// surrounding spaces.
				sPrevPrjCode = tag[0].ToString().Trim();
				sPrevKlant = tag[1].ToString().Trim();
				}
			}

		string TaalTekst16=StringTable.iGetText(16949);

		chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		Console.WriteLine(TaalTekst16+chPCD);
		
		// l1 counts groups and ls106 holds the previous row's composite key for the numbering loop
		// below.
		int l1;
		
		l1 = 0;
		
		string ls106;
		
		ls106 = "";

	    // Columns are added after all fills so every accumulated row gets them; Columns.Add with
	    // only a name creates string columns.
	    dsRegels.Tables[0].Columns.Add(StringTable.iGetText(11623));
	    dsRegels.Tables[0].Columns.Add(StringTable.iGetText(17171));
	    dsRegels.Tables[0].Columns.Add(StringTable.iGetText(16580));
		dsRegels.Tables[0].Columns.Add(StringTable.iGetText(16934));
		dsRegels.Tables[0].Columns.Add(StringTable.iGetText(16929));

		// This column is filled per row with a file path after the table is copied into dsRegels.
		tmpdsRegels.Tables[0].Columns.Add(StringTable.iGetText(16936));
		
		// Without this table in dsbldeel the lookups below cannot run. Both answers dispose the
		// query DataSets, close the connection and return; only Yes runs the SQL statement through
		// ExecuteSql and calls ExportConditions.
		if (dsbldeel.Tables[StringTable.iGetText(11548)]==null) {
			
			string TaalTekst3=StringTable.iGetText(17109);
			
			string sText8;
		  	if (MessageBox.Show(TaalTekst3, StringTable.iGetText(13820), MessageBoxButtons.YesNo, 
		    	MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == System.Windows.Forms.DialogResult.Yes) {
		     	dsRegels.Dispose();
		      	dsObjPar.Dispose();
		      	tmpdsPrjTab234.Dispose();
		      	tmpdsRegels.Dispose();
		      	tmpdsPrjTab236.Dispose();
		      	tmpdsPrjTab222.Dispose();
		  		tmpdsPrjTab222Rec1.Dispose();

		      	Cursor.Current = Cursors.WaitCursor;
	      
		     	sText8 = StringTable.iGetText(27898) + clientName + StringTable.iGetText(17689);

			Cursor.Current = Cursors.WaitCursor;
	      	ExecuteSql(sText8);
	      	ExportConditions();
	
	      	Cursor.Current = Cursors.Default;

			string TaalTekst4=StringTable.iGetText(17717);
			
	      	MessageBox.Show(TaalTekst4, StringTable.iGetText(13820));
	      	cnn.Close();
	      	return;
	      	} else {
	      		dsRegels.Dispose();
	      		dsObjPar.Dispose();
	      		tmpdsPrjTab234.Dispose();
	      		tmpdsRegels.Dispose();
	      		tmpdsPrjTab236.Dispose();
	      		tmpdsPrjTab222.Dispose();
	  			tmpdsPrjTab222Rec1.Dispose();

	      		cnn.Close();
	      		return;
	  			}
			}

		// The view is sorted on one column so that Find can search by that column's value.
		DataView newbldview = new DataView(dsbldeel.Tables[StringTable.iGetText(11548)], "", StringTable.iGetText(4411), DataViewRowState.CurrentRows);

		// Rows get a group number that increases whenever the six-part key differs from the
		// previous row's, so numbering depends on row order. Keys A, A, B, A give 1, 1, 2, 3.
		foreach(DataRow rvregel in dsRegels.Tables[0].Rows) {
			
			string ls118;

			ls118 =
				rvregel[StringTable.iGetText(6968)].ToString().Trim()
		    +	StringTable.iGetText(12935)
		    +	rvregel[StringTable.iGetText(6945)].ToString().Trim()
		    +	StringTable.iGetText(12935)
		    +	rvregel[StringTable.iGetText(5202)].ToString().Trim()
		    +	StringTable.iGetText(12935)
		    +	rvregel[StringTable.iGetText(5524)].ToString().Trim()
		    +	StringTable.iGetText(12935)
		    +	rvregel[StringTable.iGetText(7126)].ToString().Trim()
		    +	StringTable.iGetText(12935)
		    +	rvregel[StringTable.iGetText(865)].ToString().Trim()
			;

			if (ls106 != ls118) {
				ls106 = ls118;
				l1 = l1 + 1;
				}

			// Every row gets the same constant flag; the four item-level tables and the
			// placeholder rows receive the same value below.
			rvregel[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			rvregel[StringTable.iGetText(17171)] = l1.ToString();
			rvregel[StringTable.iGetText(16580)] = ls118;

			rvregel[StringTable.iGetText(16934)] = StringTable.iGetText(17704);
			string ls122;
			ls122 = "";
			int jkey;
			// Finds the dsbldeel row whose sort value equals this row's joined tag key and takes
			// its text, then follows that row's reference column to a second row and prefixes its
			// text with a separator. Only two levels are followed, and a failed first lookup
			// leaves the field empty.
			jkey = newbldview.Find(rvregel[StringTable.iGetText(5524)].ToString().Trim());
			if(jkey > -1) {
				ls122 = newbldview[jkey][StringTable.iGetText(5141)].ToString().Trim();
				jkey = newbldview.Find(newbldview[jkey][StringTable.iGetText(17879)].ToString().Trim());
				if(jkey > -1) {
					ls122 = newbldview[jkey][StringTable.iGetText(5141)].ToString().Trim() + StringTable.iGetText(17873) + ls122;
					}
				}
			rvregel[StringTable.iGetText(16929)] = ls122;
			}

		// Only the in-memory copy is released; the file it came from is still handed to the dialog
		// later.
		newbldview.Dispose();
		dsbldeel.Dispose();

		dsObjPar.Tables[0].Columns.Add(StringTable.iGetText(11623));
		foreach(DataRow rvregel in dsObjPar.Tables[0].Rows) {
			rvregel[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}

		tmpdsPrjTab234.Tables[0].Columns.Add(StringTable.iGetText(11623));
		foreach(DataRow rvregel in tmpdsPrjTab234.Tables[0].Rows) {
			rvregel[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}

		tmpdsPrjTab236.Tables[0].Columns.Add(StringTable.iGetText(11623));
		foreach(DataRow rvregel in tmpdsPrjTab236.Tables[0].Rows) {
			rvregel[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}

		tmpdsRegels.Tables[0].Columns.Add(StringTable.iGetText(11623));
		foreach(DataRow rvregel in tmpdsRegels.Tables[0].Rows) {
			rvregel[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}

		string TaalTekst22=StringTable.iGetText(17884);
		chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		Console.WriteLine(TaalTekst22+chPCD);

		// Tables are renamed so they can be found by name once copied into dsRegels; Copy is
		// needed because a DataTable cannot belong to two DataSets.
		dsRegels.Tables[0].TableName = StringTable.iGetText(16537);
		dsObjPar.Tables[0].TableName = StringTable.iGetText(9171);
		tmpdsPrjTab234.Tables[0].TableName = StringTable.iGetText(5141);
		tmpdsPrjTab236.Tables[0].TableName = StringTable.iGetText(16554);
		tmpdsRegels.Tables[0].TableName = StringTable.iGetText(17871);
		tmpdsPrjTab222.Tables[0].TableName = StringTable.iGetText(9666);
		tmpdsPrjTab222Rec1.Tables[0].TableName = StringTable.iGetText(8511);

		dsRegels.Tables.Add(dsObjPar.Tables[StringTable.iGetText(9171)].Copy());
		// An empty table gets one placeholder row: each column whose type name starts with the
		// StringTable character gets an empty string, every other column gets 1, and the flag
		// column is set.
		if (dsRegels.Tables[StringTable.iGetText(9171)].Rows.Count==0) {
			DataRow newdsrowObjPar;
			newdsrowObjPar = dsRegels.Tables[StringTable.iGetText(9171)].Rows.Add(new Object[] {});
			for (int j=0; j < dsRegels.Tables[StringTable.iGetText(9171)].Columns.Count; j ++ ) {
				if (dsRegels.Tables[StringTable.iGetText(9171)].Columns[j].DataType.Name.Substring(0,1)==StringTable.iGetText(7742)) {
					newdsrowObjPar[j] = "";
				} else {
					newdsrowObjPar[j] = 1;
					}
				}
			newdsrowObjPar[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}
		dsRegels.Tables.Add(tmpdsPrjTab234.Tables[StringTable.iGetText(5141)].Copy());
		if (dsRegels.Tables[StringTable.iGetText(5141)].Rows.Count==0) {
			DataRow newdsrow234;
			newdsrow234 = dsRegels.Tables[StringTable.iGetText(5141)].Rows.Add(new Object[] {});
			for (int j=0; j < dsRegels.Tables[StringTable.iGetText(5141)].Columns.Count; j ++ ) {
				if (dsRegels.Tables[StringTable.iGetText(5141)].Columns[j].DataType.Name.Substring(0,1)==StringTable.iGetText(7742)) {
					newdsrow234[j] = "";
				} else {
					newdsrow234[j] = 1;
					}
				}
			newdsrow234[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}
		dsRegels.Tables.Add(tmpdsPrjTab236.Tables[StringTable.iGetText(16554)].Copy());
		if (dsRegels.Tables[StringTable.iGetText(16554)].Rows.Count==0) {
			DataRow newdsrow236;
			newdsrow236 = dsRegels.Tables[StringTable.iGetText(16554)].Rows.Add(new Object[] {});
			for (int j=0; j < dsRegels.Tables[StringTable.iGetText(16554)].Columns.Count; j ++ ) {
				if (dsRegels.Tables[StringTable.iGetText(16554)].Columns[j].DataType.Name.Substring(0,1)==StringTable.iGetText(7742)) {
					newdsrow236[j] = "";
				} else {
					newdsrow236[j] = 1;
					}
				}
			newdsrow236[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}
		// The same placeholder rule applies here, and the row loop that follows also queries for
		// the placeholder row.
		dsRegels.Tables.Add(tmpdsRegels.Tables[StringTable.iGetText(17871)].Copy());
		if (dsRegels.Tables[StringTable.iGetText(17871)].Rows.Count==0) {
			DataRow newdsrowRegels;
			newdsrowRegels = dsRegels.Tables[StringTable.iGetText(17871)].Rows.Add(new Object[] {});
			for (int j=0; j < dsRegels.Tables[StringTable.iGetText(17871)].Columns.Count; j ++ ) {
				if (dsRegels.Tables[StringTable.iGetText(17871)].Columns[j].DataType.Name.Substring(0,1)==StringTable.iGetText(7742)) {
					newdsrowRegels[j] = "";
				} else {
					newdsrowRegels[j] = 1;
					}
				}
			newdsrowRegels[StringTable.iGetText(11623)] = StringTable.iGetText(16067);
			}

		// For each row, the first result row's value is used as a path. A value of length 2 or
		// more whose second character differs from the StringTable character is prefixed with
		// Project.sMapFoto. A value of one character or less is not stored, and an empty result
		// throws inside the try and is skipped.
		foreach(DataRow rvRegel in dsRegels.Tables[StringTable.iGetText(17871)].Rows) {
			string pad;
			pad = StringTable.iGetText(27464) + clientName
				+ StringTable.iGetText(1863) + EscapeSqlValue(rvRegel[StringTable.iGetText(6968)].ToString())
				+ StringTable.iGetText(1906) + EscapeSqlValue(rvRegel[StringTable.iGetText(6945)].ToString())
				+ StringTable.iGetText(3835) + EscapeSqlValue(rvRegel[StringTable.iGetText(7123)].ToString())
				+ StringTable.iGetText(4957);
			OdbcDataAdapter bestandsdatum;
			bestandsdatum = CreateAdapter(pad, cnn);
			DataSet dsbestandsdatum = new DataSet();
			bestandsdatum.Fill(dsbestandsdatum);
			if (dsbestandsdatum.Tables[0]!=null) {
				try {
					string tPath;
					tPath = dsbestandsdatum.Tables[0].Rows[0][StringTable.iGetText(11157)].ToString().Trim();
					if (tPath.Length>1) {
						if (tPath.Substring(1,1)!=StringTable.iGetText(4024)) {
							tPath = Project.sMapFoto + tPath;
							}
						rvRegel[StringTable.iGetText(16936)] = tPath;
						}
				} catch {}
				}
			}

		// This table's placeholder row gets no flag because the flag column was never added to it;
		// the table copied next gets no placeholder row.
		dsRegels.Tables.Add(tmpdsPrjTab222.Tables[StringTable.iGetText(9666)].Copy());
		if (dsRegels.Tables[StringTable.iGetText(9666)].Rows.Count==0) {
			DataRow newdsrow222;
			newdsrow222 = dsRegels.Tables[StringTable.iGetText(9666)].Rows.Add(new Object[] {});
			for (int j=0; j < dsRegels.Tables[StringTable.iGetText(9666)].Columns.Count; j ++ ) {
				if (dsRegels.Tables[StringTable.iGetText(9666)].Columns[j].DataType.Name.Substring(0,1)==StringTable.iGetText(7742)) {
					newdsrow222[j] = "";
				} else {
					newdsrow222[j] = 1;
					}
				}
			}

		dsRegels.Tables.Add(tmpdsPrjTab222Rec1.Tables[StringTable.iGetText(8511)].Copy());
		// BuildConditionTable returns the DataSet that replaces dsRegels for the rest of the
		// method.
		dsRegels = BuildConditionTable(dsRegels);

		// The source DataSets can be released because dsRegels now holds copies of their tables.
		dsObjPar.Dispose();
		tmpdsPrjTab234.Dispose();
		tmpdsPrjTab236.Dispose();
		tmpdsRegels.Dispose();
		tmpdsPrjTab222.Dispose();
		tmpdsPrjTab222Rec1.Dispose();

		// When bStdRegels is set, the table returned by DataBuilder.BuildRuleTable is copied into
		// dsRegels and the returned table is disposed.
		if (bStdRegels) {

			string TaalTekst17=StringTable.iGetText(16492);
			chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
			Console.WriteLine(TaalTekst17+chPCD);
			
			DataBuilder tmpconditiecheck = new DataBuilder ();
			tmpconditiecheck.ConnectionString = connectionString;
			tmpconditiecheck.ClientName = clientName;
			DataTable dtconditiecheck = tmpconditiecheck.BuildRuleTable();
			
			dsRegels.Tables.Add(dtconditiecheck.Copy());
			dtconditiecheck.Dispose();
			
			string TaalTekst18=StringTable.iGetText(16394);
			chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
			Console.WriteLine(TaalTekst18+chPCD);
			}
			
		string TaalTekst19=StringTable.iGetText(17810);
		chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		Console.WriteLine(TaalTekst19+chPCD);
		
		// Nothing after this point uses the connection.
		cnn.Close();
		
		// The first file is checked again, and a missing second file leads to LoadSettingsFile,
		// before their paths are handed to the dialog.
		if (System.IO.File.Exists(sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(16631))==false) {
			ExportConditions();
			}

		if (System.IO.File.Exists(sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(24072))==false) {
			LoadSettingsFile();
			}

		// Header table with fourteen string columns, all filled in the single row below.
		dsRegels.Tables.Add(StringTable.iGetText(4292));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17819));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17795));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(8511));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17803));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(4339));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17841));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17848));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17826));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(16580));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(8691));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17835));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17491));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(8617));
		dsRegels.Tables[StringTable.iGetText(4292)].Columns.Add(StringTable.iGetText(17501));

		// waardes wegschrijven in dataset
		DataRow dsRow = dsRegels.Tables[StringTable.iGetText(4292)].Rows.Add(new Object[] {});
		
		dsRow[StringTable.iGetText(17819)] = clientName;
		dsRow[StringTable.iGetText(17795)] = ContactName;
		dsRow[StringTable.iGetText(8511)] = sSqlRes;
		dsRow[StringTable.iGetText(17803)] = sCodVol;
		// ToShortDateString formats the date with the current culture.
		dsRow[StringTable.iGetText(4339)] = System.DateTime.Now.ToShortDateString();
		dsRow[StringTable.iGetText(17841)] = itemList.FocusedItem.SubItems[ColumnMeeting.Index].Text;
		dsRow[StringTable.iGetText(17848)] = StringTable.iGetText(15913);
		dsRow[StringTable.iGetText(17826)] = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text;

		string [] arrmjp;
		
		arrmjp = itemList.FocusedItem.Tag.ToString().Split('|');

		// Joins six values with the same separator used for the per-row keys stored in the column
		// of the same name.
		dsRow[StringTable.iGetText(16580)] = sSqlRes
			+ StringTable.iGetText(12935) + sCodVol
			+ StringTable.iGetText(12935) + arrmjp[3].ToString().Trim()
			+ StringTable.iGetText(12935) + sBldVCode
			+ StringTable.iGetText(12935) + sTeksGeb
			+ StringTable.iGetText(12935) + itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text;
		dsRow[StringTable.iGetText(17491)] = sCodTech;
		dsRow[StringTable.iGetText(8691)] = Project.sMapFoto;
		dsRow[StringTable.iGetText(17835)] = sDateFor;
		dsRow[StringTable.iGetText(8617)] = IsSigned.ToString().ToLower();
		dsRow[StringTable.iGetText(17501)] = DefaultDefect;

		dsRow.EndEdit();

		string TaalTekst20=StringTable.iGetText(17486);
		chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		Console.WriteLine(TaalTekst20+chPCD);
		
		string TaalTekst21=StringTable.iGetText(17525);
		chPCD = System.DateTime.Now.ToString(StringTable.iGetText(15142));
		Console.WriteLine(TaalTekst21+chPCD);
		
		Cursor.Current = Cursors.Default;

		// All tables, including the header and any placeholder rows, are written to the temporary
		// file the dialog reads.
		dsRegels.WriteXml(sFileName);

		// The dialog works only from the file, so the DataSet can be released before it opens.
		dsRegels.Dispose();

		// The dialog receives both file paths, the connection, the filters and the saved positions
		// and column widths.
		tablet_conditie.gebreken_wyzig_b gebreken = new tablet_conditie.gebreken_wyzig_b();

		gebreken.sFileName = sFileName;
		gebreken.sBouwdelenBestand = sAppPath + StringTable.iGetText(4006) + clientName + StringTable.iGetText(16631);

		gebreken.sKlant = clientName;
		gebreken.bNen = IsSigned;
		gebreken.sFotoDir = Project.sMapFoto;
		gebreken.sDefGebrek = DefaultDefect;
		gebreken.bDirectIBV = true;
		gebreken.sConnection = connectionString;

		gebreken.iPos = positions;
		gebreken.iKol = columnWidths2;
		
		gebreken.sFilters[0] = cFilters.t232nr;
		gebreken.sFilters[1] = cFilters.t234nr;
		gebreken.sFilters[2] = cFilters.t236nr;

		gebreken.ShowDialog();
		
		// Both calls run only on OK and read the edited temporary file in this order before it is
		// deleted.
		if (gebreken.bOk) ImportConditionFile(sFileName, false);
		if (gebreken.bOk) OpenMjpFromFile(sFileName, false);
		
		// Positions and widths are read back even on cancel, so layout changes survive either way.
		positions = gebreken.iPos;
		columnWidths2 = gebreken.iKol;
		
		gebreken.Dispose();

		System.IO.File.Delete(sFileName);
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; a'b becomes
		/// a''b, and null is returned unchanged.
		/// </summary>
		private static string EscapeSqlValue(string value) {
			if (value == null) return value;
			return value.Replace("'", "''");
			}

		/// <summary>
		/// Runs the whole query, dialog and import sequence for the focused item.
		/// </summary>
		private void OnEditClick(object sender, System.EventArgs e) {
			BuildAndEditDefects();
			}

		/// <summary>
		/// Only Escape followed by Yes sets cancelRequested; No and every other key leave it
		/// unchanged.
		/// </summary>
		private void OnEscapeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

			Keys key = e.KeyCode;

			if (key == Keys.Escape) {

				string TaalTekst40=StringTable.iGetText(20549);
				
				if (MessageBox.Show(TaalTekst40, 
					StringTable.iGetText(13820), MessageBoxButtons.YesNo, MessageBoxIcon.
					Question ) == System.Windows.Forms.DialogResult.Yes) {
					cancelRequested = true;
				}
			}
		}

		/// <summary>
		/// Each selected row becomes subitem 1 and subitem 0 joined by the separator, in that
		/// order, and the array is passed with an empty second argument to sExport.
		/// </summary>
		private void OnExportSelectedClick(object sender, System.EventArgs e) {
			
			string [] arrColumns = new string[DetailListView.SelectedItems.Count];
			
			int j = 0;
			foreach (ListViewItem item in DetailListView.SelectedItems) {
				arrColumns[j] = item.SubItems[1].Text.Trim() + StringTable.iGetText(12935)
						+	item.SubItems[0].Text.Trim();
				j ++;
				}

			cm_cob.cm_export exp1 = new cm_cob.cm_export ();
			exp1.sConnection = connectionString;
			exp1.sKlant = clientName;
			exp1.sExport (arrColumns, "");
			exp1.Dispose();
			}

		/// <summary>
		/// sParam is read after the dialog closes; when it equals the StringTable value that marks
		/// no choice, the method returns without starting a report.
		/// </summary>
		private void OnSelectReportClick2(object sender, System.EventArgs e) {

			string sAppPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string sReport = sAppPath + StringTable.iGetText(28525);

			SelectReport.ShowReports reports = new SelectReport.ShowReports(sReport, StringTable.iGetText(20072), Project.sMapRep);
			reports.ShowDialog();
			sReport = reports.sParam;
			reports.Dispose();

			if (sReport == StringTable.iGetText(19999)) return;

			StartReport(sReport);
			}

		/// <summary>
		/// With zero or one selected item every item's Tag is exported; with two or more only the
		/// selected items are. One selection out of ten exports all ten.
		/// </summary>
		private void OnExportListClick(object sender, System.EventArgs e) {

			DataTable tblExport = new DataTable(StringTable.iGetText(28417));
			DataColumn colExport = tblExport.Columns.Add(StringTable.iGetText(28424));

			if (itemList.SelectedIndices.Count <= 1) {
				for (int j = 0; j < itemList.Items.Count; j ++) {
					DataRow newrow = tblExport.Rows.Add(new Object[] {});
					newrow[colExport] = itemList.Items[j].Tag.ToString();
					}
			} else {
				foreach (ListViewItem item in itemList.SelectedItems) {
					DataRow newrow = tblExport.Rows.Add(new Object[] {});
					newrow[colExport] = item.Tag.ToString();
					}
				}

			cm_cob.cm_export exp1 = new cm_cob.cm_export ();
			exp1.sConnection = connectionString;
			exp1.sKlant = clientName;
			exp1.cm_Export(tblExport, "");
			exp1.Dispose();

			tblExport.Dispose();
			}
	}
}
