namespace conditie
{
	/// <summary>
	/// A selected object of the object list: code (I600), name (I500) and the tab it was on
	/// (0 = object list, 1 = extra tab).
	/// </summary>
	public class clObject
	{
		public string sI600 { get; set; }
		public string sI500 { get; set; }
		public int iTab { get; set; }
	}
}
