namespace ER.Shared.Settings
{
	/// <summary>
	/// Stores C2SR file tags as constants
	/// </summary>
	public static class FileTags
	{
		/// <summary>
		/// This is a public const, so it is compiled into referencing assemblies, which must be
		/// rebuilt after a change.
		/// </summary>
		public const string UniqueFilename = "[C0DE2FILE05943]";
	}
}
