/*
 * Builds a twelve-month dashboard of closed issues completed in a given year, split into late and
 * on-time counts. Two grouped queries over the caller's permitted, tenant-scoped issues each
 * produce a month label and a count. A loop then walks January to December and joins both lists on
 * that label, so months with no completions still appear with zero counts.
 */
using atlas.Models;
using atlas.Services;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using Asp.Versioning;
using Atlas.Entities;
using Atlas.Utilities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quartz;
using Quartz.Util;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        [HttpGet("dashboard_issues_by_year/{year}")]
        [MapToApiVersion("1.0")]
        [MapToApiVersion("2.0")]
        [RequiresPermission(FunctionalAreaConstants.IssueManagement, AccessLevel.Read)]
        public async Task<dynamic> GetDashboardIssuesByYear(int year)
        {
            // Starts from the issues this user may see; the tenant filter below narrows them
            // further.
            IQueryable<issues> query = _rbacService.FindByUser<issues>(User.Identity.Name, CancellationToken.None);
            var tenantId = _requestContext.TenantId;

            // Late means closed with the due date earlier than the completion date.
            var lateList = await query
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateCompleted.Value.Year == year && x.Status == "Closed" && x.DueDate < x.DateCompleted)
                .GroupBy(t => new { month = t.DateCompleted.Value.Month, year = t.DateCompleted.Value.Year })
                .Select(d => new
                {
                    dt = $"{new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}",
                    count = d.Count()
                })
                .ToListAsync();

            // On time means the due date is on or after the completion date.
            var onTimeList = await query
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateCompleted.Value.Year == year && x.Status == "Closed" && x.DueDate >= x.DateCompleted)
                .GroupBy(t => new { month = t.DateCompleted.Value.Month, year = t.DateCompleted.Value.Year })
                .Select(d => new
                {
                    dt = $"{new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}",
                    count = d.Count()
                })
                .ToListAsync();

            var result = new List<object>();
            // Runs twelve times, January 1 to December 1; the end bound only stops the loop after
            // December.
            for (DateTime month = new DateTime(year, 1, 1), end = new DateTime(year, 12, 31, 23, 59, 59); month <= end; month = month.AddMonths(1))
            {
                // Uses the same "MMM yyyy" format as the queries so the labels match.
                string dt = $"{new DateTime(month.Year, month.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int issuecount = 0;
                int completed = 0;
                // Each label occurs at most once per list, so MinBy returns that single entry or
                // null.
                var i1 = lateList.Where(x => x.dt == dt).MinBy(x => x.dt);
                if (i1 is not null)
                    completed = i1.count;
                var i2 = onTimeList.Where(x => x.dt == dt).MinBy(x => x.dt);
                if (i2 is not null)
                    issuecount = i2.count;
                // Here completed holds the late count and issuecount the on-time count, e.g. 3
                // late and 5 on time in March gives { "Mar 2024", 5, 3 }.
                result.Add(new { dt, issuecount, completed });
            }
            return result;
        }
    }
}
