/*
 * Wraps one schedule pattern (Desc) together with an Active flag and a time zone. The known types
 * list the five pattern classes, and the pattern is serialized under the name "Pattern". The time
 * zone exists only as TimeZoneInfo's serialized string, which is the member actually serialized.
 * The TimeZoneInfo property converts in both directions and yields null for empty or unparsable
 * text. Setting DirtyIndicator also passes it to the pattern when the pattern hosts one. Only
 * Active marks the object dirty.
 */
using System;
using System.Runtime.Serialization;

using ER.Shared.Settings.Common;

namespace ER.Shared.Settings.Scheduler
{
    [Serializable]
    [KnownType(typeof(CScheduleDailyDesc))]
    [KnownType(typeof(CScheduleMonthlyDesc))]
    [KnownType(typeof(CScheduleWeeklyDesc))]
    [KnownType(typeof(CScheduleYearlyDesc))]
    [KnownType(typeof(CScheduleSimpleFromToDesc))]
    [DataContract(Namespace = "http://www.calnelia.com", Name = "Schedule")]
    public class CScheduleDesc : IDirtyIndicatorHost
    {
        public CScheduleDesc()
        {
            Active = false;
            Desc = null;
            // This clears the field initializer's local zone, so a default-constructed instance
            // has no time zone.
            TimeZoneInfo = null;
        }
        public CScheduleDesc(CScheduleDesc oth)
        {
            Active = oth.Active;

            if (oth.Desc != null)
                Desc = oth.Desc.Clone() as IScheduleDesc;

            if (oth.TimeZoneInfo != null)
                TimeZoneInfo = TimeZoneInfo.FromSerializedString(oth.TimeZoneInfo.ToSerializedString());
            else
                TimeZoneInfo = null;
        }

        #region Properties
        [DataMember]
        public bool Active
        {
            get { return m_active; }
            set
            {
                if (m_dirtyIndicator != null)
                    m_dirtyIndicator.IsDirty = true;

                m_active = value;
            }
        }

        public TimeZoneInfo TimeZoneInfo
        {
            get
            {
                if (String.IsNullOrEmpty(m_strTimeZoneInfo))
                    return null;
                try
                {
                    return TimeZoneInfo.FromSerializedString(m_strTimeZoneInfo);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    m_strTimeZoneInfo = null;
                    return;
                }
                m_strTimeZoneInfo = value.ToSerializedString();
            }
        }

        [DataMember]
        public string StringDescription
        {
            get
            {
                if (m_scheduleDesc == null)
                    return null;

                return m_scheduleDesc.ToString();
            }
            // The private setter exists only so serialization can write the member; incoming
            // values are discarded, because the text is always computed from the pattern.
            private set { }
        }

        [DataMember(Name = "Pattern")]
        public IScheduleDesc Desc
        {
            get { return m_scheduleDesc; }
            // Assigning a new pattern neither marks the object dirty nor gives the pattern the
            // current indicator.
            set { m_scheduleDesc = value; }
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            return new CScheduleDesc(this);
        }

        #endregion

        #region IDirtyIndicatorHost Members
        [NonSerialized]
        private CDirtyIndicator m_dirtyIndicator = new CDirtyIndicator();

        public CDirtyIndicator DirtyIndicator
        {
            get
            {
                return m_dirtyIndicator;
            }
            set
            {

                m_dirtyIndicator = value;

                // Patterns that do not host an indicator are skipped.
                if (m_scheduleDesc is IDirtyIndicatorHost)
                    (m_scheduleDesc as IDirtyIndicatorHost).DirtyIndicator = value;
            }
        }

        #endregion

        private bool m_active;
        private IScheduleDesc m_scheduleDesc;
        /// <summary>
        /// Data-contract deserialization does not run field initializers, so after loading this
        /// holds the stored string or null.
        /// </summary>
        [DataMember(Name = "TimeZoneInfo")]
        private string m_strTimeZoneInfo = TimeZoneInfo.Local.ToSerializedString();
    }
}
