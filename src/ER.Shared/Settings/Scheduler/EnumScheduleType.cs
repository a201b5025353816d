namespace ER.Shared.Settings.Scheduler
{
	/// <summary>
	/// Contains rule schedule types
	/// </summary>
	public enum EnumScheduleType
	{
		/// <summary>
		/// Simple is zero, the default. Later values depend on their order, so reordering them
		/// renumbers them.
		/// </summary>
		Simple = 0
		, Daily
		, Weekly
		, Monthly
		, Yearly
		, None
	}
}
