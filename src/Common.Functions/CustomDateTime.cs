/*
 * Date helpers for month bounds and for the last tick of a day.
 */
using System;

namespace Common.Functions
{
    public static class CustomDateTime
    {
        public static DateTime FirstMonthDay(DateTime data)
        {
            return new DateTime(data.Year, data.Month, 1);
        }

        public static DateTime LastMonthDay(DateTime data)
        {
            // E.g. 2026-02-10 gives 2026-02-01, then 2026-03-01, then 2026-02-28, with the time of
            // day dropped.
            return FirstMonthDay(data).AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Ostatnia chwila dnia
        /// </summary>
        public static DateTime EndDay(DateTime data)
        {
            return data.Date.AddDays(1).AddTicks(-1);
        }
    }
}
