using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Text;

namespace Gdbc
{
	/// <summary>
	/// Runs selects and updates for MeasurementCardImporter on the database of the main program.
	/// The connection string is the main program's ODBC string, so every provider type is opened
	/// through System.Data.Odbc, like the rest of the program.
	/// </summary>
	public class GenericDbConnector
	{
		public enum ProviderTypes
		{
			SqlClient,
			OleDB
		}

		string connection;

		public GenericDbConnector(ProviderTypes providerType, string connectionString)
		{
			connection = connectionString;
		}

		// A leading "query:" only marks the statement as a select and is dropped.
		public DbCommand NewCommand(string sSql)
		{
			if (sSql.StartsWith("query:"))
				sSql = sSql.Substring(6);

			return new OdbcCommand(sSql, new OdbcConnection(connection));
		}

		public DbParameter NewParameter(string sName, object oValue)
		{
			return new OdbcParameter(sName, oValue);
		}

		public DataTable DBselect(DbCommand cmd)
		{
			DataTable dt = new DataTable();

			Bind(cmd);
			try
			{
				cmd.Connection.Open();
				OdbcDataAdapter da = new OdbcDataAdapter((OdbcCommand)cmd);
				da.Fill(dt);
				da.Dispose();
			}
			finally
			{
				cmd.Connection.Close();
			}

			return dt;
		}

		public void DBmodify(DbCommand cmd)
		{
			Bind(cmd);
			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}
		}

		// The statements name their values as :name or @name. ODBC binds by position, so each
		// name of an added parameter becomes a ? and the parameters are put in the order of
		// the placeholders (they are not always added in that order).
		void Bind(DbCommand cmd)
		{
			if (cmd.Parameters.Count == 0)
				return;

			Dictionary<string, DbParameter> byName = new Dictionary<string, DbParameter>(StringComparer.OrdinalIgnoreCase);
			foreach (DbParameter p in cmd.Parameters)
				byName[p.ParameterName] = p;

			string sSql = cmd.CommandText;
			StringBuilder sb = new StringBuilder();
			List<DbParameter> order = new List<DbParameter>();
			bool inQuote = false;
			int i = 0;
			while (i < sSql.Length)
			{
				char c = sSql[i];
				if (c == '\'')
					inQuote = !inQuote;

				if (!inQuote && (c == ':' || c == '@'))
				{
					int j = i + 1;
					while (j < sSql.Length && (char.IsLetterOrDigit(sSql[j]) || sSql[j] == '_'))
						j++;

					DbParameter p;
					if (j > i + 1 && byName.TryGetValue(sSql.Substring(i + 1, j - i - 1), out p))
					{
						// A name used twice gets a copy of its parameter.
						order.Add(order.Contains(p) ? (DbParameter)((ICloneable)p).Clone() : p);
						sb.Append('?');
						i = j;
						continue;
					}
				}
				sb.Append(c);
				i++;
			}

			// Already bound (a command run a second time) or no names in the text.
			if (order.Count == 0)
				return;

			cmd.CommandText = sb.ToString();
			cmd.Parameters.Clear();
			foreach (DbParameter p in order)
				cmd.Parameters.Add(p);
		}
	}
}
