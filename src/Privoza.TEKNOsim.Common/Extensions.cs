/*
 * Extension methods shared by the Common and UI libraries: an empty-text test, number parsing in
 * the current culture, and the day of a simulation year shown as a date.
 */
using System;

namespace Privoza.TEKNOsim.Common
{
    public static class Extensions
    {
        public static bool IsEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        public static double ToDouble(this string text)
        {
            // Text that holds no number in the current culture gives 0.
            double value = 0;
            double.TryParse(text, out value);
            return value;
        }

        public static string FormatDate(this double day)
        {
            // Day 1 is 1 January of a year of 365 days; a fraction of a day is dropped.
            return new DateTime(2001, 1, 1).AddDays(Math.Floor(day) - 1).ToString("M");
        }
    }
}
