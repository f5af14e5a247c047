using System.Globalization;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Date labels for the dashboard graphs.
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// The month's name for a month number 1-12 (3 gives "March").
        /// </summary>
        public static string MonthName(int month)
        {
            return CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month);
        }
    }
}
