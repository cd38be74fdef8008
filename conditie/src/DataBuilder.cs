using System.Data;

namespace conditie
{
	/// <summary>
	/// Gives the standard-rule table (regel_ijk) that the reports and the XML export add when
	/// standard rules are on.
	/// </summary>
	public class DataBuilder
	{
		public string ConnectionString { get; set; }
		public string ClientName { get; set; }

		// No source for the rules is known here, so the table comes back without rows.
		public DataTable BuildRuleTable()
		{
			return new DataTable("regel_ijk");
		}
	}
}
