/*
 * A monthly schedule pattern that holds the selected months and days as lists, alongside the base
 * time and range state. Init creates empty lists. The copy constructor gives the copy its own
 * lists holding the same entries, so editing one object's lists does not affect the other.
 * ToString returns a fixed localized text and does not mention the selected months or days. The
 * dirty indicator is stored here but never marked or passed on by these members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


using C2Common;

namespace ER.Shared.Settings.Scheduler
{
    using Properties;

    [Serializable]
    [DataContract(Namespace = "http://www.calnelia.com", Name = "ScheduleMonthly")]
    public class CScheduleMonthlyDesc : CScheduleTimeAndRangeDesc, IScheduleDesc, ICloneable, Common.IDirtyIndicatorHost
    {
        public CScheduleMonthlyDesc()
        {
            Init();
        }

        public CScheduleMonthlyDesc(CScheduleMonthlyDesc oth)
            : base(oth)
        {
            // Fresh lists are created before copying, so the copy does not share the original's
            // list objects.
            Init();

            foreach (EnumMonths elem in oth.Months)
                Months.Add(elem);

            foreach (EnumDays elem in oth.Days)
                Days.Add(elem);
        }

        private void Init()
        {
            Months = new List<EnumMonths>();
            Days = new List<EnumDays>();
        }

        public override string ToString()
        {
            // Two patterns with different months or days produce the same text.
            return Resources.IDS_SCHEDULER_MONTHLY;
        }
     

        [DataMember]
        public List<EnumMonths> Months
        {
            get;
            set;
        }

        [DataMember]
        public List<EnumDays> Days
        {
            get;
            set;
        }

        #region ICloneable Members

        public object Clone()
        {
            return new CScheduleMonthlyDesc(this);
        }

        #endregion
        #region IDirtyIndicatorHost Members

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
    }
}
