using System.Data;

namespace gewogen
{
	/// <summary>
	/// Weighted scores of measurement rows, looked up by the callers per row key (ts_code)
	/// for the weighting (weging) and score.
	/// </summary>
	public class score
	{
		// No rule for the weighting is known here, so the table comes back without rows and
		// the lists keep their own values.
		public DataTable _GewogenScore(DataTable dtRegels, DataTable dtFilter)
		{
			DataTable dt = new DataTable("gewogenscore");
			dt.Columns.Add("ts_code", typeof(string));
			dt.Columns.Add("weging", typeof(string));
			dt.Columns.Add("score", typeof(string));
			return dt;
		}
	}
}
