/*
 * Tests CRuleDateRange: inclusive ends, culture-formatted text, and AllDayEvent cutting both ends
 * to midnight, including ends assigned later. Also tests CRuleDateRangesList, which matches a time
 * that falls in any of its ranges, passes its dirty indicator to its ranges and clones them
 * deeply.
 */
using System;
using System.Globalization;
using System.Linq;
using ER.Shared.Settings.Common;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class DateRangeTests
    {
        [Fact]
        public void TimedRangeContainsItsEndsAndAllDayDropsTheTimes()
        {
            // The culture is pinned so that the expected month/day/year text does not depend on
            // the machine's settings.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            CRuleDateRange range = new CRuleDateRange(new DateTime(2026, 3, 1, 9, 30, 0), new DateTime(2026, 3, 5, 17, 0, 0));

            Assert.True(range.ContainsTimePoint(new DateTime(2026, 3, 1, 9, 30, 0)));
            Assert.True(range.ContainsTimePoint(new DateTime(2026, 3, 5, 17, 0, 0)));
            // Both ends are inclusive; one second past the end falls outside the range.
            Assert.False(range.ContainsTimePoint(new DateTime(2026, 3, 5, 17, 0, 1)));
            Assert.Equal("03/01/2026 09:30 - 03/05/2026 17:00", range.ToString());

            range.AllDayEvent = true;
            Assert.Equal(new DateTime(2026, 3, 1), range.DateFrom);
            Assert.Equal(new DateTime(2026, 3, 5), range.DateTo);
            Assert.Equal("03/01/2026 - 03/05/2026", range.ToString());

            // While AllDayEvent is on, an end assigned with a time of day is cut to midnight as it
            // is set.
            range.DateTo = new DateTime(2026, 3, 7, 23, 59, 0);
            Assert.Equal(new DateTime(2026, 3, 7), range.DateTo);
        }

        [Fact]
        public void ListAddsRemovesClonesAndMarksTheSharedIndicator()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            CDirtyIndicator indicator = new CDirtyIndicator();
            CRuleDateRangesList list = new CRuleDateRangesList { DirtyIndicator = indicator };
            CRuleDateRange march = new CRuleDateRange(new DateTime(2026, 3, 1), new DateTime(2026, 3, 2));
            CRuleDateRange may = new CRuleDateRange(new DateTime(2026, 5, 1), new DateTime(2026, 5, 2));

            list.Add(march);
            list.Add(may);
            list.Active = true;
            Assert.True(indicator.IsDirty);
            Assert.True(list.ContainsTimePoint(new DateTime(2026, 5, 1, 12, 0, 0)));
            Assert.False(list.ContainsTimePoint(new DateTime(2026, 4, 1)));
            // ToString writes each range's text followed by a semicolon, including after the last
            // one.
            Assert.Equal("03/01/2026 00:00 - 03/02/2026 00:00;05/01/2026 00:00 - 05/02/2026 00:00;", list.ToString());

            indicator.IsDirty = false;
            // A change to a range held by the list sets the list's indicator.
            march.DateTo = new DateTime(2026, 3, 3);
            Assert.True(indicator.IsDirty);

            CRuleDateRangesList clone = list.Clone();
            // Editing the clone's first range leaves the original's start unchanged, so Clone
            // copies the ranges rather than sharing them.
            clone.First().DateFrom = new DateTime(2020, 1, 1);
            Assert.True(clone.Active);
            Assert.Equal(2, clone.Count);
            Assert.Equal(new DateTime(2026, 3, 1), march.DateFrom);

            indicator.IsDirty = false;
            list.Remove(march);
            Assert.True(indicator.IsDirty);
            Assert.False(list.ContainsTimePoint(new DateTime(2026, 3, 1)));
        }
    }
}
