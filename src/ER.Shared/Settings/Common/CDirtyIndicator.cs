namespace ER.Shared.Settings.Common
{
	/// <summary>
	/// Flag shared by a settings container and its items; set when any of them changes
	/// </summary>
	public class CDirtyIndicator
	{
		/// <summary>
		/// Hosts only set this to true; the owner clears it, as the tests do.
		/// </summary>
		public bool IsDirty { get; set; }
	}
}
