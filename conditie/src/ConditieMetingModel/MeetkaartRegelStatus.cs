/*
 * Status of a MeetkaartRegel; LoadRules sets Verwerken, its only value.
 */
namespace ConditieMetingModel
{
	public enum MeetkaartRegelStatus
	{
		Verwerken
	}
}
