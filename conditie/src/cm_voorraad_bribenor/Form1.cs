using System;

namespace cm_voorraad_bribenor
{
	/// <summary>Stock module of the suite (see SuiteModuleForm): lists the "code|name" entries.</summary>
	public class Form1 : conditie.SuiteModuleForm
	{
		public string sConnection = "";
		public string[] sReeks;

		public Form1() : base("Voorraad")
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.AddRange(sReeks);
			base.OnLoad(e);
		}
	}
}
