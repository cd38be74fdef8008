using System;
using System.Data;

namespace objecten
{
	/// <summary>
	/// Edits the extended filter. The caller adds sCommand to its query as the loc_code of
	/// cm_loc_m_foto (conditie.Search.cs ApplySearch), so sCommand is the value entered. bSave is true
	/// only when the dialog ends with OK.
	/// </summary>
	public class filter_extended : SearchForm
	{
		public DataSet dsBronbestand;
		public IbvUsr.cFilterNaam cFilters;
		public string sExtendedFilter = "";
		public string sCommand = "";

		public filter_extended()
		{
			lblZoek.Text = "Filter:";
			this.Text = "Uitgebreid filter";
		}

		protected override void OnLoad(EventArgs e)
		{
			txtZoek.Text = sExtendedFilter;
			base.OnLoad(e);
		}

		protected override void btnOk_Click(object sender, EventArgs e)
		{
			base.btnOk_Click(sender, e);
			sExtendedFilter = sZoekstring;
			sCommand = sZoekstring.Trim();
		}
	}
}
