using System;

namespace matrices
{
	/// <summary>Risk-matrix module of the suite (see SuiteModuleForm): lists the user and the NEN setting.</summary>
	public class matrix : conditie.SuiteModuleForm
	{
		public IbvUsr.cParameters cParms;
		public IbvUsr.cProject cPrj;
		public string CurUser = "";
		public bool bNen;

		public matrix() : base("Risicomatrix")
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Add("gebruiker: " + CurUser);
			lstWaarden.Items.Add("NEN: " + bNen.ToString());
			base.OnLoad(e);
		}
	}
}
