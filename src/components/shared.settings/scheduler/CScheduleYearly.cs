/*
 * Yearly schedule: the shared time-of-day and date-range settings plus the list of months it runs
 * in. Copying goes through the copy constructor, which copies the base settings and then the
 * months into a new list, and Clone uses it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ER.Shared.Settings.Common;
using C2Common;

namespace ER.Shared.Settings.Scheduler
{
	[Serializable]
	[DataContract( Namespace = "http://www.calnelia.com", Name = "ScheduleYearly" )]
	public class CScheduleYearlyDesc : CScheduleTimeAndRangeDesc, IScheduleDesc, ICloneable, IDirtyIndicatorHost
	{
		/// <summary>
		/// Neither serialization mechanism writes this field, and deserialization skips the
		/// initializer, so a deserialized instance has a null indicator until one is assigned.
		/// </summary>
		[NonSerialized]
		private CDirtyIndicator m_dirty = new CDirtyIndicator();

		public CScheduleYearlyDesc()
			: base()
		{
			Init();
		}

		public CScheduleYearlyDesc( CScheduleYearlyDesc oth )
			: base( oth )
		{
			Init();

			foreach ( EnumMonths month in oth.Months )
			{
				Months.Add( month );
			}
		}

		private void Init()
		{
			Months = new List<EnumMonths>();
		}

		#region Public properties

		[DataMember]
		public List<EnumMonths> Months { get; set; }

		#endregion

		#region ICloneable interface

		public new object Clone()
		{
			return new CScheduleYearlyDesc( this );
		}

		#endregion

		#region IScheduleDesc Members

		public override string ToString()
		{
			return Properties.Resources.IDS_SCHEDULER_YEARLY;
		}

		#endregion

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
