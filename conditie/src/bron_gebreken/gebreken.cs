namespace bron_gebreken
{
	/// <summary>Default-defects editor of the suite (see SuiteModuleForm).</summary>
	public class gebreken : conditie.SuiteModuleForm
	{
		public string sConnection = "";

		public gebreken() : base("Gebreken")
		{
		}
	}
}
