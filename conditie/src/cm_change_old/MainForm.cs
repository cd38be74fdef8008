/*
 * Module form that, when loading, adds one labelled line per public field to the base form's
 * lstWaarden before the base load runs, so the list is filled before Load handlers see it;
 * sConnection is not listed.
 */
using System;

namespace cm_change_old
{
	/// <summary>Measurement-change module of the suite (see SuiteModuleForm): lists the measurement.</summary>
	public class MainForm : conditie.SuiteModuleForm
	{
		public string sConnection = "";
		public string sUser = "";
		public string sVersion = "";
		public string sVrijveld = "";
		public string sObj = "";
		public string sSub = "";
		public string sMk = "";
		public string sSendCode = "";

		public MainForm() : base("Meting wijzigen")
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			lstWaarden.Items.Add("gebruiker: " + sUser);
			lstWaarden.Items.Add("versie: " + sVersion);
			lstWaarden.Items.Add("vrij veld: " + sVrijveld);
			lstWaarden.Items.Add("object: " + sObj);
			lstWaarden.Items.Add("subobject: " + sSub);
			lstWaarden.Items.Add("meetkaart: " + sMk);
			lstWaarden.Items.Add("code: " + sSendCode);
			base.OnLoad(e);
		}
	}
}
