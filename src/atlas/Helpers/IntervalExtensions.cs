using System.Globalization;

namespace atlas.Helpers
{
    public static class IntervalExtensions
    {
        /// <summary>
        /// The name of the period a date falls in, written so that names sort in time order:
        /// Monthly gives "2024-03" for any day of March 2024.
        /// </summary>
        public static string ToIntervalName(this DateTime date, Interval intervals)
        {
            return intervals switch
            {
                Interval.Monthly => date.ToString("yyyy-MM", CultureInfo.InvariantCulture),
                _ => throw new ArgumentOutOfRangeException(nameof(intervals), intervals, null)
            };
        }
    }
}
