namespace IbvUsr
{
	/// <summary>
	/// Start-up parameters: the ODBC connection string, the client code and the user.
	/// </summary>
	public class cParameters
	{
		public string sConnection { get; set; }
		public string sKlantCode { get; set; }
		public string sGebruiker { get; set; }
	}
}
