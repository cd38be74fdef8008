/*
 * Resolves codes against code/description tables and builds those tables. The tables come from an
 * ODBC database when a probe query returns the expected value; otherwise they come from an XML
 * file beside the executable or from built-in arrays. LoadCodeTable's fallback tables have three
 * columns, which FindValueInTable scans row by row. FindValueInDataSet reads a sorted, filtered
 * copy of one table in a DataSet instead. When the database query returns no rows, CreateCodeTable
 * builds a list of commands and then runs them in order on the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

internal class TableLookup
{
	/// <summary>
	/// Returns the trimmed cau(5141) value of the first matching row, or an empty string if nothing
	/// matches. An empty search compares cau(4411) with code exactly, and a one-character search
	/// compares cau(4411) with search. Any longer search does a case-insensitive prefix match on
	/// cau(5141) itself, so "ab" finds a row holding "Abc " and returns "Abc".
	/// </summary>
	public string FindValueInTable(string code, DataTable table, string search)
	{
		if (code == "")
		{
			return "";
		}
		string result = "";
		int number = -1;
		// A code that does not parse as an int, such as "x", returns an empty string before any
		// row is scanned.
		if (!int.TryParse(code, out number))
		{
			return "";
		}
		if (search == "")
		{
			for (int i = 0; i < table.Rows.Count; i++)
			{
				if (table.Rows[i][StringTable.cau(4411)].ToString() == code)
				{
					result = table.Rows[i][StringTable.cau(5141)].ToString().Trim();
					break;
				}
			}
		}
		else if (search.Length == 1)
		{
			for (int j = 0; j < table.Rows.Count; j++)
			{
				if (table.Rows[j][StringTable.cau(4411)].ToString() == search)
				{
					result = table.Rows[j][StringTable.cau(5141)].ToString().Trim();
					break;
				}
			}
		}
		else
		{
			for (int k = 0; k < table.Rows.Count; k++)
			{
				if (table.Rows[k][StringTable.cau(5141)].ToString().ToLower().StartsWith(search.ToLower()))
				{
					result = table.Rows[k][StringTable.cau(5141)].ToString().Trim();
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Only needs code to be non-empty. The search text must parse as an integer after trimming, or
	/// an empty string is returned.
	/// </summary>
	public string FindValueInDataSet(string code, DataSet dataSet, string search)
	{
		if (code == "")
		{
			return "";
		}
		// The search is trimmed before the length test below, so " 5" counts as a one-character
		// search.
		search = search.Trim();
		DataView dataView = new DataView(dataSet.Tables[StringTable.cau(9531)], StringTable.cau(25693), StringTable.cau(4411), DataViewRowState.CurrentRows);
		// ToTable copies rows in the view's cau(4411) sort order, so later row indexes follow that
		// order, not the source table's.
		DataTable table = dataView.ToTable();
		dataView.Dispose();
		string result = "";
		bool parsed = true;
		int index = -1;
		parsed = int.TryParse(search, out index);
		if (!parsed)
		{
			return "";
		}
		// A one-digit search first tries a row filter built around it and returns that row's
		// cau(5141). If nothing matches, the digit becomes a zero-based row index, so "2" returns
		// cau(4411) of the third sorted row. An index out of range leaves the result empty.
		if (search.Length == 1)
		{
			result = "";
			DataView filteredView = new DataView(table, StringTable.cau(49275) + search + StringTable.cau(4957), StringTable.cau(4411), DataViewRowState.CurrentRows);
			if (filteredView.Count > 0)
			{
				result = filteredView[0][StringTable.cau(5141)].ToString().Trim();
			}
			dataView.Dispose();
			if (parsed && result == "")
			{
				try
				{
					result = table.Rows[index][StringTable.cau(4411)].ToString().Trim();
				}
				catch
				{
				}
			}
			return result;
		}
		// A longer numeric search returns the first sorted cau(4411) value that starts with it:
		// "12" against rows "105", "123", "129" returns "123".
		for (int j = 0; j < table.Rows.Count; j++)
		{
			if (table.Rows[j][StringTable.cau(4411)].ToString().ToLower().StartsWith(search.ToLower()))
			{
				result = table.Rows[j][StringTable.cau(4411)].ToString().Trim();
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// The probe query runs outside the try, so if it fails the error reaches the caller. Only when
	/// its first cell equals cau(1230) is the table query run and copied. If the probe differs and
	/// nothing throws, null is returned. Any exception inside the try, including a probe with no
	/// rows, builds a fallback table in the catch.
	/// </summary>
	public DataTable LoadCodeTable(OdbcConnection connection, string tableName, bool useDefaultList)
	{
		DataTable result = null;
		string sql = StringTable.cau(49248);
		OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(sql, connection);
		DataSet dataSet = new DataSet();
		odbcDataAdapter.Fill(dataSet);
		odbcDataAdapter.Dispose();
		try
		{
			if (dataSet.Tables[0].Rows[0][0].ToString().Trim() == StringTable.cau(1230))
			{
				// Single quotes in tableName are doubled before it is concatenated into the query
				// text.
				sql = StringTable.cau(49205) + EscapeSql(tableName) + StringTable.cau(4957);
				odbcDataAdapter = new OdbcDataAdapter(sql, connection);
				dataSet = new DataSet();
				odbcDataAdapter.Fill(dataSet);
				odbcDataAdapter.Dispose();
				result = dataSet.Tables[0].Copy();
				dataSet.Dispose();
				// An empty copy makes CreateCodeTable insert rows, but this call still returns the
				// empty copy. If creation throws, the catch replaces the result with a fallback.
				if (result.Rows.Count == 0)
				{
					this.CreateCodeTable(connection, tableName);
				}
			}
		}
		catch
		{
			// useDefaultList chooses the XML file suffix (cau(24072) or cau(50143)) and the
			// built-in list used when that file is missing. In both branches the file's cau(49298)
			// and cau(25338) fill cau(4411) and cau(5141), and every row's cau(1225) is set to
			// cau(1228).
			if (useDefaultList)
			{
				string fileName = Path.GetDirectoryName(Application.ExecutablePath) + StringTable.cau(4006) + tableName + StringTable.cau(24072);
				if (File.Exists(fileName))
				{
					dataSet = new DataSet();
					dataSet.ReadXml(fileName);
					result = new DataTable();
					result.Columns.Add(StringTable.cau(1225));
					result.Columns.Add(StringTable.cau(4411));
					result.Columns.Add(StringTable.cau(5141));
					foreach (DataRow sourceRow in dataSet.Tables[0].Rows)
					{
						DataRow dataRow = result.Rows.Add(new object[0]);
						dataRow[StringTable.cau(1225)] = StringTable.cau(1228);
						dataRow[StringTable.cau(4411)] = sourceRow[StringTable.cau(49298)].ToString();
						dataRow[StringTable.cau(5141)] = sourceRow[StringTable.cau(25338)].ToString();
					}
					dataSet.Dispose();
				}
				else
				{
					result = new DataTable();
					result.Columns.Add(StringTable.cau(1225));
					result.Columns.Add(StringTable.cau(4411));
					result.Columns.Add(StringTable.cau(5141));
					// Codes and descriptions are paired by index, so both arrays need the same
					// length and order.
					string[] codes = new string[]
					{
						StringTable.cau(49311),
						StringTable.cau(49285),
						StringTable.cau(49291),
						StringTable.cau(49329),
						StringTable.cau(49329),
						StringTable.cau(49319)
					};
					string[] descriptions = new string[]
					{
						StringTable.cau(49325),
						StringTable.cau(50008),
						StringTable.cau(50046),
						StringTable.cau(49941),
						StringTable.cau(49930),
						StringTable.cau(49952)
					};
					for (int i = 0; i < codes.Length; i++)
					{
						DataRow dataRow = result.Rows.Add(new object[0]);
						dataRow[StringTable.cau(1225)] = StringTable.cau(1228);
						dataRow[StringTable.cau(4411)] = codes[i];
						dataRow[StringTable.cau(5141)] = descriptions[i];
					}
				}
			}
			else
			{
				string fileName = Path.GetDirectoryName(Application.ExecutablePath) + StringTable.cau(4006) + tableName + StringTable.cau(50143);
				if (File.Exists(fileName))
				{
					dataSet = new DataSet();
					dataSet.ReadXml(fileName);
					result = new DataTable();
					result.Columns.Add(StringTable.cau(1225));
					result.Columns.Add(StringTable.cau(4411));
					result.Columns.Add(StringTable.cau(5141));
					foreach (DataRow sourceRow in dataSet.Tables[0].Rows)
					{
						DataRow dataRow = result.Rows.Add(new object[0]);
						dataRow[StringTable.cau(1225)] = StringTable.cau(1228);
						dataRow[StringTable.cau(4411)] = sourceRow[StringTable.cau(49298)].ToString();
						dataRow[StringTable.cau(5141)] = sourceRow[StringTable.cau(25338)].ToString();
					}
					dataSet.Dispose();
				}
				else
				{
					// Pairs by index with descriptions below; keep both arrays the same length.
					string[] codes = new string[]
					{
						StringTable.cau(50115),
						StringTable.cau(50121),
						StringTable.cau(49311),
						StringTable.cau(49285),
						StringTable.cau(49291)
					};
					string[] descriptions = new string[]
					{
						StringTable.cau(50175),
						StringTable.cau(50074),
						StringTable.cau(50082),
						StringTable.cau(49743),
						StringTable.cau(49773)
					};
					result = new DataTable();
					result.Columns.Add(StringTable.cau(1225));
					result.Columns.Add(StringTable.cau(4411));
					result.Columns.Add(StringTable.cau(5141));
					for (int k = 0; k < codes.Length; k++)
					{
						DataRow dataRow = result.Rows.Add(new object[0]);
						dataRow[StringTable.cau(1225)] = StringTable.cau(1228);
						dataRow[StringTable.cau(4411)] = codes[k];
						dataRow[StringTable.cau(5141)] = descriptions[k];
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Builds every command first and executes them afterwards, in list order. The list holds two
	/// commands from StringTable text with tableName embedded, then one insertSql per row. Rows
	/// come from the cau(24072) XML file, or from the same six built-in pairs LoadCodeTable uses.
	/// ExecuteNonQuery errors are not caught here, so a failure skips the remaining commands.
	/// </summary>
	private DataTable CreateCodeTable(OdbcConnection connection, string tableName)
	{
		List<OdbcCommand> commands = new List<OdbcCommand>();
		string insertSql = StringTable.cau(49693);
		string sql = StringTable.cau(49869) + EscapeSql(tableName) + StringTable.cau(49897);
		OdbcCommand command = new OdbcCommand(sql);
		commands.Add(command);
		// The value that LoadCodeTable's probe compares against is written into the second
		// command's text.
		string value = StringTable.cau(1230);
		DataTable dataTable = new DataTable();
		sql = StringTable.cau(49796) + EscapeSql(tableName) + StringTable.cau(50497) + value + StringTable.cau(50551);
		command = new OdbcCommand(sql);
		commands.Add(command);
		string fileName = Path.GetDirectoryName(Application.ExecutablePath) + StringTable.cau(4006) + tableName + StringTable.cau(24072);
		DataRow dataRow;
		if (File.Exists(fileName))
		{
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(fileName);
			dataTable.Columns.Add(StringTable.cau(1225));
			dataTable.Columns.Add(StringTable.cau(4411));
			dataTable.Columns.Add(StringTable.cau(5141));
			foreach (DataRow sourceRow in dataSet.Tables[0].Rows)
			{
				dataRow = dataTable.Rows.Add(new object[0]);
				dataRow[StringTable.cau(1225)] = StringTable.cau(1228);
				dataRow[StringTable.cau(4411)] = sourceRow[StringTable.cau(49298)].ToString();
				dataRow[StringTable.cau(5141)] = sourceRow[StringTable.cau(25338)].ToString();
				command = new OdbcCommand(insertSql);
				// OdbcCommand binds parameters by position, so this AddWithValue order must match
				// the placeholders in insertSql, whatever the names are.
				command.Parameters.AddWithValue(StringTable.cau(6192), tableName);
				command.Parameters.AddWithValue(StringTable.cau(4874), StringTable.cau(50543));
				command.Parameters.AddWithValue(StringTable.cau(34570), StringTable.cau(1230));
				// The row count is taken after the current row is added, so the first row gets "1"
				// and the third gets "3".
				command.Parameters.AddWithValue(StringTable.cau(50539), dataTable.Rows.Count.ToString());
				command.Parameters.AddWithValue(StringTable.cau(5082), sourceRow[StringTable.cau(49298)].ToString());
				command.Parameters.AddWithValue(StringTable.cau(1220), sourceRow[StringTable.cau(25338)].ToString());
				commands.Add(command);
			}
			dataSet.Dispose();
		}
		else
		{
			dataTable.Columns.Add(StringTable.cau(1225));
			dataTable.Columns.Add(StringTable.cau(4411));
			dataTable.Columns.Add(StringTable.cau(5141));
			string[] codes = new string[]
			{
				StringTable.cau(49311),
				StringTable.cau(49285),
				StringTable.cau(49291),
				StringTable.cau(49329),
				StringTable.cau(49329),
				StringTable.cau(49319)
			};
			string[] descriptions = new string[]
			{
				StringTable.cau(49325),
				StringTable.cau(50008),
				StringTable.cau(50046),
				StringTable.cau(49941),
				StringTable.cau(49930),
				StringTable.cau(49952)
			};
			for (int num = 0; num < codes.Length; num++)
			{
				dataRow = dataTable.Rows.Add(new object[0]);
				dataRow[StringTable.cau(1225)] = StringTable.cau(1228);
				dataRow[StringTable.cau(4411)] = codes[num];
				dataRow[StringTable.cau(5141)] = descriptions[num];
				command = new OdbcCommand(insertSql);
				command.Parameters.AddWithValue(StringTable.cau(6192), tableName);
				command.Parameters.AddWithValue(StringTable.cau(4874), StringTable.cau(50543));
				command.Parameters.AddWithValue(StringTable.cau(34570), StringTable.cau(1230));
				command.Parameters.AddWithValue(StringTable.cau(50539), dataTable.Rows.Count.ToString());
				command.Parameters.AddWithValue(StringTable.cau(5082), codes[num]);
				command.Parameters.AddWithValue(StringTable.cau(1220), descriptions[num]);
				commands.Add(command);
			}
		}
		for (int num = 0; num < commands.Count; num++)
		{
			command = commands[num];
			// Commands are created without a connection and get one just before they run.
			command.Connection = connection;
			command.ExecuteNonQuery();
		}
		return dataTable;
	}

	/// <summary>
	/// Doubles every single quote, so "a'b" becomes "a''b"; null is returned unchanged.
	/// </summary>
	private static string EscapeSql(string value)
	{
		if (value == null)
		{
			return value;
		}
		return value.Replace("'", "''");
	}
}
