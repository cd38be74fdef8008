/*
 * Provides the program's ODBC data access. Most methods open a fresh connection from sConnection,
 * run one SQL statement or a batch, and close it again. Library is bound to the I400 placeholder
 * in most queries, and Project supplies the photo folder used by _FotoObject. Reads funnel through
 * _GetTableB or _GetTable. Writes go through the _ExecuteCommands overloads, and only the list
 * overloads wrap their statements in a transaction. _Nen1Gebrek is a pure lookup that touches no
 * database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.IO.Compression;
using IbvUsr;

namespace conditie.commands
{
	public class sqlcommands
	{
		/// <summary>
		/// Bound as the I400 value in nearly every query here, so it must be set before those
		/// calls; a null Library reaches the parameter overload of _GetTableB and is bound as "".
		/// </summary>
		string library;
		
		public string Library
		{
			set { library = value; }
			get { return library; }
		}
		
		/// <summary>
		/// ODBC connection string for every connection this class creates; it must be set before
		/// any query or command method is called.
		/// </summary>
		string connection;
		
		public string sConnection
		{
			set { connection = value; }
			get { return connection; }
		}
		
		/// <summary>
		/// Read only by _FotoObject, which prefixes relative photo paths with its sMapFoto.
		/// </summary>
		IbvUsr.cProject project;
		public IbvUsr.cProject Project
		{
			set { project = value; }
			get { return project; }
		}
		// void _ExecuteCommands(List<OdbcCommand> odcs)
		public void _ExecuteCommands(List<OdbcCommand> odcs)
		{
			// Each command in the list gets this connection and transaction assigned, replacing
			// whatever connection it carried before.
			OdbcConnection odbc = new OdbcConnection(sConnection);
			
			// open;
			odbc.Open();
			// The commands run in one transaction: a failure rolls back the earlier ones, is shown
			// and stops the rest.
			OdbcTransaction odbcTransaction = odbc.BeginTransaction();
			// Commands run in list order. An empty list opens and commits an empty transaction.
			for (int i = 0; i < odcs.Count; i++)
			{
				OdbcCommand odc = odcs[i];
				odc.Connection = odbc;
				odc.Transaction = odbcTransaction;
				
				// execute
				try
				{
					odc.ExecuteNonQuery();
				}
				catch (Exception except)
				{
					Console.WriteLine(except.Message);
					// Rollback comes before Close and before the message box, so the connection is
					// not held open while the dialog waits for the user.
					odbcTransaction.Rollback();
					odbc.Close();
					MessageBox.Show(except.Message);
					return;
				}
			}
			odbcTransaction.Commit();
			// close
			odbc.Close();
		}
		
		// void _ExecuteCommands(OdbcCommand odc)
		public void _ExecuteCommands(OdbcCommand odc)
		{
			// Runs a single command with no transaction. An error is only written to the console,
			// so the caller cannot tell whether the statement succeeded.
			OdbcConnection odbc = new OdbcConnection(sConnection);
			
			// open;
			odbc.Open();
			odc.Connection = odbc;
			
			// execute
			try
			{
				odc.ExecuteNonQuery();
			}
			catch (Exception except)
			{
				Console.WriteLine(except.Message);
			}
			// close
			odbc.Close();
		}
		
		
		/// <summary>
		/// Returns true only when every distinct command ran and the commit succeeded. Any
		/// exception rolls back all of them and returns false.
		/// </summary>
		public bool _ExecuteCommands(List<string> sCommands)
		{
			OdbcConnection odbc = new OdbcConnection(sConnection);
			
			// open
			odbc.Open();
			OdbcCommand cmd = odbc.CreateCommand();
			OdbcTransaction myTran = odbc.BeginTransaction();
			cmd.Transaction = myTran;
			
			int result = 0;
			
			// De sort zorgt ervoor dat table aaa voor bbb wordt ingelezen
			sCommands.Sort();
			string last = "";
			try
			{
				result = 0;
				for (int i = 0; i < sCommands.Count; i++)
				{
					if (last != sCommands[i]) {
						cmd.CommandText = sCommands[i];
						cmd.ExecuteNonQuery();
					}
					last = sCommands[i];
				}
				myTran.Commit();
				result = 1;
			}
			catch (Exception)
			{
				myTran.Rollback();
				result = 0;
			}
			
			// close
			odbc.Close();
			
			if (result == 1)
				return true;
			
			return false;
		}
		
		// DataTable _GetTable()
		public DataTable _GetTable(string sCmd)
		{
			// Fill opens a closed connection itself and closes it again, so the adapter only needs
			// the connection object, not an open connection.
			OdbcConnection odbc = new OdbcConnection(sConnection);
			odbc.Open();
			OdbcDataAdapter da = new OdbcDataAdapter(sCmd, odbc);
			odbc.Close();
			
			DataTable dt = new DataTable();
			
			// A failing query returns null instead of throwing, so callers must check for null.
			try
			{
				da.Fill(dt);
				da.Dispose();
				
				return dt;
			}
			catch (Exception except)
			{
				Console.WriteLine(except.Message);
				return null;
			}
		}
		
		// DataTable _GetTableB()
		public DataTable _GetTableB(string sCmd)
		{
			// Unlike _GetTable, there is no catch here, so errors from Fill propagate to the
			// caller.
			OdbcConnection odbc = new OdbcConnection(sConnection);
			
			odbc.Open();
			OdbcDataAdapter da = new OdbcDataAdapter(sCmd, odbc);
			odbc.Close();
			
			System.Data.DataTable tbl = new System.Data.DataTable();
			
			da.Fill(tbl);
			da.Dispose();
			
			return tbl;
		}
		
		// DataTable _GetTableB() met parameters
		public DataTable _GetTableB(string sCmd, params string[] sValues)
		{
			// ODBC binds the ? markers by position, so the p0, p1… names do not matter, only the
			// order of sValues. A null value is bound as "". For example, (sql, "L", null) binds
			// "L" to the first marker and "" to the second.
			OdbcConnection odbc = new OdbcConnection(sConnection);
			
			odbc.Open();
			OdbcCommand odc = new OdbcCommand(sCmd, odbc);
			for (int i = 0; i < sValues.Length; i++)
				odc.Parameters.AddWithValue("p" + i, sValues[i] ?? "");
			OdbcDataAdapter da = new OdbcDataAdapter(odc);
			odbc.Close();
			
			System.Data.DataTable tbl = new System.Data.DataTable();
			
			da.Fill(tbl);
			da.Dispose();
			
			return tbl;
		}
		
		// DataSet _GetTDataB()
		public DataSet _GetTDataB(string sCmd)
		{
			// Fill into a DataSet puts the result in a table named "Table".
			OdbcConnection odbc = new OdbcConnection(sConnection);
			
			odbc.Open();
			
			OdbcDataAdapter da = new OdbcDataAdapter(sCmd, odbc);
			odbc.Close();		

			DataSet ds = new DataSet();
			
			da.Fill(ds);
			da.Dispose();
			
			return ds;
		}
		
		// DataSet _GetTDataB(OdbcConnection odbc)
		public DataSet _GetTDataB(string sCmd, OdbcConnection odbc)
		{
			// Closes the caller's connection before Fill. Fill reopens it and closes it again, so
			// the connection is closed when this method returns.
			OdbcDataAdapter da = new OdbcDataAdapter(sCmd, odbc);
			odbc.Close();
			
			DataSet ds = new DataSet();
			int x = da.Fill(ds);
			
			da.Dispose();
			
			return ds;
		}
		
		/// <summary>
		/// Each name becomes one table, holding all columns plus x as SR_KBR, filtered on Library.
		/// The table is renamed to the source name, so passing the same name twice makes Tables.Add
		/// throw a duplicate-name exception.
		/// </summary>
		public DataSet _GetKlassiekBron(List<string> sTabellen) {
			DataSet dsResult = new DataSet();
			
			for (int i = 0; i < sTabellen.Count; i++) {
				string s = sTabellen[i];
				DataTable dtTab = _GetTableB("select *, x as SR_KBR from " + s + " where I400 = ? ", Library);
				dtTab.TableName = s;
				dsResult.Tables.Add(dtTab);
				dtTab.Dispose();
			}
			
			return dsResult;
		}
		
		/// <summary>
		/// Maps a class key and a code to a level from 1 to 4. An unknown sErnst, a null code or an
		/// unlisted code all give 1, and matching is case-sensitive. "group" only reaches 3:
		/// ("group","W3") gives 1, but ("z700","W3") gives 2. W7 gives 4 only under z600 and z500,
		/// so ("z700","W7") gives 1.
		/// </summary>
		public int _Nen1Gebrek(string sErnst, string iCode) {
         	switch (sErnst) {
				case "group":
					if (iCode != null) {
						switch (iCode) {
							case "WV":
							case "WC":
							case "WB":
							case "WA":
							case "W5":
							case "W4":
							case "W3":
							case "WO":
							case "WL":
							case "WK":
							case "WS":
							case "WR":
							case "WH":
							case "WG":
							case "WD":
								return 1;
							case "W9":
								return 2;
							case "W8":
								return 3;
							default:
								break;
						}
					}
					return 1;
				case "z700":
					if (iCode != null) {
						switch (iCode) {
							case "WV":
							case "WC":
							case "WB":
							case "WA":
							case "W5":
							case "W4":
							case "WO":
							case "WL":
							case "WK":
							case "WS":
							case "WR":
							case "WH":
							case "WG":
							case "WD":
								return 1;
							case "W9":
							case "W3":
							case "WQ":
							case "WF":
							case "WU":
								return 2;
							case "W8":
							case "W2":
							case "WJ":
							case "WM":
							case "WP":
							case "WE":
								return 3;
							case "W1":
							case "WI":
							case "WN":
							case "WT":
							case "WZ":
								return 4;
							default:
								break;
						}
					}
					return 1;
				case "z850":
					if (iCode != null) {
						switch (iCode) {
							case "WV":
							case "WC":
							case "WB":
							case "WA":
							case "W5":
							case "W4":
							case "WO":
							case "WL":
							case "WK":
							case "WS":
							case "WR":
							case "WH":
							case "WG":
							case "WD":
								return 1;
							case "W9":
							case "W3":
							case "WQ":
							case "WF":
							case "WU":
								return 2;
							case "W8":
							case "W2":
							case "WJ":
							case "WM":
							case "WP":
							case "WE":
								return 3;
							case "W1":
							case "WI":
							case "WN":
							case "WT":
							case "WZ":
								return 4;
							default:
								break;
						}
					}
					return 1;
				case "z750":
					if (iCode != null) {
						switch (iCode) {
							case "WV":
							case "WC":
							case "WB":
							case "WA":
							case "W5":
							case "W4":
							case "WO":
							case "WL":
							case "WK":
							case "WS":
							case "WR":
							case "WH":
							case "WG":
							case "WD":
								return 1;
							case "W9":
							case "W3":
							case "WQ":
							case "WF":
							case "WU":
								return 2;
							case "W8":
							case "W2":
							case "WJ":
							case "WM":
							case "WP":
							case "WE":
								return 3;
							case "W1":
							case "WI":
							case "WN":
							case "WT":
							case "WZ":
								return 4;
							default:
								break;
						}
					}
					return 1;
				case "z600":
					if (iCode != null) {
						switch (iCode) {
							case "WV":
							case "WC":
							case "WB":
							case "WA":
							case "W5":
							case "W4":
							case "WO":
							case "WL":
							case "WK":
							case "WS":
							case "WR":
							case "WH":
							case "WG":
							case "WD":
								return 1;
							case "W9":
							case "W3":
							case "WQ":
							case "WF":
							case "WU":
								return 2;
							case "W8":
							case "W2":
							case "WJ":
							case "WM":
							case "WP":
							case "WE":
								return 3;
							case "W7":
							case "W1":
							case "WI":
							case "WN":
							case "WT":
							case "WZ":
								return 4;
							default:
								break;
						}
					}
					return 1;
				case "z500":
					if (iCode != null) {
						switch (iCode) {
							case "WV":
							case "WC":
							case "WB":
							case "WA":
							case "W5":
							case "W4":
							case "WO":
							case "WL":
							case "WK":
							case "WS":
							case "WR":
							case "WH":
							case "WG":
							case "WD":
								return 1;
							case "W9":
							case "W3":
							case "WQ":
							case "WF":
							case "WU":
								return 2;
							case "W8":
							case "W2":
							case "WJ":
							case "WM":
							case "WP":
							case "WE":
								return 3;
							case "W7":
							case "W1":
							case "WI":
							case "WN":
							case "WT":
							case "WZ":
								return 4;
							default:
								break;
						}
					}
					return 1;
				default:
					return 1;
			}
		}
		
		// DataTable _Risico()
		public DataTable _Risico()
		{
			// Rows are ordered by I241.
			DataTable dtRisico = _GetTableB("select I241, I600 from I240 where I400 = ? order by I241 ", Library);
			
			return dtRisico;
		}
		
		// string _FotoObject(string sI600, string sI500)
		public string _FotoObject(string sI600, string sI500)
		{
			// Sorting T722 descending means the first row holds the highest T722 value for this
			// object and location.
			DataTable dt = _GetTableB("Select T729 from T720 where I400 = ? and T720 = ? and T721 = ? order by T722 desc ", Library, sI600, sI500);
			
			// Acts as an if: with no matching rows, the table is disposed and "" is returned.
			while (dt.Rows.Count == 0)
			{
				dt.Dispose();
				return "";
			}
			
			string sMap = "";
			
			try
			{
				sMap = dt.Rows[0][0].ToString().Trim();
			}
			catch
			{
				string ex = "";
				return ex;
			}
			
			dt.Dispose();
			
			// A path without a colon is treated as relative to Project.sMapFoto. For example,
			// "a.jpg" becomes sMapFoto + "a.jpg", while a path with a drive such as "C:\a.jpg" is
			// kept as it is. The result is returned only when that file exists, otherwise "".
			if (sMap.IndexOf(':') == -1)
				sMap = Project.sMapFoto + sMap;
				
			if (File.Exists(sMap))
				return sMap;
			
			return "";
		}
		
		// DataTable _FotoObjectAll(string sI600, string sI500)
		public DataTable _FotoObjectAll(string sI600, string sI500)
		{
			// The three values are bound in order to I400, T720 and T721; the two methods below
			// bind them the same way.
			return _GetTableB("select*from T720 where I400 = ? and T720 = ? and T721 = ? ", Library, sI600, sI500);
		}
		
		public DataTable _T721Get(string sI600, string sI500)
		{
			return _GetTableB("select * from T721 where i400 = ? and t720 = ? and t721 = ? ", Library, sI600, sI500);
		
		}
		
		public DataTable _T720Foto(string sI600, string sI500)
		{
			return _GetTableB("select * from T720 where i400 = ? and t720 = ? and t721 = ? ", Library, sI600, sI500);
		}
		
		/// <summary>
		/// The loop body runs once. If Library has a 'Norm' row in I260, a 'Wettelijk' row is
		/// inserted through the single-command overload, so an insert error only reaches the
		/// console.
		/// </summary>
		public void _I260Check ()
		{
			DataTable dtI260 = _GetTableB ("select * from I260 where I400 = ? and I261 = 'Norm'", Library);
			while (true)
			{
				if (dtI260.Rows.Count > 0) 
				{
					// insert deze..
					OdbcCommand odc = new OdbcCommand("insert into I260 (I400, I261) values (?, 'Wettelijk') ");
					odc.Parameters.AddWithValue("I400", Library ?? "");
					this._ExecuteCommands(odc);
				}	
				break;	
			}
		}
		
		// DataTable _GetTable_OSM()
		public DataTable _GetTable_OSM(string sTabel, string sI600, string sI500, string sT700)
		{
			string sCmd = "";
			
			while (true)
			{
				// The values are bound in the order Library, sI600, sI500, sT700, matching I400,
				// I600, I241 and t700.
				sCmd = "select * from " + sTabel + " where I400 = ? and I600 = ? and I241 = ? and t700= ? ";
				
				// For OSM11 the t700 column is qualified with the table name, so the clause reads
				// "and OSM11.t700= ?".
				if (sTabel == "OSM11")
					sCmd = sCmd.Replace("and t700", "and OSM11.t700");
				
				break;
			}
			
			return _GetTableB(sCmd, Library, sI600, sI500, sT700);
		}
		
		// DataTable _GetTable_OSM()
		public DataTable _GetTable_OSM(string sTabel, string sI600, string sI500)
		{
			// Same as the four-key overload, but without the t700 condition.
			string sCmd = "select * from " + sTabel + " where " +

  										"I400 = ? and I600 = ? and I241 = ? ";
			
			return _GetTableB(sCmd, Library, sI600, sI500);
		}
		
		public DataTable _GetTable(OdbcCommand odc)
		{
			while (true)
			{
				// The loops run once. The command's own connection is replaced by a fresh one from
				// sConnection, which Fill reopens.
				OdbcConnection odbc = new OdbcConnection(sConnection);
			
				while (true)
				{
					odbc.Open();
					odc.Connection = odbc;
					break;
				}
				
				OdbcDataAdapter da = new OdbcDataAdapter(odc);
				odbc.Close();
					
				DataTable dt = new DataTable();
			
				try
				{
					int y = da.Fill(dt);
					
					da.Dispose();
					
					return dt;
				}
				catch (Exception except)
				{
					// As in _GetTable(string), an error yields null instead of an exception.
					Console.WriteLine(except.Message);
					return null;
				}
			}
		}
		
		public DataRow i600PrioKwal(string i600, string i500)
		{
			// Binds Library, i600 and i500, in that order, to I400, I600 and I241.
			OdbcCommand odc = new OdbcCommand("select prio, kwal from I241 where I400 = ? and I600 = ? and I241 = ? ");
			odc.Parameters.AddWithValue("I400", Library ?? "");
			odc.Parameters.AddWithValue("I600", i600 ?? "");
			odc.Parameters.AddWithValue("I241", i500 ?? "");
			DataTable dtTemp = _GetTable(odc);
			
			while (true)
			{
				// Takes the first row. No match throws IndexOutOfRangeException, and a query error
				// makes dtTemp null.
				DataRow drTemp = dtTemp.Rows[0];
				dtTemp.Dispose();
				
				return drTemp;
			}
		}
		
		/// <summary>
		/// Merges the lookup tables CM008 down to CM001, then CO005, into one table. Merge matches
		/// columns by name and adds any it has not seen, so the column order follows the order of
		/// the merges. The first two columns are renamed at the end.
		/// </summary>
		public DataTable propertyCmCombos()
		{
			DataTable dtResult = new DataTable();
			
			DataTable dtCM;
			
			for (; ; ) 
			{
				dtCM = _GetTableB("select CM008 as CM_Norm from CM008 where I400 = ? ", Library);
				break;
			}
			
			for (; ; ) 
			{
				dtResult.Merge(dtCM);
				DataTable dtCom = _GetTableB("select CM007 from CM007 where I400 = ? ", Library);
				dtCM = dtCom;
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CM006 from CM006 where I400 = ? ", Library);
					break;
				}
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CM005 from CM005 where I400 = ? ", Library);
					break;
				}
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CM004 from CM004 where I400 = ? ", Library);
					break;
				}
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CM003 from CM003 where I400 = ? ", Library);
					break;
				}
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CM002 from CM002 where I400 = ? ", Library);
					break;
				}
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CM001 from CM001 where I400 = ? ", Library);
					break;
				}
				
				for (; ; ) 
				{
					dtResult.Merge(dtCM);
					dtCM = _GetTableB("select CO005 from CO005 where I400 = ? ", Library);
					break;
				}
				
				// The CO005 rows are merged before the loop below, so the rows it adds for '#'
				// markers come after them.
				dtResult.Merge(dtCM);

				for (; ; ) 
				{
					if (dtCM.Rows.Count > 0)
					{
						foreach (DataRow drow in dtCM.Rows) 
						{
							drow["CM_Trend"] = "";
							
							string sNTitel = drow["CO_Titel"].ToString().Trim();
							
							if (sNTitel.Length > 1)
							{
								// Scans the trimmed title from its last character down to index 0
								// and adds one row per '#'. Titles shorter than two characters add
								// nothing.
								for (int i = sNTitel.Length - 1; i > -1; i--) 
								{
									if (sNTitel.Substring(i, 1) == "#") 
									{
										// Rows.Add() with no values appends a row of defaults,
										// which is then filled and ended.
										DataRow drCO = dtResult.Rows.Add();
										drCO[0] = "CO_Titel";
										drCO[3] = drow[1].ToString();
										
										drCO[2] = drow[2].ToString().Trim();
										
										// Stores 9 minus the position of the '#'. For example,
										// "ab#" has '#' at index 2, which gives "7".
										drCO[1] = (9 - i).ToString();
										
										drCO.EndEdit();
									}
								}
							}
						}
					}
					
					break;
				}
				
				dtCM.Dispose();
				break;
			}
			
			for (; ; ) 
			{
				// Relies on column order: column 0 is the first merged column, CM_Norm from CM008.
				dtResult.Columns[0].ColumnName = "CM_Veld";
				break;
			}
			
			for (; ; ) 
			{
				dtResult.Columns[1].ColumnName = "CM_Waarde";
				break;
			}
			return dtResult;
		}
		
		public string propertyGebrek(string code)
		{
			string dGebrek = "";
			
			while (true)
			{
				// Looks up the IS2BTX text for a code under Library. With no match, the result
				// stays "".
				DataTable dtGebrek = _GetTableB("select IS2BTX from IS201 where I400 = ? and IS2BNO = ? ", Library, code);
				
				for (; ; ) 
				{
					if (dtGebrek.Rows.Count > 0)
						dGebrek = dtGebrek.Rows[0][0].ToString().Trim();
					
					break;
				}
				
				dtGebrek.Dispose();
				break;
			}
			
			return dGebrek;
		}
		
		public DataTable propertyLocatie(string i600, string i500)
		{
			DataTable dt = new DataTable();
			
			dt = _GetTableB("select I600, I241 from I241 where I400 = ? and I600 = ? and I241 = ? ", Library, i600, i500);
			return dt;
		}
		
		public String[] propertyObject(String i600, String i500)
		{
			DataTable dtWork;
			string[] sLoc;
			
			for (; ; ) 
			{
				// The subquery finds the object's I231, and the outer query returns that I231 row
				// with its I400. No row throws IndexOutOfRangeException when Rows[0] is read.
				dtWork = _GetTableB("select i400, i231 from I231 where I400 = ? and I231 = (select I231 from I600 where I600 = ? and I241 = ?) ", Library, i600, i500);
				
				// For example, i600 "A", i500 "B", I231 "X" and I400 "L" give ["A-X", "B-L"].
				sLoc = new [] {i600 + "-"
						+ dtWork.Rows[0]["I231"].ToString().Trim()
						, 
					i500 + "-"
					+ dtWork.Rows[0]["I400"].ToString().Trim()};
				
				for (; ; ) 
				{
					dtWork.Dispose();
					break;
				}
				
				break;
			}
			
			return sLoc;
		}
		
		/// <summary>
		/// datarow is a '|'-separated key whose nine parts are, in order, i400, i600, i241, t720,
		/// t721, t700, t722, t723 and t729. Fewer than nine parts throws IndexOutOfRangeException
		/// before anything runs. A field starting with "M" updates T720; any other updates T721.
		/// </summary>
		public void propertygrid(string sField, double sValue, string datarow, bool bMajor)
		{
			List<OdbcCommand> odcs = new List<OdbcCommand>();
			
			string T720 = datarow;
			
			string[] sCable = T720.Split('|');
			OdbcCommand odcCmd;
			String t = "T721";
			if (sField.StartsWith("M")) 
			{
				t = "T720";
			}

			// sField is used both as the column name in the SQL and as the first parameter,
			// because the SET marker comes first in the positional order.
			odcCmd =
				
				new OdbcCommand("update " + t + " set " + sField + " = ? where i400 = ? and i600 = ? and i241 = ? and t720 = ? and t721 = ? and T700 = ? and t722 = ? and t723 = ? and t729 = ? ");
				
				odcCmd.Parameters.AddWithValue(sField, sValue);
				odcCmd.Parameters.AddWithValue("i400", sCable[0]);
				odcCmd.Parameters.AddWithValue("i600", sCable[1]);
				odcCmd.Parameters.AddWithValue("i241", sCable[2]);
				odcCmd.Parameters.AddWithValue("t720", sCable[3]);
				odcCmd.Parameters.AddWithValue("t721", sCable[4]);
				odcCmd.Parameters.AddWithValue("t700", sCable[5]);
				odcCmd.Parameters.AddWithValue("t722", sCable[6]);
				odcCmd.Parameters.AddWithValue("t723", sCable[7]);
				odcCmd.Parameters.AddWithValue("t729", sCable[8]);
				
			// Going through the list overload means a failure is rolled back and shown in a
			// message box.
			odcs.Add(odcCmd);
			
			this._ExecuteCommands(odcs);
		}
		
		public void propertygrid(string sField , string sValue, string datarow, bool bMajor)
		{
			List<OdbcCommand> odcs = new List<OdbcCommand>();
			
			string T720 = datarow;
			
			string[] sCable = T720.Split('|');
			OdbcCommand odcCmd;
			String t = "T721";
			if (sField.StartsWith("M")) 
			{
				t = "T720";
			}


			// This WHERE clause has two I400 markers: the first is bound to Library and the second
			// to the key's first part. With t723 included there are eleven markers in total.
			odcCmd =
				
				new OdbcCommand("update " + t + " set " + sField + " = ? " + "where I400 = ? and i400 = ? and i600 = ? and i241 = ? and t720 = ? and t721 = ? and T700 = ? and t722 = ? and t723 = ? and t729 = ? ");
				
				
					bool props = true;
					// For T700, the t92a field or the T720 table, the t723 condition is removed.
					// props then skips its parameter, so ten markers meet ten values.
					if (sField == "T700" || sField == IbvUsr.definities.t92a || t == "T720")
				{
					// Replace removes only the exact text "and t723 = ? ", so it must stay
					// identical to the text in the command above.
					odcCmd.CommandText = odcCmd.CommandText.Replace("and t723 = ? ", "");
					props = false;
				}
				
				odcCmd.Parameters.AddWithValue(sField, sValue);
				odcCmd.Parameters.AddWithValue("I400", Library);
				odcCmd.Parameters.AddWithValue("i400", sCable[0]);
				odcCmd.Parameters.AddWithValue("i600", sCable[1]);
				odcCmd.Parameters.AddWithValue("i241", sCable[2]);
				odcCmd.Parameters.AddWithValue("t720", sCable[3]);
				odcCmd.Parameters.AddWithValue("t721", sCable[4]);
				odcCmd.Parameters.AddWithValue("t700", sCable[5]);
				odcCmd.Parameters.AddWithValue("t722", sCable[6]);
				
				if (props) 
				{
					odcCmd.Parameters.AddWithValue("t723", sCable[7]);
				}
				
				odcCmd.Parameters.AddWithValue("t729", sCable[8]);
				
			odcs.Add(odcCmd);
			
			this._ExecuteCommands(odcs);
		}
	}
}
