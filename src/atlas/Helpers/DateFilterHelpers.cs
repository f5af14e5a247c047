/*
 * Narrows an issues query to an inclusive date range on one chosen date column and sorts ascending
 * by that same column.
 */
using System.Linq;
using atlas.Models;

namespace atlas.Helpers;

public static class DateFilterHelpers
{
    public static IQueryable<issues> IssueDateFilter(IQueryable<issues> query, string? dateField, DateTime dtStart, DateTime dtEnd)
    {
        // dateField must match exactly and case-sensitively, so "DueDate", null or any unlisted
        // name falls through to filtering and sorting by DateCreated. Both bounds are inclusive,
        // so an end value at midnight excludes later times that day.
        if (dateField == "dueDate")
            query = query.Where(t => t.DueDate >= dtStart && t.DueDate <= dtEnd).OrderBy(x => x.DueDate);
        else if (dateField == "dateCompleted")
            query = query.Where(t => t.DateCompleted >= dtStart && t.DateCompleted <= dtEnd).OrderBy(x => x.DateCompleted);
        else if (dateField == "dateLastUpdated")
            query = query.Where(t => t.DateLastUpdated >= dtStart && t.DateLastUpdated <= dtEnd).OrderBy(x => x.DateLastUpdated);
        else if (dateField == "vendorLastUpdate")
            query = query.Where(t => t.VendorLastUpdate >= dtStart && t.VendorLastUpdate <= dtEnd).OrderBy(x => x.VendorLastUpdate);
        else if (dateField == "dateFirstDetected")
            query = query.Where(t => t.DateFirstDetected >= dtStart && t.DateFirstDetected <= dtEnd).OrderBy(x => x.DateFirstDetected);
        else
            query = query.Where(t => t.DateCreated >= dtStart && t.DateCreated <= dtEnd).OrderBy(x => x.DateCreated);
        return query;
    }
}
