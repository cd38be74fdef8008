using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace cm_opmerkingen
{
	/// <summary>
	/// Collects the selected objects of a list for the PVE report; not a window.
	/// </summary>
	public class Form1 : Component
	{
		public string sConnection = "";
		public string sKlant = "";
		public string[] sKolomOrder;

		/// <summary>
		/// Returns one table with a row per selected item. sKolomOrder gives, per column index of
		/// the list, the name of the column it fills; a null entry leaves that list column out.
		/// </summary>
		public DataSet _LoadItems(OAKControls.OAKListView lvwObjecten)
		{
			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add();
			for (int i = 0; i < sKolomOrder.Length; i++)
			{
				if (sKolomOrder[i] != null)
				{
					dt.Columns.Add(sKolomOrder[i]);
				}
			}
			foreach (ListViewItem item in lvwObjecten.SelectedItems)
			{
				DataRow row = dt.NewRow();
				for (int i = 0; i < sKolomOrder.Length; i++)
				{
					if (sKolomOrder[i] != null)
					{
						row[sKolomOrder[i]] = item.SubItems[i].Text.Trim();
					}
				}
				dt.Rows.Add(row);
			}
			return ds;
		}
	}
}
