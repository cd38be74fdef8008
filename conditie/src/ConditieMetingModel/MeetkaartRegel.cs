/*
 * Holds one rule of a measurement card as plain properties: codes, quantities and three
 * description texts, plus lists of text lines and photo paths. LoadRules fills it from the
 * database. The importers read it back and rewrite spnr and the list entries in place.
 */
using System.Collections.Generic;

namespace ConditieMetingModel
{
	/// <summary>
	/// One rule (defect line) of a measurement card.
	/// </summary>
	public class MeetkaartRegel
	{
		public string aspect { get; set; }
		public string BOEI { get; set; }
		public string eenheid { get; set; }
		public int hoeveelheid { get; set; }
		public string i200nr { get; set; }
		public string i202nr { get; set; }
		public string i640nr { get; set; }
		public int omvang { get; set; }
		public int spnr { get; set; }
		/// <summary>
		/// LoadRules always sets Verwerken, the only value of the enum.
		/// </summary>
		public MeetkaartRegelStatus Status { get; set; }
		public string t200code { get; set; }
		public string t202code { get; set; }
		public int t208code { get; set; }
		public string t214code { get; set; }
		public int t220code { get; set; }
		public int vwaarde { get; set; }
		public int bouwjaar { get; set; }
		public string t711omschr1 { get; set; }
		public string t711omschr2 { get; set; }
		public string t711omschr3 { get; set; }

		// Explanation lines and photo files of the rule; the lists always exist.
		private List<string> _toelichting = new List<string>();
		private List<string> _fotopaths = new List<string>();
		/// <summary>
		/// The lists have getters only, so callers change their contents but never replace the
		/// lists.
		/// </summary>
		public List<string> toelichting { get { return _toelichting; } }
		public List<string> fotopaths { get { return _fotopaths; } }
	}
}
