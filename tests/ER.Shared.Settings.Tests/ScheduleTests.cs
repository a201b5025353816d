/*
 * Tests the schedule patterns through CScheduleDesc. It checks each pattern's description text and
 * a round-trip that restores the concrete pattern type, the active flag and the time zone. It
 * covers deep cloning of the pattern and time zone, and clones of each pattern keeping their
 * settings. It also checks that the schedule passes its dirty indicator down to a date-range
 * pattern and that pattern's ranges.
 */
using System;
using System.Collections.Generic;
using C2Common;
using ER.Shared.Settings.Common;
using ER.Shared.Settings.Scheduler;
using Xunit;

namespace ER.Shared.Settings.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// Custom-range pattern with two one-day ranges; its description reports the count of two.
        /// </summary>
        private static CScheduleSimpleFromToDesc TwoRanges()
        {
            CScheduleSimpleFromToDesc ranges = new CScheduleSimpleFromToDesc();
            ranges.Add(new CRuleDateRange(new DateTime(2026, 1, 1), new DateTime(2026, 1, 2)));
            ranges.Add(new CRuleDateRange(new DateTime(2026, 2, 1), new DateTime(2026, 2, 2)));
            return ranges;
        }

        /// <summary>
        /// Each row pairs a pattern with the exact text that both its ToString and the read-back
        /// schedule's StringDescription must give.
        /// </summary>
        public static IEnumerable<object[]> Patterns()
        {
            yield return new object[] { new CScheduleDailyDesc(CScheduleDailyDesc.EnumDailyTrigger.EveryXDays, 3), "Runs daily, every 3 day(s)." };
            yield return new object[] { new CScheduleDailyDesc(CScheduleDailyDesc.EnumDailyTrigger.OnWeekdays, 1), "Runs daily, every weekday." };
            // The weekly text names only the interval, not the chosen days, and the monthly and
            // yearly texts name neither months nor days.
            yield return new object[] { new CScheduleWeeklyDesc { Interval = 2, DaysOfWeek = { DayOfWeek.Monday } }, "Runs weekly, every 2 week(s)." };
            yield return new object[] { new CScheduleMonthlyDesc { Months = { EnumMonths.March }, Days = { EnumDays.Day15 } }, "Runs monthly." };
            yield return new object[] { new CScheduleYearlyDesc { Months = { EnumMonths.December } }, "Runs yearly." };
            yield return new object[] { TwoRanges(), "Runs within custom date ranges: 2 range(s)." };
        }

        [Theory]
        [MemberData(nameof(Patterns))]
        public void PatternDescribesItselfAndIsSavedWithItsType(IScheduleDesc pattern, string expected)
        {
            // The time zone is set to UTC so the read-back can be compared by its zone Id.
            CScheduleDesc schedule = new CScheduleDesc { Active = true, Desc = pattern, TimeZoneInfo = TimeZoneInfo.Utc };

            CScheduleDesc read = Saved.RoundTrip(schedule);

            Assert.Equal(expected, pattern.ToString());
            // The serializer must restore the derived pattern type behind the interface-typed
            // Desc.
            Assert.IsType(pattern.GetType(), read.Desc);
            Assert.Equal(expected, read.StringDescription);
            Assert.True(read.Active);
            Assert.Equal(TimeZoneInfo.Utc.Id, read.TimeZoneInfo.Id);
        }

        [Fact]
        public void CloneCopiesPatternAndTimeZoneDeeply()
        {
            CScheduleYearlyDesc yearly = new CScheduleYearlyDesc { Months = { EnumMonths.May }, TimeType = CScheduleTimeAndRangeDesc.EnumTimeType.Range };
            TimeZoneInfo zone = TimeZoneInfo.CreateCustomTimeZone("Test/Plus2", TimeSpan.FromHours(2), "Plus2", "Plus2");
            CScheduleDesc schedule = new CScheduleDesc { Active = true, Desc = yearly, TimeZoneInfo = zone };

            CScheduleDesc clone = (CScheduleDesc)schedule.Clone();
            // Added after cloning; the clone still holds one month, which shows Months was copied
            // rather than shared.
            yearly.Months.Add(EnumMonths.June);

            CScheduleYearlyDesc clonedYearly = Assert.IsType<CScheduleYearlyDesc>(clone.Desc);
            Assert.NotSame(yearly, clonedYearly);
            Assert.Equal(new[] { EnumMonths.May }, clonedYearly.Months);
            Assert.Equal(CScheduleTimeAndRangeDesc.EnumTimeType.Range, clonedYearly.TimeType);
            Assert.Equal("Test/Plus2", clone.TimeZoneInfo.Id);
            Assert.True(clone.Active);

            // A null time zone is accepted and clones as null.
            schedule.TimeZoneInfo = null;
            Assert.Null(((CScheduleDesc)schedule.Clone()).TimeZoneInfo);
        }

        [Fact]
        public void CopiesOfEachPatternKeepTheirSettings()
        {
            DateTime start = new DateTime(2026, 6, 1);
            // LastDayCheck on the copy must equal the RangeStart given to the source before
            // cloning.
            CScheduleDailyDesc daily = (CScheduleDailyDesc)new CScheduleDailyDesc(CScheduleDailyDesc.EnumDailyTrigger.OnWeekdays, 4) { RangeStart = start }.Clone();
            CScheduleWeeklyDesc weekly = (CScheduleWeeklyDesc)new CScheduleWeeklyDesc { Interval = 3, DaysOfWeek = { DayOfWeek.Friday } }.Clone();
            CScheduleMonthlyDesc monthly = (CScheduleMonthlyDesc)new CScheduleMonthlyDesc { Months = { EnumMonths.April }, Days = { EnumDays.Day2 } }.Clone();
            CScheduleSimpleFromToDesc source = TwoRanges();
            // Active is set on the source and must survive Clone together with both ranges.
            source.Active = true;
            CScheduleSimpleFromToDesc ranges = (CScheduleSimpleFromToDesc)source.Clone();

            Assert.Equal(CScheduleDailyDesc.EnumDailyTrigger.OnWeekdays, daily.Trigger);
            Assert.Equal(4, daily.Interval);
            Assert.Equal(start, daily.LastDayCheck);
            Assert.Equal(3, weekly.Interval);
            Assert.Equal(new[] { DayOfWeek.Friday }, weekly.DaysOfWeek);
            Assert.Equal(new[] { EnumMonths.April }, monthly.Months);
            Assert.Equal(new[] { EnumDays.Day2 }, monthly.Days);
            Assert.True(ranges.Active);
            Assert.Equal(2, ranges.Count);
        }

        [Fact]
        public void HandsItsDirtyIndicatorToThePattern()
        {
            CDirtyIndicator indicator = new CDirtyIndicator();
            CScheduleSimpleFromToDesc ranges = TwoRanges();
            CScheduleDesc schedule = new CScheduleDesc { Desc = ranges };

            // The indicator is assigned after the pattern is attached, so the CScheduleDesc setter
            // must pass it to the pattern, which passes it on to the ranges it already holds.
            schedule.DirtyIndicator = indicator;
            foreach (CRuleDateRange range in ranges)
                range.AllDayEvent = true;

            Assert.True(indicator.IsDirty);
            Assert.Same(indicator, ranges.DirtyIndicator);
        }
    }
}
