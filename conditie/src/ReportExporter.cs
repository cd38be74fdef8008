using System;
using System.Data;
using System.Data.Odbc;

namespace conditie
{
	/// <summary>
	/// Writes one measurement card to a backup file in the form the backup import reads back:
	/// a table "bestandinfo" (database version, kind "conditiemeetkaart"), the card's row of
	/// Conditie as table "conditie" and its rows of Meetkaartjes.
	/// </summary>
	public class ReportExporter
	{
		public bool _makebackup(OdbcConnection conn, string sKlant, string sGemeente, string sPlaats, string sNummer, string sFileName, string sDatabase)
		{
			DataSet ds = new DataSet();
			try
			{
				DataTable info = ds.Tables.Add("bestandinfo");
				info.Columns.Add("database");
				info.Columns.Add("aard");
				info.Rows.Add(sDatabase, "conditiemeetkaart");

				// Nr_provincie holds the client; the import looks the card up under the province in the file.
				string[] tables = new string[] { "Conditie", "Meetkaartjes" };
				string[] names = new string[] { "conditie", "Meetkaartjes" };
				for (int i = 0; i < tables.Length; i++)
				{
					OdbcDataAdapter da = new OdbcDataAdapter("select * from " + tables[i] + " where Nr_provincie = ? and Nr_gemeente = ? and Plaats = ? and Nummer = ?", conn);
					da.SelectCommand.Parameters.AddWithValue("@Nr_provincie", sKlant);
					da.SelectCommand.Parameters.AddWithValue("@Nr_gemeente", sGemeente);
					da.SelectCommand.Parameters.AddWithValue("@Plaats", sPlaats);
					da.SelectCommand.Parameters.AddWithValue("@Nummer", sNummer);
					da.Fill(ds, names[i]);
					da.Dispose();
				}

				if (ds.Tables["conditie"].Rows.Count == 0)
				{
					ds.Dispose();
					return false;
				}

				ds.WriteXml(sFileName, XmlWriteMode.WriteSchema);
			}
			catch (Exception except)
			{
				Console.WriteLine(except.Message);
				ds.Dispose();
				return false;
			}
			ds.Dispose();
			return true;
		}
	}
}
