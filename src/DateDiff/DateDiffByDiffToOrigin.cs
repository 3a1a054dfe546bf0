using System;

namespace DateDiffInDays.DateDiff
{
    /// <summary>
    /// This algorithm uses the first date (1st January 0001) as a static origin. Number of days will be calculated
    /// from the given date to the first date. Then we will subtract each days count of each date. The result will be the difference in days.
    /// </summary>
    class DateDiffByDiffToOrigin : IDateDiff
    {
        // Contains the sum of days of each month preceding the given
        private static readonly int[] daysUpToMonth = {0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334};

        // Contains the sum of days of each month preceding the given in a leap year
        private static readonly int[] daysUpToMonthLeapYear = {0, 31, 60, 91, 121, 152, 182, 213, 244, 274, 305, 335};

        public DateDiffByDiffToOrigin(int y1, int m1, int d1, int y2, int m2, int d2)
            : base(y1, m1, d1, y2, m2, d2)
        {
        }

        /// <summary>
        /// Calculates the number of days between the two dates.
        /// </summary>
        /// <returns>
        /// The number of days between the two dates,
        /// Returning positive number if first date precedes the second
        /// Returning a negative number if first date is after the second date
        /// </returns>
        public override int GetDifference()
        {
            // daysOffset is the number of days between the earlier date and the static date of 1-1-1
            Logger.GetLogger().Log("Calling GetDaysOffsetFromOrigin with " + yearPreceding + "-" + monthPreceding + "-" + dayPreceding);
            // The sign is applied only at the end, so both offsets are counted from the same
            // origin and their difference is never negative before that.
            int daysOffset = GetDaysOffsetFromOrigin(yearPreceding, monthPreceding, dayPreceding);

            // daysOffset2 is the number of days between the latest date and the static date of 1-1-1
            Logger.GetLogger().Log("Calling GetDaysOffsetFromOrigin with " + yearSubsequent + "-" + monthSubsequent + "-" + daySubsequent);
            int daysOffset2 = GetDaysOffsetFromOrigin(yearSubsequent, monthSubsequent, daySubsequent);

            Logger.GetLogger().Log("-----------------------");
            Logger.GetLogger().Log("daysOffset = " + daysOffset);
            Logger.GetLogger().Log("daysOffset2 = " + daysOffset2);
            Logger.GetLogger().Log("Result = (daysOffset2 - daysOffset) = " + (daysOffset2 - daysOffset));

            // Calculating difference between numbers of days before both days. If first day was latest than the second, The result will return as negative.
            return (daysOffset2 - daysOffset) * (IsDate1AfterDate2 ? -1 : 1);
        }

        /// <summary>
        /// Gets the number of days from the start of the timeline of the civilization
        /// </summary>
        public static int GetDaysOffsetFromOrigin(int year, int month, int day)
        {
            // Dates before 0001-01-01 throw. Valid dates are assumed otherwise, because month - 1
            // indexes the tables directly.
            if (DateDiffUtil.IsBeforeThan(year, month, day, 1, 1, 1))
                throw new ArgumentException("Invalid date: " + year + "-" + month + "-" + day);

            int numOfLeapsYear;
			if (DateDiffUtil.IsLeapYear(year))
			{
                // The leap days counted are those in the full years before this one. That is why
                // the year is reduced by one before counting. This year's own February 29 is
                // covered by the leap-year month table.
                year--; // Prior to 1 January, so last year counts in the number of leap days
                Logger.GetLogger().Log("GetDaysOffsetFromOrigin: Year is leap year");
                Logger.GetLogger().Log("GetDaysOffsetFromOrigin: year = " + year);
                Logger.GetLogger().Log("GetDaysOffsetFromOrigin: numOfLeapsYear = " + (year / 4 - year / 100 + year / 400));
                // Leap years in 1..year: every 4th, minus every 100th, plus every 400th. Example
                // for year 2023: 505-20+5=490.
                numOfLeapsYear = year / 4 - year / 100 + year / 400;
                Logger.GetLogger().Log("GetDaysOffsetFromOrigin: year * 365 + numOfLeapsYear = " + ((year * 365) + numOfLeapsYear));
                Logger.GetLogger().Log("GetDaysOffsetFromOrigin: daysUpToMonthLeapYear[month - 1] + day - 1 = " + (daysUpToMonthLeapYear[month - 1] + day - 1));
                Logger.GetLogger().Log("GetDaysOffsetFromOrigin: Result = " + ((year * 365) + numOfLeapsYear + daysUpToMonthLeapYear[month - 1] + day - 1));
				// Example for 2024-03-01: 2023*365 + 490 + 60 + 1 - 1 = 738945. 0001-01-01 gives
				// 0, so offsets are zero-based. Day differences match those from DateTime.
				return (year * 365) + numOfLeapsYear + daysUpToMonthLeapYear[month - 1] + day - 1;
			}

            year--; // Prior to 1 January, so last year counts in the number of leap days
            Logger.GetLogger().Log("GetDaysOffsetFromOrigin: Year is not a leap year");
            Logger.GetLogger().Log("GetDaysOffsetFromOrigin: year = " + year);
            Logger.GetLogger().Log("GetDaysOffsetFromOrigin: numOfLeapsYear = " + (year / 4 - year / 100 + year / 400));
            numOfLeapsYear = year / 4 - year / 100 + year / 400;
            Logger.GetLogger().Log("GetDaysOffsetFromOrigin: year * 365 + numOfLeapsYear = " + ((year * 365) + numOfLeapsYear));
            Logger.GetLogger().Log("GetDaysOffsetFromOrigin: daysUpToMonth[month - 1] + day - 1 = " + (daysUpToMonth[month - 1] + day - 1));
            Logger.GetLogger().Log("GetDaysOffsetFromOrigin: Result = " + ((year * 365) + numOfLeapsYear + daysUpToMonth[month - 1] + day - 1));
            // Same formula for a non-leap year. Example for 0001-01-01: 0*365 + 0 + 0 + 1 - 1 = 0.
            return (year * 365) + numOfLeapsYear + daysUpToMonth[month - 1] + day - 1;
        }
    }
}
