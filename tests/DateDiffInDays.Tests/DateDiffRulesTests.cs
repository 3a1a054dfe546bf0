/*
 * Checks the calendar rules that the date algorithms build on: the Gregorian leap-year test, and
 * refusal of dates that cannot exist.
 */
using System;
using DateDiffInDays.DateDiff;
using Xunit;

namespace DateDiffInDays.Tests
{
    /// <summary>
    /// The calendar rules that the algorithms rest on
    /// </summary>
    public class DateDiffRulesTests
    {
        [Fact]
        public void LeapYearsFollowTheGregorianRule()
        {
            // 1900 is divisible by 100 but not by 400, so it is not a leap year.
            Assert.False(DateDiffUtil.IsLeapYear(1900));
            Assert.True(DateDiffUtil.IsLeapYear(2000));
            Assert.True(DateDiffUtil.IsLeapYear(2024));
        }

        [Fact]
        public void ImpossibleDatesAreRefused()
        {
            // 2023 is not a leap year, so February has no 29th.
            Assert.Throws<ArgumentException>(() => new DateDiffByIncrement(2023, 2, 29, 2024, 1, 1));
            Assert.Throws<ArgumentException>(() => DateDiffByDiffToOrigin.GetDaysOffsetFromOrigin(0, 12, 31));
            Assert.Throws<ArgumentOutOfRangeException>(() => DateDiffUtil.IsLastDayInMonth(2024, 13, 1));
        }
    }
}
