/*
 * Date ranges used by rules. CRuleDateRange is one span whose From and To bounds are both
 * inclusive, plus an all-day flag. CRuleDateRangesList holds several ranges and an Active flag,
 * and reports whether any range contains a given time. The list gives its CDirtyIndicator to each
 * range on Add and again whenever its own indicator is replaced, so a setter call on any member
 * range marks the whole list dirty. The indicator fields are NonSerialized, and the setters check
 * them for null before use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using ER.Shared.Settings.Common;

namespace ER.Shared.Settings
{
    [Serializable, DataContract(Namespace = "http://www.calnelia.com", Name = "RuleDateRange")]
    public class CRuleDateRange : IDirtyIndicatorHost
    {
        private DateTime m_dateFrom;
        private DateTime m_dateTo;
        private Boolean m_bAllDayEvent;

        [NonSerialized]
        private CDirtyIndicator m_dirtyIndicator = new CDirtyIndicator();

        /// <summary>
        /// The default range runs from today's midnight to tomorrow's midnight and is all-day.
        /// Fields are assigned directly here, so the new object is not marked dirty.
        /// </summary>
        public CRuleDateRange()
        {
            m_dateFrom = DateTime.Today;
            m_dateTo = DateTime.Today + new TimeSpan(1, 0, 0, 0);
            m_bAllDayEvent = true;
        }

        /// <summary>
        /// The values are kept as given: times are not truncated and From is not checked against
        /// To.
        /// </summary>
        public CRuleDateRange(DateTime dateFrom, DateTime dateTo)
        {
            m_dateFrom = dateFrom;
            m_dateTo = dateTo;
            m_bAllDayEvent = false;
        }
        public bool ContainsTimePoint(DateTime dateTime)
        {
            // Both ends are inclusive. For an all-day range from day D to day D+1, D+1 at 00:00 is
            // contained but D+1 at 00:01 is not.
            if ((dateTime >= m_dateFrom) && (dateTime <= m_dateTo))
                return true;
            else
                return false;
        }

        #region Properties
        [DataMember]
        public DateTime DateFrom
        {
            get
            {
                return m_dateFrom;
            }
            set
            {
                if (m_dirtyIndicator != null)
                    m_dirtyIndicator.IsDirty = true;

                m_dateFrom = value;
                // Truncation to midnight happens only while AllDayEvent is already true, so the
                // order of assignments matters.
                AdjustDateToAllDayEventFlag(ref m_dateFrom);
            }
        }

        [DataMember]
        public DateTime DateTo
        {
            get
            {
                return m_dateTo;
            }
            set
            {
                if (m_dirtyIndicator != null)
                    m_dirtyIndicator.IsDirty = true;

                m_dateTo = value;
                AdjustDateToAllDayEventFlag(ref m_dateTo);
            }
        }

        [DataMember]
        public Boolean AllDayEvent
        {
            get
            {
                return m_bAllDayEvent;
            }
            set
            {
                if (m_dirtyIndicator != null)
                    m_dirtyIndicator.IsDirty = true;

                m_bAllDayEvent = value;
                // Turning the flag on truncates both stored bounds. Turning it off leaves them at
                // midnight; it does not restore earlier times.
                AdjustDateToAllDayEventFlag(ref m_dateFrom);
                AdjustDateToAllDayEventFlag(ref m_dateTo);
            }
        }
        #endregion
        public override string ToString()
        {
            if (m_bAllDayEvent)
            {
                return String.Format("{0} - {1}", m_dateFrom.ToShortDateString(), m_dateTo.ToShortDateString());
            }
            else
            {
                return String.Format("{0} {1} - {2} {3}",
                    m_dateFrom.ToShortDateString(),m_dateFrom.ToString("HH:mm"),
                    m_dateTo.ToShortDateString(), m_dateTo.ToString("HH:mm"));
                
            }
        }
        private void AdjustDateToAllDayEventFlag(ref DateTime datetime)
        {
            if (m_bAllDayEvent)
                datetime = new DateTime(datetime.Year, datetime.Month, datetime.Day, 0, 0, 0);
        }
        /// <summary>
        /// AllDayEvent is assigned first, so the copied bounds pass through the same truncation.
        /// The clone keeps the fresh indicator its constructor created, and these setters mark that
        /// indicator dirty.
        /// </summary>
        public CRuleDateRange Clone()
        {
            CRuleDateRange res = new CRuleDateRange()
            {
                AllDayEvent = AllDayEvent,
                DateFrom = DateFrom,
                DateTo = DateTo
            };
            return res;
        }

        #region IDirtyIndicatorHost Members

        public Common.CDirtyIndicator DirtyIndicator
        {
            get
            {
                return m_dirtyIndicator;
            }
            set
            {
                m_dirtyIndicator = value;
            }
        }

        #endregion
    }

    [Serializable]
    public class CRuleDateRangesList : IDirtyIndicatorHost, IEnumerable<CRuleDateRange>
    {
        private bool m_bIsActive;
        
        public bool Active
        {
            get
            {
                return m_bIsActive;
            }
            set
            {
                if (m_dirtyIndicator != null)
                    m_dirtyIndicator.IsDirty = true;

                m_bIsActive = value;
            }
        }

        public bool ContainsTimePoint(DateTime dateTime)
        {
            foreach (CRuleDateRange desc in m_data)
            {
                if (desc.ContainsTimePoint(dateTime))
                    return true;
            }
            return false;
        }

        public void Add(CRuleDateRange desc)
        {
            if (m_dirtyIndicator != null)
                m_dirtyIndicator.IsDirty = true;

            // This replaces whatever indicator desc held before, so later edits to desc mark this
            // list dirty.
            desc.DirtyIndicator = m_dirtyIndicator;
            m_data.Add(desc);
        }
        public void Remove(CRuleDateRange desc)
        {
            if (m_dirtyIndicator != null)
                m_dirtyIndicator.IsDirty = true;

            // The removed range still references this list's indicator.
            m_data.Remove(desc);
        }

        public int Count
        {
            get { return m_data.Count; }
        }

        /// <summary>
        /// Each clone goes straight into m_data, so it keeps the indicator its own Clone created
        /// rather than the new list's. Active is copied; the dirty state is not.
        /// </summary>
        public CRuleDateRangesList Clone()
        {
            CRuleDateRangesList result = new CRuleDateRangesList();
            foreach (CRuleDateRange elem in this)
                result.m_data.Add(elem.Clone());

            result.m_bIsActive = this.m_bIsActive;
            return result;
        }

        public override String ToString()
        {
            StringBuilder result = new StringBuilder();
            foreach (CRuleDateRange desc in m_data)
            {
                result.Append(desc.ToString());
                // Every range, the last included, is followed by ";".
                result.Append(";");
            }
            return result.ToString();
        }

        #region IDirtyIndicatorHost Members

        public Common.CDirtyIndicator DirtyIndicator
        {
            get
            {
                return m_dirtyIndicator;
            }
            set
            {
                m_dirtyIndicator = value;

                // Existing ranges are switched to the new indicator, so dirty tracking stays
                // shared.
                m_data.ForEach(x => { x.DirtyIndicator = value; });
            }
        }

        #endregion


        #region IEnumerable<CRuleDateRange> Members

        public IEnumerator<CRuleDateRange> GetEnumerator()
        {
            return m_data.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_data.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Empties the list without marking it dirty.
        /// </summary>
        public void Clear()
        {
            m_data.Clear();
        }

        private List<CRuleDateRange> m_data = new List<CRuleDateRange>();

        [NonSerialized]
        private CDirtyIndicator m_dirtyIndicator = new CDirtyIndicator();
    }
}
