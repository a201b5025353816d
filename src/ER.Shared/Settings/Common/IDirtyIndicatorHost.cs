namespace ER.Shared.Settings.Common
{
	/// <summary>
	/// Contract for settings objects that mark a dirty indicator when they change
	/// </summary>
	public interface IDirtyIndicatorHost
	{
		/// <summary>
		/// Settable so that a container can hand its shared indicator to each item.
		/// </summary>
		CDirtyIndicator DirtyIndicator { get; set; }
	}
}
