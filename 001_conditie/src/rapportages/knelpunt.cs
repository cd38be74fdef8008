using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

namespace rapportages
{
	/// <summary>
	/// Collects the report data for the objects selected in lvwItems (subitem 0 = I600,
	/// subitem 1 = I500): their ConditieRegel and ConditieMeting rows of client sKlant, as tables
	/// "Regel" and "Meting". On OK they are written with schema to a temp file whose name is left
	/// in sTempFileName for the report sRapportnaam; on cancel sTempFileName stays "".
	/// </summary>
	public class knelpunt : conditie.SuiteModuleForm
	{
		public string sConnection = "";
		public string sLogo = "";
		public ListView lvwItems;
		public bool bNen = false;
		public string sRapportnaam = "";
		public DataSet dsBronCode;
		public string sFotoDir = "";
		public string sKlantNm = "";
		public string sTempFileName = "";

		public knelpunt() : base("Knelpunten", true)
		{
			btnOk.Click += new EventHandler(btnOk_Click);
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Add("klantnaam: " + sKlantNm);
			lstWaarden.Items.Add("rapport: " + sRapportnaam);
			lstWaarden.Items.Add("objecten: " + lvwItems.SelectedItems.Count);
			base.OnLoad(e);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			DataSet ds = new DataSet();
			OdbcConnection oConn = new OdbcConnection(sConnection);
			oConn.Open();
			foreach (ListViewItem item in lvwItems.SelectedItems)
			{
				Fill(ds, "Regel", oConn, sKlant, item.SubItems[0].Text, item.SubItems[1].Text);
				Fill(ds, "Meting", oConn, sKlant, item.SubItems[0].Text, item.SubItems[1].Text);
			}
			oConn.Close();
			sTempFileName = Path.GetTempFileName();
			ds.WriteXml(sTempFileName, XmlWriteMode.WriteSchema);
			ds.Dispose();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Adds the rows of Conditie + table ("Regel" or "Meting") of client sKlant for object
		/// (sI600, sI500) to table of ds.
		/// </summary>
		public static void Fill(DataSet ds, string table, OdbcConnection oConn, string sKlant, string sI600, string sI500)
		{
			OdbcDataAdapter da = new OdbcDataAdapter("Select * from Conditie" + table + " Where KLANT = ? And I600 = ? And I500 = ? Order By I050", oConn);
			da.SelectCommand.Parameters.AddWithValue("?", sKlant);
			da.SelectCommand.Parameters.AddWithValue("?", sI600);
			da.SelectCommand.Parameters.AddWithValue("?", sI500);
			da.Fill(ds, table);
			da.Dispose();
		}
	}
}
