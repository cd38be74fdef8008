namespace IbvUsr
{
	/// <summary>
	/// Settings of the open project: photo and report folders, logo, number and date format,
	/// and the object in view.
	/// </summary>
	public class cProject
	{
		// The same defaults the main form falls back on when it has no project
		// (conditie.cs: decimal "." and date format "yyyy-MM-dd").
		public string sDecimal { get; set; } = ".";
		public string sDatum { get; set; } = "yyyy-MM-dd";

		// Folders end with a backslash by convention; the photo path is put in front of a
		// relative photo name as it is.
		public string sMapFoto { get; set; } = "";
		public string sMapRep { get; set; } = "";
		public string sFileLogo { get; set; } = "";

		// Object (I600) and sub-object (I500) in view.
		public string sI600 { get; set; } = "";
		public string sI500 { get; set; } = "";

		public bool bMuteer { get; set; }
		public bool bNen { get; set; }
	}
}
