namespace IbvUsr
{
	/// <summary>
	/// Field names shared by the programs.
	/// </summary>
	public class definities
	{
		public const string t92a = "T92A";
	}
}
