/*
 * Moves a date to near the start or end of its day, dropping milliseconds; the result always has
 * Unspecified Kind.
 */
using System;

namespace DALDATIX.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime MaxCurrent(this DateTime current)
        {
            return new DateTime(current.Year, current.Month, current.Day, 23, 59, 59);
        }

        public static DateTime MinCurrent(this DateTime current)
        {
            // Uses 00:00:01, not midnight, so a value exactly at midnight falls before this bound.
            return new DateTime(current.Year, current.Month, current.Day, 0, 0, 1);
        }
    }
}
