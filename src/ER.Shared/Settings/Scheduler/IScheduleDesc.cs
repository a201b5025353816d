using System;

namespace ER.Shared.Settings.Scheduler
{
	/// <summary>
	/// Contract for schedule patterns (daily, weekly, monthly, yearly, custom ranges)
	/// </summary>
	public interface IScheduleDesc : ICloneable
	{
	}
}
