using System.Collections.Generic;

namespace ConditieMetingModel
{
	/// <summary>
	/// One measurement card as written to and read from XML: the building, its rules and rooms.
	/// </summary>
	public class Meetkaart
	{
		public string nummer { get; set; }
		public string omschrijving { get; set; }
		public VastgoedObject vgo { get; set; }
		public List<MeetkaartRegel> regels { get; set; } = new List<MeetkaartRegel>();
		public List<Ruimte> ruimtes { get; set; } = new List<Ruimte>();
	}
}
