namespace ER.Shared.Settings
{
	/// <summary>
	/// Contains contract for descritpion parts used in rule description
	/// </summary>
	public interface IDescriptionPart
	{
		string Value { get; }
		/// <summary>
		/// Nested parts form a tree. Unlike Value, this property can be set.
		/// </summary>
		CDescription Children { get; set; }
	}
}
