namespace IbvUsr
{
	/// <summary>
	/// The client's own captions for the object, relation and characteristic filters, and the
	/// captions of the three numbered filter columns (t232nr, t234nr, t236nr).
	/// </summary>
	public class cFilterNaam
	{
		public string obj1_naam { get; set; } = "";
		public string obj2_naam { get; set; } = "";
		public string obj3_naam { get; set; } = "";
		public string obj4_naam { get; set; } = "";
		public string obj5_naam { get; set; } = "";
		public string objreg1_naam { get; set; } = "";

		public string rel1_naam { get; set; } = "";
		public string rel2_naam { get; set; } = "";
		public string rel3_naam { get; set; } = "";
		public string rel4_naam { get; set; } = "";
		public string rel5_naam { get; set; } = "";
		public string rel6_naam { get; set; } = "";
		public string rel7_naam { get; set; } = "";
		public string rel8_naam { get; set; } = "";

		public string cp1_naam { get; set; } = "";
		public string cp2_naam { get; set; } = "";
		public string cp3_naam { get; set; } = "";

		public string t232nr { get; set; } = "";
		public string t234nr { get; set; } = "";
		public string t236nr { get; set; } = "";
	}
}
