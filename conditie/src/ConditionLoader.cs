using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;

namespace conditie
{
	/// <summary>
	/// Gives the texts already used in one column of the client's condition records, as a
	/// source for auto-complete.
	/// </summary>
	public class ConditionLoader
	{
		public string[] BuildConditionList(string sKlant, string sConnection, string sField)
		{
			List<string> values = new List<string>();

			// sField is placed in the statement as a column name; the client goes as a parameter.
			OdbcConnection odbc = new OdbcConnection(sConnection);
			OdbcCommand odc = new OdbcCommand("SELECT DISTINCT " + sField + " FROM conditie where kop = ?", odbc);
			odc.Parameters.AddWithValue("kop", sKlant ?? "");
			OdbcDataAdapter da = new OdbcDataAdapter(odc);
			DataTable dt = new DataTable();
			da.Fill(dt);
			da.Dispose();
			odbc.Close();

			foreach (DataRow dr in dt.Rows)
			{
				string s = dr[0].ToString().Trim();
				if (s != "")
					values.Add(s);
			}
			dt.Dispose();

			return values.ToArray();
		}
	}
}
