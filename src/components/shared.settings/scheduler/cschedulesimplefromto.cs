/*
 * Custom schedule made of an explicit list of date ranges plus an Active flag, described by the
 * number of ranges it holds.
 */
using System;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Scheduler
{
	[Serializable]
	[CollectionDataContract( Namespace = "http://www.calnelia.com", Name = "ScheduleSimpleFromTo" )]
	public class CScheduleSimpleFromToDesc : CRuleDateRangesList, IScheduleDesc, ICloneable
	{
		public CScheduleSimpleFromToDesc()
			:
			base()
		{
		}

		/// <summary>
		/// Adds the same range objects, so the copy shares them with the source, while Clone adds a
		/// clone of each range.
		/// </summary>
		public CScheduleSimpleFromToDesc( CScheduleSimpleFromToDesc oth )
		{
			foreach ( CRuleDateRange range in oth )
			{
				Add( range );
			}
			Active = oth.Active;
		}

		#region ICloneable Members

		public object Clone()
		{
			CScheduleSimpleFromToDesc newInstance = new CScheduleSimpleFromToDesc();
			newInstance.Active = this.Active;

			foreach ( CRuleDateRange range in this )
			{
				newInstance.Add( range.Clone() );
			}

			return newInstance;
		}

		#endregion

		public override string ToString()
		{
			// The range count goes into the inner resource format, whose result fills the outer
			// one.
			return string.Format( Properties.Resources.IDS_SCHEDULER_CUSTOM, string.Format( Properties.Resources.IDS_SCHEDULER_CUSTOM_RANGES, Count ) );
		}
	}
}
