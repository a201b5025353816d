namespace ER.Shared.Settings.Common
{
	/// <summary>
	/// Contract for placeholders inserted into templates; implemented by the library's callers
	/// </summary>
	public interface IPlaceholderDesc
	{
		/// <summary>
		/// Lookups compare this ignoring case; sorting uses the current culture.
		/// </summary>
		string DisplayName { get; }
	}
}
