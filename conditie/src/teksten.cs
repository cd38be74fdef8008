namespace conditie
{
	/// <summary>
	/// Floating window with the texts of the focused object: _ChangeObject shows the first table
	/// of the DataSet, or nothing for null.
	/// </summary>
	public class teksten : locatie_gebrek
	{
		public teksten()
		{
			this.Text = "teksten";
		}
	}
}
