using System;
using System.Data;

namespace cm_cob
{
	/// <summary>Filter module of the suite (see SuiteModuleForm): lists the rows of table "t" (deel, element).</summary>
	public class cm_filter : conditie.SuiteModuleForm
	{
		public DataSet dsReeks;
		public string sConnection = "";
		public string sVrijveld = "";

		public cm_filter() : base("Filter")
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Add("vrij veld: " + sVrijveld);
			foreach (DataRow row in dsReeks.Tables["t"].Rows)
			{
				lstWaarden.Items.Add(row["deel"].ToString() + " | " + row["element"].ToString());
			}
			base.OnLoad(e);
		}
	}
}
