namespace conditie
{
	public class Constants
	{
		// What the report picker hands back when no report is chosen.
		public const string cCancel = "@cancel";
		// Caption of the report picker for the rates reports.
		public const string cSelectRates = "Selecteer een tarievenrapport";
	}
}
