using System.Data;
using System.IO;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Writes the report data for the chosen report to a temporary XML file: the selected rows
	/// of the object list (all rows when none is selected), one column per list column, and a
	/// table "rapport" with the client, the logo and whether the report is signed.
	/// </summary>
	public class CalculateReport
	{
		public string DbConnectionString { get; set; }
		public string ndConnectionString { get; set; }
		public string ndLocation { get; set; }
		public bool ikAanzet { get; set; }

		/// <returns>the file name, or "" when the list has no rows</returns>
		public string CreateTempReport(ListView lvw)
		{
			ListView.ListViewItemCollection all = lvw.Items;
			if (all.Count == 0)
				return "";

			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add("objecten");
			foreach (ColumnHeader ch in lvw.Columns)
				dt.Columns.Add("kolom" + ch.Index).Caption = ch.Text;

			System.Collections.IEnumerable items = lvw.SelectedItems.Count > 0 ? (System.Collections.IEnumerable)lvw.SelectedItems : all;
			foreach (ListViewItem item in items)
			{
				DataRow dr = dt.NewRow();
				for (int i = 0; i < dt.Columns.Count && i < item.SubItems.Count; i++)
					dr[i] = item.SubItems[i].Text;
				dt.Rows.Add(dr);
			}

			DataTable rapport = ds.Tables.Add("rapport");
			rapport.Columns.Add("klant");
			rapport.Columns.Add("logo");
			rapport.Columns.Add("ondertekend");
			rapport.Rows.Add(ndConnectionString, ndLocation, ikAanzet ? "J" : "N");

			string sTempFileName = Path.GetTempFileName();
			ds.WriteXml(sTempFileName, XmlWriteMode.WriteSchema);
			ds.Dispose();

			return sTempFileName;
		}
	}
}
