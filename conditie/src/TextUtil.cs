namespace conditie
{
	public static class TextUtil
	{
		/// <summary>
		/// Doubles single quotes so the text can sit inside a quoted SQL literal. Null gives "".
		/// </summary>
		public static string Onderstreep(string s)
		{
			return s == null ? "" : s.Replace("'", "''");
		}
	}
}
