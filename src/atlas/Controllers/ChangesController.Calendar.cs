/*
 * Counts the current user's change records for one calendar year, grouped by month, using
 * whichever date column the caller names. A role-filtered query over changes is narrowed to the
 * user's tenant and the chosen date's year, then grouped into month and year buckets. Each bucket
 * becomes a "month/year" label and a count. The query is returned unexecuted and runs only when
 * the result is enumerated.
 */
using Asp.Versioning;
using System.Diagnostics.CodeAnalysis;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public partial class ChangesController : Controller
{
#pragma warning restore IDE0046
    /// <summary>
    /// Both parameters come from the query string; strDateField must exactly match one of the case
    /// labels, including letter case.
    /// </summary>
    [HttpGet("GetCalendar")]
    public async Task<object> GetCalendar(int year, string strDateField)
    {
        // This queryable is the base of every branch, so any limit it applies carries into every
        // count.
        var queryable = _rbacService.FindByUser<Changes>(
            User.Identity.Name);

        // The tenant filter is applied on top of the role-filtered query, so a row must pass both
        // to be counted.
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Each case repeats the same filter, group and projection pipeline, differing only in the
        // date property it reads.
        switch (strDateField)
        {
            case "DateRequested":
                // The label has no zero padding: a month of 3 in year Y yields dt "3/Y". Months
                // with no matching rows produce no entry.
                return queryable.AsNoTracking()
                    .Where(ast => ast.TenantsId == tenantId &&
                                  ast.DateRequested.Year == year)
                    .GroupBy(ast => new
                    {
                        month = ast.DateRequested.Month,
                        year = ast.DateRequested.Year
                    })
                    .Select(d => new
                    {
                        dt = $"{d.Key.month}/{d.Key.year}",
                        count = d.Count()
                    });
            case "DateChangeApproved":
                // This date and the three that follow are nullable, so they are read through
                // .Value.
                return queryable.AsNoTracking()
                    .Where(ast => ast.TenantsId == tenantId && ast.DateChangeApproved.Value.Year == year)
                    .GroupBy(ast => new
                    {
                        month = ast.DateChangeApproved.Value.Month,
                        year = ast.DateChangeApproved.Value.Year
                    })
                    .Select(d => new
                    {
                        dt = $"{d.Key.month}/{d.Key.year}",
                        count = d.Count()
                    });
            case "DateWorkCompleted":
                return queryable.AsNoTracking()
                    .Where(ast => ast.TenantsId == tenantId && ast.DateWorkCompleted.Value.Year == year)
                    .GroupBy(ast => new
                    {
                        month = ast.DateWorkCompleted.Value.Month,
                        year = ast.DateWorkCompleted.Value.Year
                    })
                    .Select(d => new
                    {
                        dt = $"{d.Key.month}/{d.Key.year}",
                        count = d.Count()
                    });
            case "DateCreated":
                return queryable.AsNoTracking()
                    .Where(ast => ast.TenantsId == tenantId && ast.DateCreated.Value.Year == year)
                    .GroupBy(ast => new
                    {
                        month = ast.DateCreated.Value.Month,
                        year = ast.DateCreated.Value.Year
                    })
                    .Select(d => new
                    {
                        dt = $"{d.Key.month}/{d.Key.year}",
                        count = d.Count()
                    });
            case "DateLastUpdated":
                return queryable.AsNoTracking()
                    .Where(ast => ast.TenantsId == tenantId && ast.DateLastUpdated.Value.Year == year)
                    .GroupBy(ast => new
                    {
                        month = ast.DateLastUpdated.Value.Month,
                        year = ast.DateLastUpdated.Value.Year
                    })
                    .Select(d => new
                    {
                        dt = $"{d.Key.month}/{d.Key.year}",
                        count = d.Count()
                    });
            default:
                // An unrecognised field name is not treated as an error; the response is a 200
                // whose body is the name sent.
                return Ok(strDateField);
        }
    }
#pragma warning restore IDE0046
}
