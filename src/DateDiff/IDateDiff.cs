using System;

namespace DateDiffInDays.DateDiff
{
    /// <summary>
    /// All inherited classes will be used for calculation of difference in days between two dates.
    /// Each extender class will implement different algorithm in order to do so.
    /// </summary>
    abstract class IDateDiff
    {
        // Members shared by the inheriting classes
        protected int yearPreceding;   // Keeps the year of the preceding date
        protected int monthPreceding;  // Keeps the month of the preceding date
        protected int dayPreceding;    // Keeps the day of the preceding date

        protected int yearSubsequent;  // Keeps the year of the subsequent date
        protected int monthSubsequent; // Keeps the month of the subsequent date
        protected int daySubsequent;   // Keeps the day of the subsequent date

        // Calculates the difference between the dates
        public abstract int GetDifference();

        /// <summary>
        /// Both dates are validated before anything is stored, so a subclass never sees an
        /// impossible day or month. The pair is then reordered so the Preceding fields always hold
        /// the earlier date. Equal dates count as "not after", so date1 becomes the preceding one.
        /// </summary>
        protected IDateDiff(int y1, int m1, int d1, int y2, int m2, int d2)
        {
            if (!DateDiffUtil.IsDateValid(y1, m1, d1))
                throw new ArgumentException("Invalid date: " + y1 + "-" + m1 + "-" + d1);
            if (!DateDiffUtil.IsDateValid(y2, m2, d2))
                throw new ArgumentException("Invalid date: " + y2 + "-" + m2 + "-" + d2);

            // This flag is the only record of the original order. Every GetDifference multiplies
            // by -1 when it is set, so the subclasses can always count forward.
            IsDate1AfterDate2 = DateDiffUtil.IsAfterThan(y1, m1, d1, y2, m2, d2);

            yearSubsequent  = IsDate1AfterDate2 ? y1 : y2;
            monthSubsequent = IsDate1AfterDate2 ? m1 : m2;
            daySubsequent   = IsDate1AfterDate2 ? d1 : d2;
            
            yearPreceding  = IsDate1AfterDate2 ? y2 : y1;
            monthPreceding = IsDate1AfterDate2 ? m2 : m1;
            dayPreceding   = IsDate1AfterDate2 ? d2 : d1;
        }

        /// <summary>
        /// Determines whether date1 is after date2 or not
        /// </summary>
        public bool IsDate1AfterDate2 { get; private set; }
    }
}
