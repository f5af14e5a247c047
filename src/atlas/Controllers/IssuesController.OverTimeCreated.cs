/*
 * Counts, per calendar month, the issues that the calling user may see in the current tenant,
 * within an inclusive date range. A string picks which date column drives both the range filter
 * and the grouping. Each branch runs the same EF Core query against a different column. Any
 * unmatched value falls through to the DateCreated query. The result is a list of anonymous
 * objects with a "month/year" label and a count.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Asp.Versioning;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;





namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {



        /// <summary>
        /// Gets a list of issues per month over time, grouped by the chosen date field
        /// </summary>
        /// <param name="dvar">DueDate, DateCompleted, DateCreated or DateLastUpdated; any other value groups by DateCreated</param>
        [HttpGet]
        [Route("issues_over_time_created")]
        [Authorize(Policy = "Permission.Issues.Read")]
        public async Task<object> GetIssuesOverTimeCreated(DateTime dtStart, DateTime dtEnd, string dvar)
        {
            // The RBAC service narrows the issues to those this user may see, and the tenant
            // filter in each query is applied on top of that set.
            var result = _rbacService.FindByUser<issues>(User.Identity.Name);
            var tenantId = _requestContext.TenantId;
            if (dvar == "DueDate")
            {
                // Both bounds are inclusive. Grouping uses month and year together, so March 2023
                // and March 2024 give separate rows, "3/2023" and "3/2024", with no zero padding.
                // No ordering is applied to the rows.
                var counts = await result.AsNoTracking().Where(iss => iss.TenantsId == tenantId && iss.DueDate >= dtStart && iss.DueDate <= dtEnd)
              .GroupBy(iss => new { month = iss.DueDate.Month, year = iss.DueDate.Year })
              .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() })
              .ToListAsync();
                return counts;
            
            }
            
            if (dvar == "DateCompleted")
            {
                // DateCompleted is nullable, and rows where it is null fail the range comparison,
                // so only issues with a completion date are counted.
                var counts = await result.AsNoTracking().Where(iss => iss.TenantsId == tenantId && iss.DateCompleted >= dtStart && iss.DateCompleted <= dtEnd)
              .GroupBy(iss => new { month = iss.DateCompleted.Value.Month, year = iss.DateCompleted.Value.Year })
              .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() })
              .ToListAsync();
                return counts;
            
            }
            
            if (dvar == "DateCreated")
            {
            
            var counts = await result.AsNoTracking().Where(iss => iss.TenantsId == tenantId && iss.DateCreated >= dtStart && iss.DateCreated <= dtEnd)
          .GroupBy(iss => new { month = iss.DateCreated.Value.Month, year = iss.DateCreated.Value.Year })
          .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() })
          .ToListAsync();

            return counts;
            
            }

            if (dvar == "DateLastUpdated")
        {
        
        // Same pattern as above, on the nullable DateLastUpdated column.
        var counts = await result.AsNoTracking().Where(iss => iss.TenantsId == tenantId && iss.DateLastUpdated >= dtStart && iss.DateLastUpdated <= dtEnd)
          .GroupBy(iss => new { month = iss.DateLastUpdated.Value.Month, year = iss.DateLastUpdated.Value.Year })
          .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() })
          .ToListAsync();

        return counts;
        
        }
        {
        
        // Reached for any other dvar, including null, and gives the same result as the DateCreated
        // branch.
        var counts = await result.AsNoTracking().Where(iss => iss.TenantsId == tenantId && iss.DateCreated >= dtStart && iss.DateCreated <= dtEnd)
          .GroupBy(iss => new { month = iss.DateCreated.Value.Month, year = iss.DateCreated.Value.Year })
          .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() })
          .ToListAsync();

        return counts;
        
        }
        }
    }
}
