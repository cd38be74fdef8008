namespace Gdbc
{
	/// <summary>
	/// Holds the SQL dialect the statements are written in.
	/// </summary>
	public class QueryBuilder
	{
		public enum SqlDialects
		{
			T_SQL,
			MS_ACCESS
		}

		public SqlDialects SqlType { get; set; }
	}
}
