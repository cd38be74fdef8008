namespace ConditieMetingModel
{
	/// <summary>
	/// The building (real-estate object) of a measurement card and the inspection details.
	/// </summary>
	public class VastgoedObject
	{
		public string i400code { get; set; }
		public string i600code { get; set; }
		public string i500code { get; set; }
		public string i600naam { get; set; }
		public string i600adres { get; set; }
		public string i600plaats { get; set; }
		public string i600postcode { get; set; }
		public string i500omschr { get; set; }
		public string inspecteur { get; set; }
		public string inspectiedatum { get; set; }
		public string omstandigheid { get; set; }
	}
}
