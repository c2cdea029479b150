using System;

namespace DALDATIX.Extensions
{
    /// <summary>
    /// Helpers for filter-style checks where an unset value on one side never makes the check fail.
    /// </summary>
    public static class ComparerExtensions
    {
        /// <summary>
        /// Bounds are inclusive on both ends; an unset value counts as in range. Example: 5 between
        /// 1 and 5 is true.
        /// </summary>
        public static bool IsBetween<T>(this T? value, T first, T end) where T : struct, IComparable
        {
            if (!value.HasValue)
            {
                return true;
            }

            if (value.Value.CompareTo(first) >= 0 && value.Value.CompareTo(end) <= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An unset other means no filter, so the result is true whatever value holds; a set other
        /// needs an equal set value.
        /// </summary>
        public static bool HasValueAndEquals<T>(this T? value, T? other) where T : struct, IComparable
        {
            //test if the other is not set
            if (!other.HasValue)
            {
                return true;
            }

            //other has a value, test if value is set & equals value
            if (value.HasValue)
            {
                return value.Value.CompareTo(other) == 0;
            }

            return false;
        }

        /// <summary>
        /// Case-sensitive substring test. Both blank gives true, blank value with filled other
        /// gives false, filled value with blank other gives true.
        /// </summary>
        public static bool HasValueAndContains(this string value, string other)
        {
            //if both is not set
            if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(other))
            {
                return true;
            }

            //other is filled, but value is not -> false
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            //value is filled, but other is not -> true as return is not an issue
            if (string.IsNullOrEmpty(other))
            {
                return true;
            }

            //test if value contains other
            return value.Contains(other);
        }

        /// <summary>
        /// Same rules as HasValueAndContains, but both sides are upper-cased first so case is
        /// ignored.
        /// </summary>
        public static bool HasValueAndContainsWithoutCase(this string value, string other)
        {
            //if both is not set
            if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(other))
            {
                return true;
            }

            //other is filled, but value is not -> false
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            //value is filled, but other is not -> true as return is not an issue
            if (string.IsNullOrEmpty(other))
            {
                return true;
            }

            //test if value contains other
            return value.ToUpper().Contains(other.ToUpper());
        }
    }
}
