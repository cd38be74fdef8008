using System.ComponentModel;
using System.Data;
using System.Data.Odbc;

namespace cm_mjp
{
	/// <summary>
	/// Collects the data of one measurement card for the card report; not a window.
	/// </summary>
	public class Cm_and_Mjp : Component
	{
		public string sConnection = "";
		public string sKlant = "";
		public string sLogo = "";
		public string sFotoDir = "";

		/// <summary>
		/// Returns the tw1500 rows of the card (the measurement) and its tw1502 rows (the links
		/// to actions), each in a table named after its source table.
		/// </summary>
		public DataSet _GetAll(string sObject, string sSubObject, string sMk)
		{
			DataSet ds = new DataSet();
			OdbcConnection conn = new OdbcConnection(sConnection);
			conn.Open();
			foreach (string sTabel in new string[] { "tw1500", "tw1502" })
			{
				OdbcCommand cmd = new OdbcCommand("select * from " + sTabel + " where IND_KLANT = ? and IND_OBJECT = ? and IND_SUBOBJ = ? and MK_NUM = ?", conn);
				cmd.Parameters.AddWithValue("IND_KLANT", sKlant);
				cmd.Parameters.AddWithValue("IND_OBJECT", sObject);
				cmd.Parameters.AddWithValue("IND_SUBOBJ", sSubObject);
				cmd.Parameters.AddWithValue("MK_NUM", sMk);
				OdbcDataAdapter adapter = new OdbcDataAdapter(cmd);
				adapter.Fill(ds, sTabel);
				adapter.Dispose();
				cmd.Dispose();
			}
			conn.Close();
			return ds;
		}
	}
}
