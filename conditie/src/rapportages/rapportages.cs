using System;
using System.Windows.Forms;

namespace rapportages
{
	/// <summary>Reports module of the suite (see SuiteModuleForm): lists the number of objects and the filtered lines.</summary>
	public class rapportages : conditie.SuiteModuleForm
	{
		public string sConnection = "";
		public bool bCMNen = false;
		public string[] sReeksCm;
		public bool bCmFilter = false;
		public bool bFromCm = false;
		public int iNrItems = 0;
		public ListView lvwObjecten;

		public rapportages() : base("Rapportages")
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Add("objecten: " + iNrItems);
			if (sReeksCm != null)
			{
				foreach (string sReeks in sReeksCm)
				{
					lstWaarden.Items.Add(sReeks);
				}
			}
			base.OnLoad(e);
		}
	}
}
