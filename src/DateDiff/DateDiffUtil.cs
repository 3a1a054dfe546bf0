using System;
using System.Windows;
using System.Windows.Controls;

namespace DateDiffInDays.DateDiff
{
    /// <summary>
    /// Contains static functions for utility calculations. Functions can be used for different algorithms.
    /// </summary>
    static class DateDiffUtil
    {
        /// <summary>
        /// Determines whether the given year is leap year or not.
        /// </summary>
        /// <param name="year">The year to check</param>
        /// <returns>Returns true for leap year, false otherwise</returns>
        public static bool IsLeapYear(int year)
        {
            // Gregorian rule. 2024 is a leap year; 1900 is not, because it is divisible by 100;
            // 2000 is, because it is divisible by 400. The rule is applied to every year,
            // including years before the Gregorian calendar was adopted.
            return year % 4 == 0 && (year % 100 != 0 || year % 400 == 0);
        }

        /// <summary>
        /// Determines whether date1 == date2.
        /// </summary>
        public static bool IsEqual(int y1, int m1, int d1, int y2, int m2, int d2) { return y1 == y2 && m1 == m2 && d1 == d2; }

        /// <summary>
        /// Determines whether date1 is before date2.
        /// </summary>
        public static bool IsBeforeThan(int y1, int m1, int d1, int y2, int m2, int d2)
        {
            // Compared field by field, most significant first. The inputs are assumed to be valid
            // dates; day values are not normalized.
            if (y1 < y2) return true;

            if (y1 > y2) return false;
            // y1 == y2
            if (m1 < m2) return true;

            if (m1 > m2) return false;
            // m1 == m2

            return d1 < d2;
        }

        /// <summary>
        /// Determines whether date1 is after date2.
        /// </summary>
        public static bool IsAfterThan(int y1, int m1, int d1, int y2, int m2, int d2)
        {
            if (y1 > y2) return true;

            if (y1 < y2) return false;
            // y1 == y2
            if (m1 > m2) return true;

            if (m1 < m2) return false;
            // m1 == m2

            return d1 > d2;
        }

        // Checks whether the given day is the last day in month
        public static bool IsLastDayInMonth(int year, int month, int day)
        {
            // Months outside 1..12 throw. A day above the month's length returns false, never
            // true.
            if (month < 1 || month > 12)
                throw new ArgumentOutOfRangeException();

            if (month == 1  && day == 31) return true; // January
            // The last day of February depends on the year: 29 in leap years, 28 otherwise.
            if (IsLeapYear(year) ? (month == 2 && day == 29) : (month == 2 && day == 28)) return true; // February
            if (month == 3  && day == 31) return true; // March
            if (month == 4  && day == 30) return true; // April
            if (month == 5  && day == 31) return true; // May
            if (month == 6  && day == 30) return true; // June
            if (month == 7  && day == 31) return true; // July
            if (month == 8  && day == 31) return true; // August
            if (month == 9  && day == 30) return true; // September
            if (month == 10 && day == 31) return true; // October
            if (month == 11 && day == 30) return true; // November
            if (month == 12 && day == 31) return true; // December

            return false;
        }

        /// <summary>
        /// Checks whether the given month is December
        /// </summary>
        public static bool IsLastMonthInYear(int month) { return month == 12; }

        /// <summary>
        /// Determines whether the given month is valid
        /// </summary>
        public static bool IsMonthValid(int month) { return 1 <= month && month <= 12; }

        /// <summary>
        /// Determines whether the given date is valid
        /// </summary>
        public static bool IsDateValid(int year, int month, int day)
        {
            if (day >= 1 && month == 1 && day <= 31) return true; // January
            if (IsLeapYear(year) ? (month == 2 && day <= 29) : (month == 2 && day <= 28)) return true; // February

            if (month == 3 && day <= 31) return true; // March
            if (month == 4 && day <= 30) return true; // April
            if (month == 5 && day <= 31) return true; // May
            if (month == 6 && day <= 30) return true; // June
            if (month == 7 && day <= 31) return true; // July
            if (month == 8 && day <= 31) return true; // August
            if (month == 9 && day <= 30) return true; // September
            if (month == 10 && day <= 31) return true; // October
            if (month == 11 && day <= 30) return true; // November
            if (month == 12 && day <= 31) return true; // December

            return false;
        }
    }
}
