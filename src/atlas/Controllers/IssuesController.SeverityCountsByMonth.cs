/*
 * Builds a twelve-month severity breakdown for one year of the current tenant's issues. The query
 * gets the issues this user may see from _rbacService, filters them by tenant, year and status
 * prefix, and counts them in the database per month and severity. A loop then walks January to
 * December, looks up four fixed severity labels for each month and puts zero where no row exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Asp.Versioning;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public partial class IssuesController : Controller
{
    /// <summary>
    /// Count the visible issues of the current tenant per month and severity level
    /// for the given year, restricted to statuses starting with the given value.
    /// Every month of the year is returned, with zero where nothing was found.
    /// </summary>
    private async Task<object> GetSeverityCountsByMonth(int year, string status)
    {
        var issues = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name, default);
        var tenantId = _requestContext.TenantId;

        // The query labels each group "MMM yyyy", the same format as the loop below; these labels
        // must match for the lookups to find any count.
        var counts = await issues
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId
                        && x.DateCreated.Value.Year == year
                        && x.Status.StartsWith(status))
            .GroupBy(t => new
            {
                month = t.DateCreated.Value.Month,
                year = t.DateCreated.Value.Year,
                severity = t.SeverityLevel
            })
            .Select(d => new
            {
                dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                severity = d.Key.severity,
                count = d.Count()
            })
            .ToListAsync();

        var result = new List<object>();
        // Because the end bound is the last second of December, the loop runs exactly twelve
        // times: December 1 passes, and January 1 of the next year stops it.
        for (DateTime month = new DateTime(year, 1, 1), end = new DateTime(year, 12, 31, 23, 59, 59);
             month <= end;
             month = month.AddMonths(1))
        {
            string dt = $"{new DateTime(month.Year, month.Month, 1, 0, 0, 0, 0):MMM yyyy}";

            int CountFor(string severity)
            {
                // Grouping makes each month and severity pair unique, so at most one row matches.
                // MinBy returns it, or null when nothing matches.
                var row = counts
                    .Where(x => x.dt == dt && x.severity == severity)
                    .MinBy(x => x.dt);
                return row != null ? row.count : 0;
            }

            int high = CountFor("I - High - Significant Deficiency");
            int moderate = CountFor("II - Moderate - Reportable Condition");
            int low = CountFor("III - Low - Other Weakness");
            int notAssigned = CountFor("IV - Not Assigned");

            // These property names become the field names of each entry in the response.
            result.Add(new { dt, high, moderate, low, notAssigned });
        }

        return result;
    }
}
