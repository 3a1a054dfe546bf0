namespace DateDiffInDays.DateDiff
{
    /// <summary>
    /// This algorithm is used to increment the preceding date until it reached the subsequent date. 
    /// The numbers of days needed in order to get from one date to another will be the delta.
    /// </summary>
    class DateDiffByIncrement : IDateDiff
    {
        private int days;   // The number of days between the preceding date and the subsequent date

        public DateDiffByIncrement(int y1, int m1, int d1, int y2, int m2, int d2)
            : base(y1, m1, d1, y2, m2, d2)
        {
        }

        /// <summary>
        /// Calculates the difference between the dates
        /// </summary>
        public override int GetDifference()
        {
            // The counter is reset because the method can run more than once on the same object.
            // That only works if the Preceding fields have not already been advanced past the
            // subsequent date by an earlier call.
            days = 0;
            
            // This loop mutates the Preceding fields in place. After it finishes they equal the
            // subsequent date, so calling again returns 0. It runs in time linear in the gap:
            // about 365 iterations per year.
            while (DateDiffUtil.IsBeforeThan(yearPreceding, monthPreceding, dayPreceding, yearSubsequent, monthSubsequent, daySubsequent))
            {
                days++;
                IncreasePrecedingDateByOneDay();
            }
            // If the the given subsequent date was before the preceding date the result of the calculation will be negative
            return days * (IsDate1AfterDate2 ? -1 : 1);
        }

        /// <summary>
        /// Advances the Preceding fields to the next calendar day. It rolls over the month at the
        /// month's last day and over the year after the 31st of December.
        /// </summary>
        private void IncreasePrecedingDateByOneDay()
        {
            // Check if need to advance to month or year
            if (DateDiffUtil.IsLastDayInMonth(yearPreceding, monthPreceding, dayPreceding))
            {
                if (DateDiffUtil.IsLastMonthInYear(monthPreceding))
                {
                    monthPreceding = 1;
                    dayPreceding = 1;
                    yearPreceding++;
                    // The caller has already counted this day, so the logged count includes it.
                    Logger.GetLogger().Log("Reached year: " + yearPreceding + " - Days: " + days);
                }
                else
                {               // End of month - Advance to next month
                    dayPreceding = 1;
                    monthPreceding++;
                }
            }
            else
                dayPreceding++;
        }
    }
}
