/*
 * Fixed message texts as static read-only properties; each getter returns the same literal every
 * time, with no resource lookup behind it.
 */
namespace cm.Properties
{
	/// <summary>
	/// Message texts of the measurement-card functions.
	/// </summary>
	public class Resources
	{
		public static string conditie_Title { get { return "Conditiemeting"; } }
		public static string conditie_midlijn_not_found { get { return "Midlijn niet gevonden."; } }
		public static string conditie_regel_not_found { get { return "Regel niet gevonden."; } }
		public static string conditie_cm_no_object_records_found { get { return "Geen objectregels gevonden voor deze conditiemeting."; } }
	}
}
