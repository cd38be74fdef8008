namespace ConditieMetingModel
{
	/// <summary>
	/// A room of the building on a measurement card.
	/// </summary>
	public class Ruimte
	{
		public string nummer { get; set; }
		public string omschrijving { get; set; }
	}
}
