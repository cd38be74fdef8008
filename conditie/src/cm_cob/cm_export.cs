using System;
using System.Data;

namespace cm_cob
{
	/// <summary>Export module of the suite (see SuiteModuleForm): sExport and cm_Export list the entries.</summary>
	public class cm_export : conditie.SuiteModuleForm
	{
		public string sConnection = "";

		public cm_export() : base("Exporteren")
		{
		}

		/// <summary>
		/// Shows the cards to export, one "location + separator + card" entry each.
		/// </summary>
		public void sExport(string[] arrColumns, string sBestand)
		{
			lstWaarden.Items.AddRange(arrColumns);
			ShowDialog();
		}

		/// <summary>
		/// Shows the rows to export, the first column of each row.
		/// </summary>
		public void cm_Export(DataTable tblExport, string sBestand)
		{
			foreach (DataRow row in tblExport.Rows)
			{
				lstWaarden.Items.Add(row[0].ToString());
			}
			ShowDialog();
		}
	}
}
