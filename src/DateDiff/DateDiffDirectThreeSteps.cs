namespace DateDiffInDays.DateDiff
{
    /// <summary>
    /// Counts the days left in the first year, then adds the whole years between, then the days
    /// elapsed in the last year. No day-by-day stepping is done.
    /// </summary>
    class DateDiffDirectThreeSteps : IDateDiff
    {
        // Contains the sum of days of each month preceding the given
        private static readonly int[] daysUpToMonth = { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };

        // Contains the sum of days of each month preceding the given in a leap year
        private static readonly int[] daysUpToMonthLeapYear = { 0, 31, 60, 91, 121, 152, 182, 213, 244, 274, 305, 335 };

        public DateDiffDirectThreeSteps(int y1, int m1, int d1, int y2, int m2, int d2)
            : base(y1, m1, d1, y2, m2, d2)
        {
        }

        /// <summary>
        /// Calculates the number of days between the two dates.
        /// Uses simple additions and subtractions of the preceding date and the subsequent date
        /// </summary>
        /// <returns>
        /// The number of days between the two dates,
        /// Returning positive number if first date precedes the second
        /// Returning a negative number if first date is after the second date
        /// </returns>
        public override int GetDifference()
        {
            // Same year: the two dates' day-of-year values are subtracted directly.
            if (yearPreceding == yearSubsequent)
            {
                Logger.GetLogger().Log("Both years are equal");
                
                // Difference in same year can be calculated easily
                return GetDiffInDaysInSameYear(monthPreceding, dayPreceding, monthSubsequent, daySubsequent, DateDiffUtil.IsLeapYear(yearPreceding)) * (IsDate1AfterDate2 ? -1 : 1);
            }

            /*  Else we need to break the difference to several steps:
                    1) Take the remaining days from the given preceding date to its year end
                    2) Add 365 days or 366 days (if leap year) each time we reach a new year until
                    we are at one year before the year of the subsequent day
                    3) Add the days that passed in the year until the given subsequent day
            */
            int resultDays = 0;

            // 1) Days remaining in year of the preceding date
            resultDays = GetRemainingDaysInYear(monthPreceding, dayPreceding, DateDiffUtil.IsLeapYear(yearPreceding));
            // This mutates the field, so a second call on the same object starts from a later
            // year.
            yearPreceding++;
            Logger.GetLogger().Log("Step 1 : resultDays = " + resultDays);

            // 2) Count days for each year between the year of the preceding date to the subsequent date
            while (yearPreceding < yearSubsequent)
            {
                Logger.GetLogger().Log(yearPreceding + " < " + yearSubsequent + " - add " + (DateDiffUtil.IsLeapYear(yearPreceding) ? 366 : 365) + " years");
                resultDays += (DateDiffUtil.IsLeapYear(yearPreceding) ? 366 : 365); // Add 365 if not leap year, or add 366 if is leap year

                yearPreceding++;    // Step to next year until we reach year of subsequent date
            }
            // Example: from 2023-12-30 to 2025-01-02. Step 1 gives 365-(334+30)=1. Step 2 adds 366
            // for 2024, giving 367. Step 3 adds 0+2, giving 369.
            Logger.GetLogger().Log("Step 2 : resultDays = " + resultDays);
            // 3) Add the number of days that passed in the year of the subsequent date, until that date
            resultDays += GetDaysInYearTillDate(monthSubsequent, daySubsequent, DateDiffUtil.IsLeapYear(yearSubsequent));
            Logger.GetLogger().Log("Step 3 : resultDays = " + resultDays);

            // If the the given subsequent date was before the preceding date the result of the calculation will be negative
            return resultDays * (IsDate1AfterDate2 ? -1 : 1);
        }

        /// <summary>
        /// Returns day2's day-of-year minus day1's. The result is negative if date 2 is earlier.
        /// Example (non-leap year): March 1 to March 10 is 59-59+(10-1)=9.
        /// </summary>
        public int GetDiffInDaysInSameYear(int month1, int day1, int month2, int day2, bool isLeapYear)
        {
            if (isLeapYear)
            {
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: Year is leap year");
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: daysUpToMonthLeapYear[month2 - 1] = " + daysUpToMonthLeapYear[month2 - 1]);
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: daysUpToMonthLeapYear[month1 - 1] = " + daysUpToMonthLeapYear[month1 - 1]);
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: (day2 - day1) = " + (day2 - day1));
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: Result = " + (daysUpToMonthLeapYear[month2 - 1] - daysUpToMonthLeapYear[month1 - 1] + (day2 - day1)));
                return daysUpToMonthLeapYear[month2 - 1] - daysUpToMonthLeapYear[month1 - 1] + (day2 - day1);
            }
            else
            {
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: Year is not a leap year");
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: daysUpToMonth[month2 - 1] = " + daysUpToMonth[month2 - 1]);
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: daysUpToMonth[month1 - 1] = " + daysUpToMonth[month1 - 1]);
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: (day2 - day1) = " + (day2 - day1));
                Logger.GetLogger().Log("GetDiffInDaysInSameYear: Result = " + (daysUpToMonth[month2 - 1] - daysUpToMonth[month1 - 1] + (day2 - day1)));
                return daysUpToMonth[month2 - 1] - daysUpToMonth[month1 - 1] + (day2 - day1);
            }
        }

        /// <summary>
        /// Days after the given date up to and including December 31; the date itself is not
        /// counted. Example (non-leap year): December 30 gives 365-(334+30)=1. December 31 gives 0.
        /// </summary>
        public int GetRemainingDaysInYear(int month, int day, bool isLeapYear)
        {
            if (isLeapYear)
            {
                Logger.GetLogger().Log("GetRemainingDaysInYear: Year is leap year");
                Logger.GetLogger().Log("GetRemainingDaysInYear: daysUpToMonthLeapYear[month - 1] + day = " + (daysUpToMonthLeapYear[month - 1] + day));
                Logger.GetLogger().Log("GetRemainingDaysInYear: Result = " + (366 - (daysUpToMonthLeapYear[month - 1] + day)));
                return 366 - (daysUpToMonthLeapYear[month - 1] + day);
            }
            else
            {
                Logger.GetLogger().Log("GetRemainingDaysInYear: Year is not a leap year");
                Logger.GetLogger().Log("GetRemainingDaysInYear: daysUpToMonth[month - 1] + day = " + (daysUpToMonth[month - 1] + day));
                Logger.GetLogger().Log("GetRemainingDaysInYear: Result = " + (365 - (daysUpToMonth[month - 1] + day)));
                return 365 - (daysUpToMonth[month - 1] + day);
            }
        }

        /// <summary>
        /// Day-of-year of the date, counting January 1 as 1. Added to the "remaining" value, this
        /// gives a gap across a year boundary. Example: December 31 to January 1 is 0+1=1.
        /// </summary>
        public int GetDaysInYearTillDate(int month, int day, bool isLeapYear)
        {
            if (isLeapYear)
            {
                Logger.GetLogger().Log("GetDaysInYearTillDate: Year is leap year");
                Logger.GetLogger().Log("GetDaysInYearTillDate: Result = " + (daysUpToMonthLeapYear[month - 1] + day));
                return daysUpToMonthLeapYear[month - 1] + day;
            }
            Logger.GetLogger().Log("GetDaysInYearTillDate: Year is not a leap year");
            Logger.GetLogger().Log("GetDaysInYearTillDate: Result = " + (daysUpToMonth[month - 1] + day));
            return daysUpToMonth[month - 1] + day;
        }
    }
}
