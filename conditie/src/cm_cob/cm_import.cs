using System;
using System.Collections.Generic;

namespace cm_cob
{
	/// <summary>Import module of the suite (see SuiteModuleForm); lstImporteredFiles stays empty.</summary>
	public class cm_import : conditie.SuiteModuleForm
	{
		public string sConnection = "";
		public string sOms = "";
		public List<string> lstImporteredFiles = new List<string>();

		public cm_import() : base("Importeren")
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Add("omschrijving: " + sOms);
			base.OnLoad(e);
		}
	}
}
