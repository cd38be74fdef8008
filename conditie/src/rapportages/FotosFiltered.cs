using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

namespace rapportages
{
	/// <summary>
	/// Gathers the photos of the items in the element list for the photo report and writes them
	/// to a temporary XML file: table "TCM", one row per photo, with the photo path in TBLOB.
	/// With sArray set (the rows of the object filter, "id|..."), only the items whose code is
	/// the id of one of those rows are taken.
	/// </summary>
	public class FotosFiltered
	{
		public string sKlant { get; set; }
		public string sConnection { get; set; }
		public ListView lvwItems { get; set; }
		public bool bNen { get; set; }
		public string sFotoDir { get; set; }
		public string[] sArray { get; set; }

		public string _CreateRaport()
		{
			List<string> filter = null;
			if (sArray != null)
			{
				filter = new List<string>();
				foreach (string s in sArray)
					filter.Add(s.Split('|')[0]);
			}

			DataSet ds = new DataSet();
			DataTable tcm = ds.Tables.Add("TCM");
			tcm.Columns.Add("I400");
			tcm.Columns.Add("I600");
			tcm.Columns.Add("I500");
			tcm.Columns.Add("TBLOB");

			OdbcConnection odbc = new OdbcConnection(sConnection);
			odbc.Open();
			// Columns 0 and 1 of the element list hold the object code (I600) and name (I500).
			foreach (ListViewItem item in lvwItems.Items)
			{
				string sI600 = item.SubItems[0].Text.Trim();
				string sI500 = item.SubItems[1].Text.Trim();
				if (filter != null && !filter.Contains(sI600))
					continue;

				OdbcCommand odc = new OdbcCommand("select T729 from T720 where I400 = ? and T720 = ? and T721 = ? order by T722", odbc);
				odc.Parameters.AddWithValue("I400", sKlant ?? "");
				odc.Parameters.AddWithValue("T720", sI600);
				odc.Parameters.AddWithValue("T721", sI500);
				OdbcDataAdapter da = new OdbcDataAdapter(odc);
				DataTable dt = new DataTable();
				da.Fill(dt);
				da.Dispose();

				foreach (DataRow dr in dt.Rows)
				{
					string sFoto = dr[0].ToString().Trim();
					if (sFoto == "")
						continue;
					// A path without a drive colon is relative to the photo folder.
					if (sFoto.IndexOf(':') == -1)
						sFoto = sFotoDir + sFoto;
					if (File.Exists(sFoto))
						tcm.Rows.Add(sKlant, sI600, sI500, sFoto);
				}
				dt.Dispose();
			}
			odbc.Close();

			string sTempFileName = Path.GetTempFileName();
			ds.WriteXml(sTempFileName, XmlWriteMode.WriteSchema);
			ds.Dispose();

			return sTempFileName;
		}
	}
}
