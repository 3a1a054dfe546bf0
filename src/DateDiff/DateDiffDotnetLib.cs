/*
 * Computes the day difference with DateTime subtraction on the ordered dates, then restores the
 * sign from the original argument order.
 */
using System;

namespace DateDiffInDays.DateDiff
{
    class DateDiffDotnetLib : IDateDiff
    {
        public DateDiffDotnetLib(int y1, int m1, int d1, int y2, int m2, int d2)
            : base(y1, m1, d1, y2, m2, d2)
        {
            
        }

        public override int GetDifference()
        {
            DateTime endDt = new DateTime(yearSubsequent, monthSubsequent, daySubsequent);
            DateTime startDt = new DateTime(yearPreceding, monthPreceding, dayPreceding);

            TimeSpan ts = endDt - startDt;

            // The dates carry no time of day, so Days is the exact count.
            return ts.Days * (IsDate1AfterDate2 ? -1 : 1);
        }
    }
}
