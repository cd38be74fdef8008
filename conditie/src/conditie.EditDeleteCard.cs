/*
 * Edits or deletes the measurement focused in DetailListView, writing the change to the conditie_*
 * tables over ODBC and then mirroring it in DetailListView, objectList and itemList. Both handlers
 * read the focused row the same way. Column 0 holds the measurement number, column 1 an
 * "objectcode|subobjectcode" key and column 2 the actief flag. The Tag holds
 * "date|name|conditions". Display names come from dataSet.Tables[0]. Editing goes through the
 * modal meetkaart dialog and is written statement by statement, while deleting runs eight deletes
 * inside one transaction.
 */
namespace conditie
{
	using OAKControls;
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Windows.Forms;

	public partial class conditie
	{
		/// <summary>
		/// Window message passed to OAKListView.SendMessage together with the struct built by
		/// CreateListItem to redraw a status cell of objectList; both edit and delete send it.
		/// </summary>
		private const int LvmSetItemA = 0x1006;

		/// <summary>
		/// Fills a meetkaart dialog from the focused row and the stored text lines, shows it, and
		/// only when the dialog returns bOk writes the result back and updates the lists.
		/// </summary>
		private void OnEditMeasurement(object sender, EventArgs e)
		{

			// A row without a key in column 1 cannot be split into object and subobject codes, so
			// it is ignored like a missing focus.
			if ((DetailListView.FocusedItem == null))
			{
				return;
			}

			// enkel weergeven als er een array is

			if (DetailListView.FocusedItem.SubItems[1].Text == string.Empty)
			{
				return;
			}

			var sKey = string.Empty;
            var sObjC = string.Empty;
			var sSObjC = string.Empty;
			var sMeetNr = string.Empty;
			var sActief = string.Empty;
			// oude gegevens
			var sDatum = string.Empty;
			var sNaam = string.Empty;
			var sOms = string.Empty;
            // A list with one row or fewer is treated as having nothing to edit. Both the key and
            // the Tag must contain at least the '|'-separated fields indexed here.
            if (DetailListView.Items.Count > 1)
			{
				sKey = DetailListView.FocusedItem.SubItems[1].Text;
				sMeetNr = DetailListView.FocusedItem.SubItems[0].Text;
				// sMeetnr enkel als eerste, om te sorteren !!
				var parts = sKey.Split("|"[0]);
				sObjC = parts[0];
				sSObjC = parts[1];
				sActief = DetailListView.FocusedItem.SubItems[2].Text;
                var opm = DetailListView.FocusedItem.Tag.ToString().Split("|"[0]);
                sDatum = opm[0];
                sNaam = opm[1];
                sOms  = opm[2];
			}
			else
			{
				return;
			}

			// bepaal array metingNrs
			// meerdere metingen ?
			var i= 0;
			// Two passes: the first counts rows from index 1 onward sharing the key, the second
			// fills an array of that size with their column 0 text. Row 0 is never considered; if
			// rows 1 and 3 match, sMetNo has length 2.
			for (var j = 1; j <= DetailListView.Items.Count-1; j++) {
				if (DetailListView.Items[j].SubItems[1].Text == sKey) i++;
				}

			var sMetNo= new string[i];
			i = 0;
			for (var j = 1; j <= DetailListView.Items.Count-1; j++) {
				if (DetailListView.Items[j].SubItems[1].Text == sKey)
				{
					sMetNo[i] = DetailListView.Items[j].Text;
						i++;
				}
			}

			var f = new meetkaart();
			f.sMeetNo	= sMetNo;
			f.sObjectC	= sObjC;
			f.sSobjectC	= sSObjC;

			// Looks up the object and subobject names for the dialog; when Find returns -1 the
			// name is simply left unset.
			var dv = new DataView(dataSet.Tables[0],"objectcode='"+sObjC+"'","", DataViewRowState.CurrentRows);
			i = dv.Find(sObjC);
			if (i >-1)
			f.sObjectN = dv[i]["omschrijving"].ToString();
			dv.Dispose();

			dv= new DataView(dataSet.Tables[0],"sobjectcode='"+sSObjC+"'","", DataViewRowState.CurrentRows);
			i = dv.Find(sSObjC);
			if (i>-1)
			f.sSobjectN = dv[i]["sobjectnaam"].ToString();
			dv.Dispose();

			f.sMeetNr   = sMeetNr;
			f.sActief   = sActief;
			f.sNaam		= sNaam;
			f.sOmstandigheden = sOms;

			// An empty stored date falls back to today's short date string before it is split on
			// '-'.
			if (sDatum == string.Empty)
			{
				sDatum = DateTime.Now.ToShortDateString();
			}
			f.sDatum	= sDatum;
			var dats	= sDatum.Split("-"[0]);

			// With an sDateFor starting with "mdj" the first two parts are swapped for the dialog,
			// so "a-b-c" is shown as "b-a-c"; the swap is undone after the dialog, and both swaps
			// need at least three parts.
			if (sDateFor.Substring(0, 3) == "mdj")
			{
				f.sDatum	= dats[1].ToString()+ "-" + dats[0].ToString()+ "-" + dats[2].ToString();
			}

			// tekst ophalen id
			var conn = new OdbcConnection();
			// One connection serves the text lookup and every later write; if it cannot open, the
			// dialog is disposed and nothing changes.
			conn.ConnectionString = connectionString;

			try
			{
				conn.Open();
			}

			catch
			{
				MessageBox.Show("Database openen mislukt",	"Configuration file");
				f.Dispose();
				return;
			}

			// Reads the stored text lines of this project, object, subobject and measurement
			// number.
			var strSQL= "select opmerking from conditie_tekst" + " where projectnr=" + clientName + " and objectc='" + f.sObjectC + "'and sobjectc='" + f.sSobjectC + "' and meting=" + f.sMeetNr + " order by id";

			var objOleDBda0= new OdbcDataAdapter(strSQL,conn);
			var dsC0 = new DataSet();
			objOleDBda0.Fill(dsC0);
			if (dsC0.Tables[0] == null)
			{
				objOleDBda0.Dispose();
				dsC0.Dispose();
			}

			if (dsC0.Tables[0].Rows.Count == 0)
			{
				objOleDBda0.Dispose();
				dsC0.Dispose();
			}

            var sT = string.Empty;
			// Lines are joined in regelid order, each followed by CRLF, into the text shown in the
			// dialog; with no rows the text is empty.
			dv = new DataView(dsC0.Tables[0],"","regelid",DataViewRowState.CurrentRows);
			foreach (DataRowView dr in dv)
			{
				sT = sT + dr["opmerking"].ToString() + "\r\n";
			}

			f.sTekstf	= sT;
			// waarschuwing !!
			f.iChange	= 1;

			// Modal; cancelling leaves the database untouched and closes the connection.
			f.ShowDialog();

			if ((f.bOk == false))
			{
				f.Dispose();
				conn.Close();
				return;
			}

			if (sDateFor.Substring(0, 3) == "mdj")
			{
				dats	= f.sDatum.Split("-"[0]);
				
				f.sDatum	= dats[1].ToString()+ "-" + dats[0].ToString()+ "-" + dats[2].ToString();
			}

			// A changed number is first moved in every conditie_* table, so the header update and
			// text delete below, which filter on the new number, find the renamed rows. Each
			// statement runs on its own through ExecuteCommand.
			if (f.sMeetNr != sMeetNr)
			{
				strSQL= "update conditie_hoofd set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_foto set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_schade set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_tekst set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_fotometen set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_heeft_cob set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_actiehv set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

				strSQL= "update conditie_actiestrat set meting=" + f.sMeetNr + " where projectnr="+ clientName+ " and objectc='"+ f.sObjectC + "' and sobjectc='" + f.sSobjectC + "' and meting="  + sMeetNr;
				ExecuteCommand(strSQL, conn);

			}

			// f.sNaam is written to omstandigheden and f.sOmstandigheden to opmerkingen, both
			// passed through TextUtil.Onderstreep.
			strSQL= "update conditie_hoofd set datum='" + f.sDatum + "',omstandigheden='" + TextUtil.Onderstreep(f.sNaam) + "',opmerkingen='" + TextUtil.Onderstreep(f.sOmstandigheden) + "',actief='" + f.sActief 	+ "'" + " where projectnr=" + clientName + " and objectc='" + f.sObjectC + "'and sobjectc='" + f.sSobjectC + "' and meting=" + f.sMeetNr;

			ExecuteCommand(strSQL, conn);

			// Stored text is replaced as a whole: all lines are deleted, then reinserted only if
			// the new text is not blank.
			strSQL= "delete from conditie_tekst"	+ " where projectnr=" + clientName + " and objectc='" + f.sObjectC 	+ "'and sobjectc='" + f.sSobjectC + "' and meting=" + f.sMeetNr;

			ExecuteCommand(strSQL, conn);

			if (f.sTekstf.Trim().Length > 0)
			{

				// documentatie
				var lines = f.sTekstf.Split("\n"[0]);
                // Each '\n' line is cut to 70 characters, then anything from a '\r' on is dropped;
                // regelid is the line index. "abc\r\ndef" gives regelid 0 "abc" and 1 "def".
                for (i = 0; i <= lines.Length-1; i++) {
                    if (lines[i].Length > 70) lines[i] = lines[i].Substring(0, 70);

                    var stringSeparators = new string[]{"\r"};
					var alines= lines[i].Split(stringSeparators, StringSplitOptions.None);

                    strSQL = "insert into conditie_tekst " 
					 + "(projectnr,objectc,sobjectc,meting,regelid,opmerking,soort)" + "values (" 
					 + clientName + ",'" 
					 + f.sObjectC + "','" 
					 + f.sSobjectC + "'," 
					 + f.sMeetNr + ",'"	+ i.ToString() + "','"  
					 + NormalizeText(alines[0]) + "',0)";

					ExecuteCommand(strSQL, conn);
				}
			}

			// Only a card whose actief is "0" updates conditie_voorraad, objectList and the other
			// detail rows.
			if (f.sActief == "0")
			{
				strSQL= "update conditie_voorraad" + " set actief='0'" + " where projectnr=" 	+ clientName + " and objectc='"	+ f.sObjectC + "'and sobjectc='" 	+ f.sSobjectC + "' " + " and meting=" + f.sMeetNr;
				ExecuteCommand(strSQL, conn);
			}

			if (f.sActief == "0")
			{
				// The first objectList row whose trimmed code and name columns match is taken.
				var j = -1;
				// gelijk is niet geldig !!!!!!!!!!!!!!
				for (i = 0; i <= objectList.Items.Count-1; i++) {
					if (objectList.Items[i].SubItems[CodeColumn.Index].Text.Trim() == f.sObjectC.Trim() && objectList.Items[i].SubItems[ColumnName.Index].Text.Trim() == f.sSobjectC.Trim()) {
						j = i;
						break; // exit loop
					}
				}
				if (j != -1)
				{
					// The status cell is redrawn with image index 1 and StringTable.text(9089);
					// its text becomes "0" and the card number column gets the edited number.
					var item = CreateListItem(j, ColumnStatus.Index, 1, StringTable.text(9089));
					OAKListView.SendMessage(objectList.Handle, LvmSetItemA, 0, ref item);
					objectList.Items[j].SubItems[ColumnStatus.Index].Text = "0";
					objectList.Items[j].SubItems[CardNumberColumn.Index].Text = f.sMeetNr.Trim();
				}
			}

			if (f.sActief == "0")
			{
				// de andere actief
				i = 0;
				// Rows sharing the key whose column 2 differs from f.sMeetNr lose their flag and
				// turn black; the focused row is rewritten right after.
				while (i < DetailListView.Items.Count)
				{
					if (DetailListView.Items[i].SubItems[1].Text.Trim() == sKey && DetailListView.Items[i].SubItems[2].Text.Trim() != f.sMeetNr)
					{
						DetailListView.Items[i].SubItems[2].Text = string.Empty;
						DetailListView.Items[i].ForeColor = System.Drawing.Color.Black;
					}
					i++;
				}
			}

				// The focused row is refreshed from the dialog, and its Tag is rebuilt in the same
				// "date|name|conditions" layout read at the start.
				var li = DetailListView.FocusedItem;
				li.SubItems[0].Text = f.sMeetNr.Trim();

				if (f.sActief == "0")
				li.SubItems[2].Text = "0";
				else
				li.SubItems[2].Text = string.Empty;

				li.Tag = f.sDatum + "|" + f.sNaam + "|" + f.sOmstandigheden;

				if (f.sActief == "0")
				li.ForeColor = System.Drawing.Color.Blue;


				// When actief leaves "0", the matching objectList status is redrawn with image
				// index 2 and text "1". The single & evaluates both comparisons.
				if (f.sActief != "0" & sActief == "0") {
					var j = -1;
					for (var k = 0; k <= objectList.Items.Count-1; k++) {
						if (objectList.Items[k].SubItems[CodeColumn.Index].Text.Trim() == f.sObjectC.Trim() && objectList.Items[k].SubItems[ColumnName.Index].Text.Trim() == f.sSobjectC.Trim()) {
							j = k;
							break; // exit loop
						}
					}
					
					if (j != -1)
					{
						var item = CreateListItem(j, ColumnStatus.Index, 2, StringTable.text(9089));
						OAKListView.SendMessage(objectList.Handle, LvmSetItemA, 0, ref item);
						objectList.Items[j].SubItems[ColumnStatus.Index].Text = "1";
						objectList.Items[j].SubItems[CardNumberColumn.Index].Text = f.sMeetNr.Trim();
					}
				
				}

			// Disposal and closing happen only here on the success path; the early returns above
			// do their own cleanup.
			f.Dispose();

			conn.Close();
		}

