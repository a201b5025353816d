/*
 * Tells whether a user filter targets the sender (0) or a recipient (1).
 */
namespace ER.Shared.Settings.Filters
{
	public enum EnumPersonType
	{
		Sender = 0
		, Recipient
	}
}
