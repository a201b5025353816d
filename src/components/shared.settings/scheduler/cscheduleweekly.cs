/*
 * Weekly schedule: the shared time-of-day and date-range settings plus the days of the week it
 * runs on and a week interval. New instances start with no days and an interval of 1, and the copy
 * constructor copies the base settings, the interval and the days into a new list, which Clone
 * relies on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ER.Shared.Settings.Common;

namespace ER.Shared.Settings.Scheduler
{
	[Serializable]
	[DataContract( Namespace = "http://www.calnelia.com", Name = "ScheduleWeekly" )]
	public class CScheduleWeeklyDesc : CScheduleTimeAndRangeDesc, IScheduleDesc, ICloneable, IDirtyIndicatorHost
	{
		[NonSerialized]
		private CDirtyIndicator m_dirty = new CDirtyIndicator();

		public CScheduleWeeklyDesc()
			: base()
		{
			Init();
		}

		public CScheduleWeeklyDesc( CScheduleWeeklyDesc oth )
			: base( oth )
		{
			Init();

			Interval = oth.Interval;

			foreach ( var day in oth.DaysOfWeek )
			{
				DaysOfWeek.Add( day );
			}
		}

		private void Init()
		{
			DaysOfWeek = new List<System.DayOfWeek>();
			Interval = 1;
		}

		#region Public properties

		[DataMember]
		public List<System.DayOfWeek> DaysOfWeek { get; set; }

		[DataMember]
		public int Interval { get; set; }

		#region IScheduleDesc Members

		public override string ToString()
		{
			// With Interval 2, the number 2 is formatted into the inner resource string, and that
			// text into the outer one.
			return string.Format( Properties.Resources.IDS_SCHEDULER_WEEKLY, string.Format( Properties.Resources.IDS_SCHEDULER_WEEKLY_EVERY_WEEKS, Interval ) );
		}

		#endregion

		#endregion

		#region ICloneable interface
		public new object Clone()
		{
			return new CScheduleWeeklyDesc( this );
		}
		#endregion ICloneable interface

		#region IDirtyIndicatorHost implementation
		public CDirtyIndicator DirtyIndicator
		{
			set
			{
				m_dirty = value;
			}

			get
			{
				return m_dirty;
			}
		}
		#endregion IDirtyIndicatorHost implementation
	}
}
