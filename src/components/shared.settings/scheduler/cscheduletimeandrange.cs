/*
 * Time-of-day and date-range settings shared by the weekly and yearly schedules: either all day or
 * a start and end time, and a start date with or without an end date. Setting RangeStart calls a
 * virtual hook so a subclass can react to it.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace ER.Shared.Settings.Scheduler
{
	[Serializable]
	[DataContract( Namespace = "http://www.calnelia.com", Name = "ScheduleTimeRange" )]
	public class CScheduleTimeAndRangeDesc : ICloneable
	{
		#region EnumTimeType enum
		public enum EnumTimeType
		{
			AllDay,
			Range
		}
		#endregion EnumTimeType enum

		#region EnumRangeType enum
		public enum EnumRangeType
		{
			NoEndDate,
			EndBy
		}
		#endregion EnumRangeType enum

		/// <summary>
		/// Defaults are all day, times from 09:00 to 17:00, no end date, and a range from
		/// DateTime.MinValue to DateTime.MaxValue.
		/// </summary>
		public CScheduleTimeAndRangeDesc()
		{
			TimeType = EnumTimeType.AllDay;
			TimeStart = new TimeSpan( 9, 0, 0 );
			TimeEnd = new TimeSpan( 17, 0, 0 );
			RangeType = EnumRangeType.NoEndDate;
			RangeStart = DateTime.MinValue;
			RangeEnd = DateTime.MaxValue;
		}

		public CScheduleTimeAndRangeDesc( CScheduleTimeAndRangeDesc oth )
		{
			// Setting RangeStart here and in the default constructor runs OnRangeStartSet, so an
			// override in a subclass runs before that subclass's constructor body.
			RangeEnd = oth.RangeEnd;
			RangeStart = oth.RangeStart;
			RangeType = oth.RangeType;
			TimeEnd = oth.TimeEnd;
			TimeStart = oth.TimeStart;
			TimeType = oth.TimeType;
		}

		#region Properties
		[DataMember]
		public EnumTimeType TimeType { get; set; }

		[DataMember]
		public EnumRangeType RangeType { get; set; }

		[DataMember]
		public TimeSpan TimeStart { get; set; }

		[DataMember]
		public TimeSpan TimeEnd { get; set; }

		private DateTime m_rangeStart;

		[DataMember]
		public DateTime RangeStart
		{
			get
			{
				return m_rangeStart;
			}

			set
			{
				m_rangeStart = value;
				OnRangeStartSet( m_rangeStart );
			}
		}

		[DataMember]
		public DateTime RangeEnd { get; set; }
		#endregion Properties

		#region ICloneable interface
		public object Clone()
		{
			return new CScheduleTimeAndRangeDesc( this );
		}
		#endregion ICloneable interface

		protected virtual void OnRangeStartSet( DateTime rangeStart )
		{
		}
	}
}
