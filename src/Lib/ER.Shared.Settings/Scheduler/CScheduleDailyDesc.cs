/*
 * A daily schedule pattern that fires either every Interval days or on weekdays, on top of the
 * time and range state in CScheduleTimeAndRangeDesc. All constructors set Trigger and Interval
 * through Init. The copy constructor also copies base state through base(oth), but it does not
 * copy LastDayCheck itself. ToString builds a localized text from resource format strings.
 */
using System;
using System.Runtime.Serialization;

namespace ER.Shared.Settings.Scheduler
{
    using Properties;

    [Serializable]
    [DataContract(Namespace = "http://www.calnelia.com", Name = "ScheduleDaily")]
    public class CScheduleDailyDesc : CScheduleTimeAndRangeDesc,IScheduleDesc, ICloneable, Common.IDirtyIndicatorHost
    {
        public enum EnumDailyTrigger { EveryXDays, OnWeekdays }

        public CScheduleDailyDesc()
        {
            // By default the pattern fires every day, meaning every 1 day.
            Init(EnumDailyTrigger.EveryXDays, 1);
        }

        public CScheduleDailyDesc(CScheduleDailyDesc oth)
            : base(oth)
        {
            Init(oth.Trigger, oth.Interval);
        }

        public CScheduleDailyDesc(EnumDailyTrigger trigger,int interval)
        {
            Init(trigger, interval);
        }

        private void Init(EnumDailyTrigger trigger, int interval)
        {
            Interval = interval;
            Trigger = trigger;
        }

        public override string ToString()
        {
            string strType = null;

            switch( Trigger )
            {
                case EnumDailyTrigger.EveryXDays :
                    // Interval fills placeholder {0}, so an interval of 3 puts "3" into the
                    // resource text.
                    strType = String.Format(Resources.IDS_SCHEDULER_DAILY_EVERY_DAY,Interval);
                    break;
                case EnumDailyTrigger.OnWeekdays :
                    strType = Resources.IDS_SCHEDULER_DAILY_EVERY_WEEKDAY;
                    break;
                default:
                    // Reached only for values outside the enum, such as a cast integer.
                    strType = Resources.IDS_SCHEDULER_UNKNOWN_STATE;
                    break;
            }
            // The trigger text is wrapped in the general daily format.
            return String.Format(Resources.IDS_SCHEDULER_DAILY, strType);
        }



        [DataMember]
        public EnumDailyTrigger Trigger
        {
            get;
            set;
        }

        [DataMember]
        public int Interval
        {
            get;
            set;
        }

        [DataMember]
        public DateTime LastDayCheck { get; set; }
        #region ICloneable Members

        public object Clone()
        {
            return new CScheduleDailyDesc(this);
        }

        #endregion
        #region IDirtyIndicatorHost Members
        /// <summary>
        /// This indicator is neither passed to nor taken from other objects here, and nothing in
        /// this class marks it dirty.
        /// </summary>
        [NonSerialized]
        private Common.CDirtyIndicator m_dirty = new Common.CDirtyIndicator();

        public Common.CDirtyIndicator DirtyIndicator
        {
            get
            {
                return m_dirty;
            }
            set
            {
                m_dirty = value;
            }
        }

        #endregion


        /// <summary>
        /// Each call replaces LastDayCheck with the given range start, discarding the previous
        /// value.
        /// </summary>
        protected override void OnRangeStartSet(DateTime rangeStart)
        {
            LastDayCheck = rangeStart;
        }
    }
}
