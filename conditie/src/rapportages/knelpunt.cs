using System;
using System.Collections.Generic;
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
			List<string[]> objecten = new List<string[]>();
			foreach (ListViewItem item in lvwItems.SelectedItems)
			{
				objecten.Add(new string[] { item.SubItems[0].Text, item.SubItems[1].Text });
			}
			DataSet ds = Fill(sConnection, sKlant, objecten, "Regel", "Meting");
			sTempFileName = Path.GetTempFileName();
			ds.WriteXml(sTempFileName, XmlWriteMode.WriteSchema);
			ds.Dispose();
		}

		/// <summary>
		/// Reads the rows of Conditie + table of client sKlant for each object (I600, I500) into a
		/// table of that name, for each of tables ("Regel", "Meting").
		/// </summary>
		public static DataSet Fill(string sConnection, string sKlant, List<string[]> objecten, params string[] tables)
		{
			Cursor.Current = Cursors.WaitCursor;
			DataSet ds = new DataSet();
			OdbcConnection oConn = new OdbcConnection(sConnection);
			oConn.Open();
			foreach (string[] obj in objecten)
			{
				foreach (string table in tables)
				{
					OdbcDataAdapter da = new OdbcDataAdapter("Select * from Conditie" + table + " Where KLANT = ? And I600 = ? And I500 = ? Order By I050", oConn);
					da.SelectCommand.Parameters.AddWithValue("?", sKlant);
					da.SelectCommand.Parameters.AddWithValue("?", obj[0]);
					da.SelectCommand.Parameters.AddWithValue("?", obj[1]);
					da.Fill(ds, table);
					da.Dispose();
				}
			}
			oConn.Close();
			Cursor.Current = Cursors.Default;
			return ds;
		}
	}
}
