/*
 * Implements condition-form handlers that copy a measurement card, delete selected measurements,
 * adjust menus and columns, and classify codes. AddMeasurementToList reads the focused detail row
 * and fills a meetkaart dialog with the next free card number and the stored remarks. After OK it
 * adds the new row to the detail list and, for an active card, marks the matching object row.
 * DeleteSelectedMeasurements removes the selected items inside one ODBC transaction, or passes
 * them to ProcessSelectedItems when OnFilterClick has stored a result in ClearImage.Tag. The
 * lookup helpers share a code scheme of a tens digit 1–3 and a units digit 1–5 within three
 * categories, and LookupClassCode equals GetSizeClass applied to LookupLoadFactor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.Odbc;

namespace conditie
{
	/// <summary>
	/// Summary description for conditie.
	/// </summary>
	public partial class conditie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Detail rows are grouped by SubItems[1], which holds object and subobject codes joined by
		/// '|'. Every loop here starts at index 1, so row 0 never counts as a card of a group.
		/// </summary>
		private void AddMeasurementToList(object sender, System.EventArgs e)
		{
			if(DetailListView.FocusedItem == null)
				return;
			// A focused row with this text opens no dialog and changes nothing.
			if(DetailListView.FocusedItem.Text == StringTable.cau(14322))
				return;
			string strselected = "";
			string strkopie = "";
			string strobj = "";
			string strsobj = "";
			string stractief = "";
			string strdatum = "";
			string strnaam = "";
			string stromst = "";
			// With one row or fewer there is nothing to copy. SubItems[1] must hold at least two
			// '|' fields, and the focused Tag must hold at least three (read into strdatum,
			// strnaam and stromst), or the indexing throws.
			if(DetailListView.Items.Count > 1)
			{
				strselected = DetailListView.FocusedItem.SubItems[1].Text;
				
				strkopie = DetailListView.FocusedItem.SubItems[0].Text;
				string[] str = strselected.Split('|');
				strobj = str[0].ToString();
				strsobj = str[1].ToString();
				stractief = DetailListView.FocusedItem.SubItems[2].Text;
				string[] s = DetailListView.FocusedItem.Tag.ToString().Split('|');
				strdatum = s[0].ToString();
				strnaam = s[1].ToString();
				stromst = s[2].ToString();
			}
			else
				return;
			//
			int count = 0, j;
			// There are two passes. The first counts the group's rows so kaarten is sized exactly,
			// and the second fills it and tracks the highest card number.
			for(j = 1; j < DetailListView.Items.Count;j++)
				if(DetailListView.Items[j].SubItems[1].Text == strselected)
					count++;
			//
			string [] kaarten = new string[count];
			//
			int selected = 0;
			int max = 0;
			for ( j = 1; j < DetailListView.Items.Count;j++)
				if(DetailListView.Items[j].SubItems[1].Text == strselected) 
				{
					kaarten[selected] = DetailListView.Items[j].Text;
					// Every card text in the group must parse as an int. The new card gets max +
					// 1, so cards 1, 3 and 4 give 5, and a group with no rows from index 1 on
					// gives 1.
					if(int.Parse(DetailListView.Items[j].Text)>max)
						max = int.Parse(DetailListView.Items[j].Text);
					selected++;
				}
			meetkaart frmmeetkaart = new meetkaart();
			frmmeetkaart.sMeetNo = kaarten;
			frmmeetkaart.sObjectC = strobj;
			frmmeetkaart.sSobjectC = strsobj;
			//
			DataView dv = new DataView(dataSet.Tables[0] , StringTable.cau(23544) , StringTable.cau(4411) , DataViewRowState.CurrentRows);
			//
			int i = dv.Find(strobj);
			// Find searches the view's sort key, so it returns -1 when no row has this code, and
			// the name field is then left unset.
			if(i>-1)
				frmmeetkaart.sObjectN = dv[i][StringTable.cau(4874)].ToString();
			dv.Dispose();
			//
			dv = new DataView( dataSet.Tables[0] , StringTable.cau(8734) , StringTable.cau(4411) , DataViewRowState.CurrentRows);
			i = dv.Find(strsobj);
			if(i>-1)
				frmmeetkaart.sSobjectN = dv[i][StringTable.cau(5141)].ToString();
			dv.Dispose();
			//
			max++;
			//
			frmmeetkaart.sKopieKaart = strkopie;
			//
			frmmeetkaart.sMeetNr = max.ToString();
			frmmeetkaart.sActief = stractief;
			frmmeetkaart.sNaam = strnaam;
			frmmeetkaart.sOmstandigheden = stromst;
			frmmeetkaart.sDatum = strdatum;

			// When the first three characters of sDateFor match the table string, parts A, B and C
			// of the '-' split are reordered as B, A, C around the table separator. Otherwise
			// sDatum keeps the stored text. sDateFor must have at least three characters.
			string [] strd = strdatum.Split('-');
			//
			if(sDateFor.Substring(0,3) == StringTable.cau(23531))
				frmmeetkaart.sDatum = strd[1].ToString() + StringTable.cau(6227) + strd[0].ToString() + StringTable.cau(6227) + strd[2].ToString();
			//
			OdbcConnection cn = new OdbcConnection();
			cn.ConnectionString= connectionString;
			// If the connection cannot be opened, the dialog is disposed without being shown and
			// no list changes.
			try
			{
				cn.Open();
			}
			catch
			{
				MessageBox.Show(StringTable.cau(23447) , StringTable.cau(13820));
				frmmeetkaart.Dispose();
				return;
			}
			//
			/*alleen in bestaande opmerkingen opzoeken*/
			string strquery = StringTable.cau(23434) + clientName + StringTable.cau(1863) + frmmeetkaart.sObjectC + StringTable.cau(1906) + frmmeetkaart.sSobjectC + StringTable.cau(12784) + frmmeetkaart.sMeetNr + StringTable.cau(4957);
			OdbcDataAdapter daOpmerkingenmeetkaart = new OdbcDataAdapter(strquery, cn);
			DataSet ds = new DataSet();
			daOpmerkingenmeetkaart.Fill(ds);
			if(ds.Tables[0] == null)
			{
				daOpmerkingenmeetkaart.Dispose();
				ds.Dispose();
			}
			if(ds.Tables[0].Rows.Count == 0)
			{
				daOpmerkingenmeetkaart.Dispose();
				ds.Dispose();
			}
			string stropmerking = "";
			// The remark column of each row is appended in the view's sort order, each followed by
			// the table separator, so with no rows the text stays empty.
			DataView myDataView = new DataView(ds.Tables[0] , "" , StringTable.cau(5547) , DataViewRowState.CurrentRows);
			foreach(DataRowView myrow in myDataView)
			{	
				stropmerking += myrow[StringTable.cau(5082)].ToString() + StringTable.cau(23128);
			}
			
			frmmeetkaart.sTekstf = stropmerking;
			frmmeetkaart.iChange = 2;
			//
			frmmeetkaart.sConnection = connectionString;
			frmmeetkaart.sDecimal = sDecimal;
			frmmeetkaart.sDateFor = sDateFor;
			frmmeetkaart.sSelMk = strkopie;
			frmmeetkaart.sKlant = clientName;
			// The connection is closed before the modal dialog, so it is not held while the user
			// edits. Closing an already closed OdbcConnection again at the end has no further
			// effect.
			cn.Close();
			//
			frmmeetkaart.ShowDialog();
			//
			if(frmmeetkaart.bOk == false)
			{
				// Without OK, neither list is changed.
				frmmeetkaart.Dispose();
				return;
			}
			//
			int j2 , j3;
			//
			if(frmmeetkaart.sActief == StringTable.cau(15492))
			{
				int etmk = -1;
				// Only for an active card: the first object row whose trimmed code and name
				// columns match the card's object and subobject is marked. With no match,
				// objectList is left as it is.
				for( j2 = 0; j2 < objectList.Items.Count ; j2++)
				{
					if(objectList.Items[j2].SubItems[CodeColumn.Index].Text.Trim() == frmmeetkaart.sObjectC.Trim() && objectList.Items[j2].SubItems[ColumnName.Index].Text.Trim() == frmmeetkaart.sSobjectC.Trim())
					{
						etmk = j2;
						break;
					}
				}
				if(etmk != -1)
				{
					// 0x1006 is the Win32 list-view set-item message. The item built by
					// CreateListItem for the status column is sent straight to the native control
					// before the managed cell texts are set.
					const int LVM_SETITEM = 0x1006;
					OAKControls.OAKListView.LV_ITEM lvi = CreateListItem(etmk , ColumnStatus.Index , 1 , StringTable.cau(9089));
					OAKControls.OAKListView.SendMessage(objectList.Handle, LVM_SETITEM, 0, ref lvi);
					//	
					objectList.Items[etmk].SubItems[ColumnStatus.Index].Text = StringTable.cau(15492);
					// The object row records the new card number as its current card.
					objectList.Items[etmk].SubItems[CardNumberColumn.Index].Text = frmmeetkaart.sMeetNr.Trim();
				}
			}
			//
			ListViewItem lvi1 = DetailListView.Items.Add(frmmeetkaart.sMeetNr.Trim());
			lvi1.SubItems.Add(strselected);
			lvi1.SubItems.Add(frmmeetkaart.sActief);
			// The new Tag starts with the same three fields that were read from the copied row, so
			// copying this row later reads them back the same way. The active status and the
			// focused object row's date and name columns follow. objectList must have a focused
			// item here.
			lvi1.Tag = frmmeetkaart.sDatum + StringTable.cau(12935) + frmmeetkaart.sNaam + StringTable.cau(12935) + frmmeetkaart.sOmstandigheden;
			lvi1.Tag = lvi1.Tag + StringTable.cau(12935) + frmmeetkaart.sActief + StringTable.cau(12935) + objectList.FocusedItem.SubItems[HeaderDatum.Index].Text + StringTable.cau(12935) + objectList.FocusedItem.SubItems[HeaderNaam.Index].Text;
			//
			if(frmmeetkaart.sActief ==  StringTable.cau(15492))
				lvi1.ForeColor = Color.Red;
			//
			if(frmmeetkaart.sActief ==  StringTable.cau(15492))
				for(j3 = DetailListView.Items.Count - 2; j3>0; j3--)
				{
					// This keeps one active card per group. Earlier rows of the same group, from
					// just above the new row down to index 1, lose their status text and red
					// color.
					if(DetailListView.Items[j3].SubItems[1].Text.Trim() == strselected)
					{
						DetailListView.Items[j3].SubItems[2].Text = "";
						DetailListView.Items[j3].ForeColor = Color.Black;
					}
				}
			frmmeetkaart.Dispose();
			//
			cn.Close();
		}

		/// <summary>
		/// The connection is handed to RunSearch unopened, with only its connection string set, and
		/// closed afterwards.
		/// </summary>
		private void RerunSearch(object sender, System.EventArgs e)
		{
			OdbcConnection c = new OdbcConnection();
			c.ConnectionString = connectionString;
			RunSearch(c);
			c.Close();
		}

		/// <summary>
		/// The factor climbs the ladder 0.1, 0.2, 0.6, 1.2, 2, 10, 30, 70, 100 by
		/// (tens−1)+(units−1) steps, starting 0, 1 or 2 steps up for the three categories in order.
		/// For example, 23 in the second category is 3+1 = 4 steps, giving 2. Any other category or
		/// code returns 0.
		/// </summary>
		private double LookupLoadFactor(string category, int code)
		{
			double factor = 0;
			if(category == StringTable.cau(7728))
			{
				switch(code)
				{
					case 11: factor = 0.1; break;
					case 12: factor = 0.2; break;
					case 13: factor = 0.6; break;
					case 14: factor = 1.2; break;
					case 15: factor = 2; break;
					case 21: factor = 0.2; break;
					case 22: factor = 0.6; break;
					case 23: factor = 1.2; break;
					case 24: factor = 2; break;
					case 25: factor = 10; break;
					case 31: factor = 0.6; break;
					case 32: factor = 1.2; break;
					case 33: factor = 2; break;
					case 34: factor = 10; break;
					case 35: factor = 30; break;
				}
			}
			else if(category == StringTable.cau(7742))
			{
				switch(code)
				{
					case 11: factor = 0.2; break;
					case 12: factor = 0.6; break;
					case 13: factor = 1.2; break;
					case 14: factor = 2; break;
					case 15: factor = 10; break;
					case 21: factor = 0.6; break;
					case 22: factor = 1.2; break;
					case 23: factor = 2; break;
					case 24: factor = 10; break;
					case 25: factor = 30; break;
					case 31: factor = 1.2; break;
					case 32: factor = 2; break;
					case 33: factor = 10; break;
					case 34: factor = 30; break;
					case 35: factor = 70; break;
				}
			}
			else if(category == StringTable.cau(7740))
			{
				switch(code)
				{
					case 11: factor = 0.6; break;
					case 12: factor = 1.2; break;
					case 13: factor = 2; break;
					case 14: factor = 10; break;
					case 15: factor = 30; break;
					case 21: factor = 1.2; break;
					case 22: factor = 2; break;
					case 23: factor = 10; break;
					case 24: factor = 30; break;
					case 25: factor = 70; break;
					case 31: factor = 2; break;
					case 32: factor = 10; break;
					case 33: factor = 30; break;
					case 34: factor = 70; break;
					case 35: factor = 100; break;
				}
			}
			return factor;
		}

		/// <summary>
		/// Returns {weighted, original}. Code 0 returns {1, 0} without parsing anything.
		/// </summary>
		private double[] CalculateFactorPair(string category, int code, string baseValue)
		{
			double weighted = 0;
			int weightClass = 0;
			double original = 0;
			string codeText = code.ToString();
			if(code == 0)
			{
				double[] none = new double[2];
				none[0] = 1;
				return none;
			}
			// An empty baseValue is replaced by a default chosen by the code's second digit. The
			// code must then have at least two digits, or Substring throws.
			if(baseValue == "")
			{
				baseValue = StringTable.cau(14403);
				codeText = codeText.Substring(1, 1);
				if(codeText == StringTable.cau(1230))
					baseValue = StringTable.cau(1230);
				else if(codeText == StringTable.cau(24374))
					baseValue = StringTable.cau(24372);
				else if(codeText == StringTable.cau(24370))
					baseValue = StringTable.cau(20631);
				else if(codeText == StringTable.cau(24368))
					baseValue = StringTable.cau(16001);
				else if(codeText == StringTable.cau(24382))
					baseValue = StringTable.cau(24380);
			}
			// double.Parse follows the current culture, so baseValue must use its number format.
			double value = double.Parse(baseValue);
			original = value;
			codeText = code.ToString();
			// The code is rebuilt from its first digit and a fixed table suffix. Only results 15,
			// 25 and 35 select a weight class; any other leaves 0 and the multiplier 1.
			codeText = codeText.Substring(0, 1) + StringTable.cau(24382);
			code = int.Parse(codeText);
			//
			if(category == StringTable.cau(7728))
			{
				// For 15, 25 and 35 the weight class equals LookupClassCode for the same category
				// and code.
				switch(code)
				{
					case 15: weightClass = 2; break;
					case 25: weightClass = 3; break;
					case 35: weightClass = 4; break;
				}
			}
			else if(category == StringTable.cau(7742))
			{
				switch(code)
				{
					case 15: weightClass = 3; break;
					case 25: weightClass = 4; break;
					case 35: weightClass = 5; break;
				}
			}
			else if(category == StringTable.cau(7740))
			{
				switch(code)
				{
					case 15: weightClass = 4; break;
					case 25: weightClass = 5; break;
					case 35: weightClass = 6; break;
				}
			}
			//
			switch(weightClass)
			{
				// Weight classes 2 to 6 multiply by 1.02, 1.1, 1.3, 1.7 and 2. For example, with
				// category cau(7742), rebuilt code 25 gives class 4, so value 50 yields {65, 50}.
				case 2: weighted = value * 1.02; break;
				case 3: weighted = value * 1.1; break;
				case 4: weighted = value * 1.3; break;
				case 5: weighted = value * 1.7; break;
				case 6: weighted = value * 2; break;
				default: weighted = value * 1; break;
			}
			double[] result = new double[2];
			result[0] = weighted;
			result[1] = original;
			return result;
		}

		/// <summary>
		/// For every listed code the result equals GetSizeClass(LookupLoadFactor(category, code)).
		/// For example, code 24 in the second category has factor 10 and class 3. Unknown input
		/// gives 1, as GetSizeClass does for factor 0.
		/// </summary>
		private int LookupClassCode(string category, int code)
		{
			int classCode = 1;
			if(category == StringTable.cau(7728))
			{
				switch(code)
				{
					case 11: classCode = 1; break;
					case 12: classCode = 1; break;
					case 13: classCode = 1; break;
					case 14: classCode = 1; break;
					case 15: classCode = 2; break;
					case 21: classCode = 1; break;
					case 22: classCode = 1; break;
					case 23: classCode = 1; break;
					case 24: classCode = 2; break;
					case 25: classCode = 3; break;
					case 31: classCode = 1; break;
					case 32: classCode = 1; break;
					case 33: classCode = 2; break;
					case 34: classCode = 3; break;
					case 35: classCode = 4; break;
				}
			}
			else if(category == StringTable.cau(7742))
			{
				switch(code)
				{
					case 11: classCode = 1; break;
					case 12: classCode = 1; break;
					case 13: classCode = 1; break;
					case 14: classCode = 2; break;
					case 15: classCode = 3; break;
					case 21: classCode = 1; break;
					case 22: classCode = 1; break;
					case 23: classCode = 2; break;
					case 24: classCode = 3; break;
					case 25: classCode = 4; break;
					case 31: classCode = 1; break;
					case 32: classCode = 2; break;
					case 33: classCode = 3; break;
					case 34: classCode = 4; break;
					case 35: classCode = 5; break;
				}
			}
			else if(category == StringTable.cau(7740))
			{
				switch(code)
				{
					case 11: classCode = 1; break;
					case 12: classCode = 1; break;
					case 13: classCode = 2; break;
					case 14: classCode = 3; break;
					case 15: classCode = 4; break;
					case 21: classCode = 1; break;
					case 22: classCode = 2; break;
					case 23: classCode = 3; break;
					case 24: classCode = 4; break;
					case 25: classCode = 5; break;
					case 31: classCode = 2; break;
					case 32: classCode = 3; break;
					case 33: classCode = 4; break;
					case 34: classCode = 5; break;
					case 35: classCode = 6; break;
				}
			}
			return classCode;
		}

		/// <summary>
		/// The value is first shifted by 100 − percentage, so value 120 with percentage 90 becomes
		/// 130, which is category 4. With percentage 100, 100 times a CalculateFactorPair
		/// multiplier lands in the category equal to its weight class, e.g. 110 gives 3 and 200
		/// gives 6.
		/// </summary>
		private int GetWeightCategory(double value, int percentage)
		{
			value += 100 - percentage;
			int category = 6;
			if(value <= 101)
				category = 1;
			else if(value <= 104)
				category = 2;
			else if(value <= 115)
				category = 3;
			else if(value <= 140)
				category = 4;
			else if(value <= 178)
				category = 5;
			return category;
		}

		/// <summary>
		/// The checks run from the widest bound to the narrowest and each overwrites the last, so
		/// the smallest bound that still holds wins. For example, 5 passes ≤70, ≤30 and ≤10 and
		/// ends at 3. The bounds are LookupLoadFactor values, so 1.2 gives 1 and 100 gives 6.
		/// </summary>
		private int GetSizeClass(double value)
		{
			int sizeClass = 6;
			if(value <= 70)
				sizeClass = 5;
			if(value <= 30)
				sizeClass = 4;
			if(value <= 10)
				sizeClass = 3;
			if(value <= 2)
				sizeClass = 2;
			if(value <= 1.2)
				sizeClass = 1;
			return sizeClass;
		}

		/// <summary>
		/// Unchecking saves the six widths into columnWidths before zeroing them, and checking
		/// restores whatever columnWidths holds. The indeterminate state leaves the columns alone.
		/// columnWidths needs at least six entries.
		/// </summary>
		private void ToggleColumnWidths(object sender, System.EventArgs e)
		{
			if(IncludeExtraOption.CheckState == CheckState.Checked)
			{
				itemList.Columns[colSource.Index].Width = columnWidths[0];
				itemList.Columns[colExploitation.Index].Width = columnWidths[1];
				itemList.Columns[colDeviationCode.Index].Width = columnWidths[2];
				itemList.Columns[colSerialCode.Index].Width = columnWidths[3];
				itemList.Columns[colValueHigh.Index].Width = columnWidths[4];
				itemList.Columns[colYearCode.Index].Width = columnWidths[5];
			}
			else if(IncludeExtraOption.CheckState == CheckState.Unchecked)
			{
				columnWidths[0] = itemList.Columns[colSource.Index].Width;
				columnWidths[1] = itemList.Columns[colExploitation.Index].Width;
				columnWidths[2] = itemList.Columns[colDeviationCode.Index].Width;
				columnWidths[3] = itemList.Columns[colSerialCode.Index].Width;
				columnWidths[4] = itemList.Columns[colValueHigh.Index].Width;
				columnWidths[5] = itemList.Columns[colYearCode.Index].Width;
				itemList.Columns[colSource.Index].Width = 0;
				itemList.Columns[colExploitation.Index].Width = 0;
				itemList.Columns[colDeviationCode.Index].Width = 0;
				itemList.Columns[colSerialCode.Index].Width = 0;
				itemList.Columns[colValueHigh.Index].Width = 0;
				itemList.Columns[colYearCode.Index].Width = 0;
			}
		}

		private void DeleteSelectedMeasurements(object sender, System.EventArgs e)
		{
			if(itemList.FocusedItem == null)
				return;
			//
			if(itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text == StringTable.cau(14403))
			{
				MessageBox.Show(  StringTable.cau(24379) , StringTable.cau(13820));
				return;
			}
			//
			if(itemList.FocusedItem.SubItems[colClient.Index].Text.ToLower() != StringTable.cau(24515))
			{
				MessageBox.Show( StringTable.cau(24513) , StringTable.cau(13820));
				return;
			}
			//
			int sitm = itemList.SelectedItems.Count;
			if(MessageBox.Show(StringTable.cau(24452) + sitm.ToString() + StringTable.cau(24460) , StringTable.cau(24510) , MessageBoxButtons.YesNo , MessageBoxIcon.Question) == DialogResult.No)
				return;
			//
			if(ClearImage.Tag != null)
			{
				// When ClearImage.Tag holds a filter result, deletion goes through
				// ProcessSelectedItems instead, and no connection is opened here.
				ProcessSelectedItems();
				return;
			}
			//
			OdbcConnection dbConnection = new OdbcConnection();
			dbConnection.ConnectionString = connectionString;
			//
			try
			{
				dbConnection.Open();
			}
			catch
			{
				MessageBox.Show(StringTable.cau(23447) , StringTable.cau(13820));
				return;
			}
			//
			string strOb = objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text;
			string strsOb = objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text;
			string strMeNo = itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text;
			string strMeOp = itemList.FocusedItem.SubItems[TypeColumn.Index].Text;
			string  strMeDa = itemList.FocusedItem.SubItems[ColumnItemCode.Index].Text;
			//
			string straa;
			OdbcCommand myCom = dbConnection.CreateCommand();
			// A command on a connection with a pending ODBC transaction must carry that
			// transaction. All statements for all selected items therefore commit or roll back
			// together.
			OdbcTransaction myTrans = dbConnection.BeginTransaction();
			myCom.Transaction = myTrans;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				//
				foreach (ListViewItem item in itemList.SelectedItems)
				{
					// Tag fields 0, 1, 2, 3, 6 and 13 feed strOb, strsOb, strMeNo, straa, strMeOp
					// and strMeDa, so each Tag needs at least fourteen '|' fields.
					string[] str = item.Tag.ToString().Split('|');
					strOb = str[0].ToString();
					strsOb = str[1].ToString();
					strMeNo = str[2].ToString();
					straa = str[3].ToString();
					strMeDa = str[13].ToString();
					strMeOp = str[6].ToString();
					//
					myCom.CommandText = StringTable.cau(23602) + SqlText(clientName) + StringTable.cau(1863) + SqlText(strOb) + StringTable.cau(1906) + SqlText(strsOb) + StringTable.cau(12784) + SqlText(strMeNo) + StringTable.cau(24149) + SqlText(strMeDa) + StringTable.cau(21457) + SqlText(strMeOp) + StringTable.cau(21250) +  SqlText(straa) + StringTable.cau(4957);
					myCom.ExecuteNonQuery();
					// strMeDa is cut into its first two characters, the next two and the rest, so
					// "12345678" gives "12", "34" and "5678". It must have at least four
					// characters.
					myCom.CommandText = StringTable.cau(24398) + SqlText(clientName) + StringTable.cau(1863) + SqlText(strOb) + StringTable.cau(1906) + SqlText(strsOb) + StringTable.cau(12784) + SqlText(strMeNo) + StringTable.cau(21299) + SqlText(strMeDa.Substring(0,2)) +StringTable.cau(21280) + SqlText(strMeDa.Substring(2,2)) + StringTable.cau(21440) + SqlText(strMeDa.Substring(4)) + StringTable.cau(21457) + SqlText(strMeOp) + StringTable.cau(21250) +  SqlText(straa) + StringTable.cau(4957);
					myCom.ExecuteNonQuery();
					//
					string str2 = StringTable.cau(7705) + SqlText(clientName) + StringTable.cau(1863) + SqlText(strOb) + StringTable.cau(1906) + SqlText(strsOb) + StringTable.cau(12784) + SqlText(strMeNo) + StringTable.cau(21299) + SqlText(strMeDa.Substring(0,2)) +StringTable.cau(21280) + SqlText(strMeDa.Substring(2,2)) + StringTable.cau(21440) + SqlText(strMeDa.Substring(4)) + StringTable.cau(21457) + SqlText(strMeOp) + StringTable.cau(21250) +  SqlText(straa) + StringTable.cau(4957);
					// The same WHERE text in str2 follows three different statement prefixes, so
					// all three use one key set.
					myCom.CommandText = StringTable.cau(24128) + str2;
					myCom.ExecuteNonQuery();
					myCom.CommandText = StringTable.cau(24190) + str2;
					myCom.ExecuteNonQuery();
					myCom.CommandText = StringTable.cau(24172) + str2;
					myCom.ExecuteNonQuery();
				}						
				myTrans.Commit();
			}
			catch(Exception f)
			{
				// Any failure undoes every item's statements, and the list keeps all rows.
				myTrans.Rollback();
				dbConnection.Close();
				MessageBox.Show(f.Message);
				return;
			}
			dbConnection.Close();
			Cursor.Current = Cursors.WaitCursor;
			itemList.BeginUpdate();
			// Rows leave the list only after the commit has succeeded.
			foreach(ListViewItem lvi in itemList.SelectedItems)
			{
				lvi.Remove();
			}
			ArticleListView.Items.Clear();
			DetailList.Items.Clear();
			itemList.EndUpdate();
		}		
		
		/// <summary>
		/// Every item is enabled first and then switched off case by case, so each opening starts
		/// from the same state. saveToClientMenuItem is never enabled here, only disabled.
		/// </summary>
		private void UpdateContextMenuState(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(DetailListView.FocusedItem == null)
				return;
			//
			bulkWijzigenMenuItem.Enabled = bulkVerwijderenMenuItem.Enabled = bulkAfdrukkenMenuItem2.Enabled = bulkKopierenMenuItem.Enabled = structuurelementToevoegenBulkmenu.Enabled = metingAfdrukkenMenuItem.Enabled = true;
			bulkStatusMenuItem.Enabled = structuurelementRestCopieerMenuItem.Enabled = wisGeheugenBulkMenuItem.Enabled = true;
			//
			if(DetailListView.FocusedItem.Text != StringTable.cau(14322) && DetailListView.SelectedIndices.Count > 0)
			{
				if(DetailListView.SelectedItems.Count > 1)
				{					
					bulkWijzigenMenuItem.Enabled = false;
					bulkVerwijderenMenuItem.Enabled = false;
					bulkAfdrukkenMenuItem2.Enabled = false;
					bulkKopierenMenuItem.Enabled = false;
				}
				if(DetailListView.Items.Count == 1)
				{
					
					bulkWijzigenMenuItem.Enabled = false;
					bulkVerwijderenMenuItem.Enabled = false;
					bulkAfdrukkenMenuItem2.Enabled = true;
					bulkKopierenMenuItem.Enabled = false;
					bulkStatusMenuItem.Enabled = structuurelementRestCopieerMenuItem.Enabled = wisGeheugenBulkMenuItem.Enabled = false;
				}
			}
			else
			{
				// For the placeholder row or an empty selection, editing, copying and adding are
				// disabled, while both print items stay enabled.
				bulkWijzigenMenuItem.Enabled = false;
				bulkVerwijderenMenuItem.Enabled = false;
				bulkKopierenMenuItem.Enabled = false;
				structuurelementToevoegenBulkmenu.Enabled = false;
				saveToClientMenuItem.Enabled = false; //save to customer file
				bulkStatusMenuItem.Enabled = structuurelementRestCopieerMenuItem.Enabled = wisGeheugenBulkMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Container printing is off for a row whose object reference holds the same table string
		/// that DeleteSelectedMeasurements refuses. Remarks are allowed only when a single item is
		/// selected.
		/// </summary>
		private void UpdateButtonState(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(itemList.FocusedItem == null)
				return;
			bool b_cm = itemList.FocusedItem.SubItems[ColumnObjectRef.Index].Text == StringTable.cau(14403);
			if(b_cm)
			{
				containerAfdrukkenMenuItem.Enabled = false;
			}
			else
				containerAfdrukkenMenuItem.Enabled = true;
			//
			if(itemList.SelectedItems.Count > 1)
			{
				remarkMenuItem.Enabled = false;
				return;
			}
			else
				remarkMenuItem.Enabled = true;
		}

		/// <summary>
		/// The XML next to the executable is copied to a file built from clientName through a
		/// DataSet read and write. If either step throws, that client file is written instead as
		/// eight fixed lines.
		/// </summary>
		private void LoadSettingsFile()
		{
			string strPath = Path.GetDirectoryName(Application.ExecutablePath);
			try
			{
				DataSet ds = new DataSet();
				ds.ReadXml(strPath + StringTable.cau(24090));
				ds.WriteXml(strPath + StringTable.cau(4006) + clientName + StringTable.cau(24072));
				ds.Dispose();
			}
			catch
			{
				StreamWriter sw = new StreamWriter(strPath + StringTable.cau(4006) + clientName + StringTable.cau(24072));
				sw.WriteLine(StringTable.cau(24122));
				sw.WriteLine(StringTable.cau(24099));
				sw.WriteLine(StringTable.cau(24301));
				sw.WriteLine(StringTable.cau(16721));
				sw.WriteLine(StringTable.cau(16645));
				sw.WriteLine(StringTable.cau(16840));
				sw.WriteLine(StringTable.cau(16828));
				sw.WriteLine(StringTable.cau(16486));
				sw.Close();
			}
		}

	}
}
