/*
 * Target format of an e-mail: plain text (0) or HTML (1).
 */
namespace ER.Shared.Settings.Actions
{
	public enum EnumMailFormat
	{
		PlainText = 0
		, Html
	}
}