		/// <summary>
		/// Removes the focused measurement from all eight tables after confirmation, then updates
		/// the three lists.
		/// </summary>
		private void OnDeleteMeasurement(object sender, EventArgs e)
		{
            // A row numbered "0" is ignored and one numbered "1" is refused with a message, so
            // that measurement always stays.
            if ((DetailListView.FocusedItem == null) || DetailListView.FocusedItem.Text == "0") return;

			var blaatste = (DetailListView.FocusedItem.Text == "1");

			if (blaatste)
			{
				MessageBox.Show("Dit is de laatste meting. Het niet mogelijk om deze te verwijderen",	"Configuration file");
				return;
			}

			var sObjNaam = string.Empty;
			var sSObjNaam = string.Empty;
			var sSObjC = string.Empty;
			var sMetNr = string.Empty;
			var sObjn = string.Empty;
			// oude gegevens
			var sNaam = string.Empty;
			var sOms = string.Empty;
			var sDatum = string.Empty;
			
			string sObjC;
			
			if (DetailListView.Items.Count > 1)
			{
				sMetNr = DetailListView.FocusedItem.SubItems[0].Text;
				sObjn  = DetailListView.FocusedItem.SubItems[1].Text;
				// sMeetnr enkel als eerste, om te sorteren !!
				var parts = sObjn.Split("|"[0]);
				sObjC = parts[0];
				sSObjC = parts[1];
				var opm = DetailListView.FocusedItem.Tag.ToString().Split("|"[0]);
                sDatum = opm[0];
                sNaam  = opm[1];
                sOms   = opm[2];
			}
			else
			{
				return;
			}

			// The names found here only feed the confirmation message.
			var dv = new DataView(dataSet.Tables[0], "objectcode='" 	+ sObjC + "'", "", DataViewRowState.CurrentRows);
			var i = dv.Find(sObjC);
			if (i > -1)
			{
				sObjNaam = dv[i]["omschrijving"].ToString();
			}
			dv.Dispose();

			dv = new DataView(dataSet.Tables[0], "sobjectcode='" + sSObjC + "'", "", DataViewRowState.CurrentRows);
			i = dv.Find(sSObjC);
			if (i > -1)
			{
				sSObjNaam = dv[i]["sobjectnaam"].ToString();
			}
			dv.Dispose();

			if (MessageBox.Show("Bezoek voor reservoir:" + sMetNr 
				+ " objectcode: "		+ sObjC 		+ "\n" 
				+ "object:"				+ sObjNaam 		+ "\n" 
				+ "subobjectcode: "		+ sSObjC 		+ "\n" 
				+ "subobject:"			+ sSObjNaam 	+ "\n" 
				+ "Datum: "				+ sDatum 		+ "-"
				+ sNaam 				+ "\n"
				+ "Omschrijving:"		+ sOms 
				, "Configuration file", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}

			var conn = new OdbcConnection();
			conn.ConnectionString = connectionString;

			try
			{
				conn.Open();
			}

			catch
			{
				MessageBox.Show("Database openen mislukt",	"Configuration file");
				return;
			}

			var cmd = conn.CreateCommand();
			// All deletes share one transaction: any failure rolls back every table, closes the
			// connection and shows the exception message.
			var tr = conn.BeginTransaction();
			cmd.Transaction = tr;
		
			try
			{
				cmd.CommandText = "delete from conditie_hoofd" + " where projectnr=" + clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_tekst" + " where projectnr=" + clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_foto" + " where projectnr=" 	+ clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_schade" + " where projectnr=" 	+ clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_fotometen" + " where projectnr=" 	+ clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_heeft_cob" + " where projectnr=" 	+ clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_actiehv" + " where projectnr=" 	+ clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				cmd.CommandText = "delete from conditie_actiestrat" + " where projectnr=" 	+ clientName + " and objectc='" + sObjC + "'and sobjectc='" + sSObjC 	+ "' and meting=" + DetailListView.FocusedItem.SubItems[0].Text;
				cmd.ExecuteNonQuery();

				tr.Commit();
			}

			catch (Exception ex)
			{
				tr.Rollback();
				conn.Close();
				MessageBox.Show(ex.Message);
				return;
			}

			conn.Close();

			// The number is kept before Remove, since the focused item is gone afterwards.
			var currs = DetailListView.FocusedItem.Text;

			DetailListView.FocusedItem.Remove();

			// Highest number among remaining rows with the same key, or -1 if none remain; with 1
			// and 3 left, maxi is 3. Column 0 of each matching row must parse as an integer.
			var maxi = -1;
			for (var k = 0; k <= DetailListView.Items.Count-1; k++) {
				if (DetailListView.Items[k].SubItems[1].Text == sObjn && Int32.Parse(DetailListView.Items[k].SubItems[0].Text) > maxi) {
					maxi = Int32.Parse(DetailListView.Items[k].SubItems[0].Text);
				}
			}

			// hoofdvenster actiehv aanpassen

			var j = -1;

			for (i = 0; i <= objectList.Items.Count-1; i++) {
				if (objectList.Items[i].SubItems[CodeColumn.Index].Text.Trim() == sObjC.Trim() && objectList.Items[i].SubItems[ColumnName.Index].Text.Trim() == sSObjC.Trim()) {
					j = i;
					break; // exit loop
				}
			}

			// objectList is updated only if its card number column showed the deleted number:
			// status image index 2, text StringTable.text(15210), and the card number becomes maxi
			// or empty.
			if (j != -1 && objectList.Items[j].SubItems[CardNumberColumn.Index].Text == currs)
			{
				var item = CreateListItem(j, ColumnStatus.Index, 2, "");
				OAKListView.SendMessage(objectList.Handle, LvmSetItemA, 0, ref item);
				objectList.Items[j].SubItems[ColumnStatus.Index].Text = StringTable.text(15210);
				// status

				if (maxi != -1) objectList.Items[j].SubItems[CardNumberColumn.Index].Text = maxi.ToString();
				else objectList.Items[j].SubItems[CardNumberColumn.Index].Text = "";
			}

			// itemList rows whose Tag reads "object|subobject|number" for this measurement are
			// removed; j1-- revisits the index that shifted down after removal. Rows whose Tag
			// cannot be read are skipped by the empty catch.
			for (var j1 = 0; j1 <= itemList.Items.Count-1; j1++) {
				try {
					var act = itemList.Items[j1].Tag.ToString().Split("|"[0]);
					if ((act[0] == sObjC && act[1] == sSObjC && act[2] == currs))
					{
						itemList.Items[j1].Remove();

						j1--;
					}

				} catch {
				}
			}

		}

		/// <summary>
		/// Switches to tab index 1, runs RunSearch on a fresh connection and closes it, then shows
		/// PhotoGroup only when statusPicture's image Tag is "0".
		/// </summary>
		private void OnTabSelected(object sender, EventArgs e)
		{

			tabControl.SelectedIndex = 1;

			var conn= new OdbcConnection();
			conn.ConnectionString= connectionString;
			RunSearch(conn);
			conn.Close();

			if ((statusPicture.Image.Tag.ToString() == "0")) {
				PhotoGroup.Visible = true;
				}
			else
				PhotoGroup.Visible = false;

		}
	}
}
