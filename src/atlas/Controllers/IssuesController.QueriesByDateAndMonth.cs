/*
 * Builds report data from the issues the RBAC service exposes to the current user, always
 * restricted to the request's tenant. Each query filters by a date range, groups and counts in the
 * database, and returns untyped lists. The cost report then fills every month of the year in
 * memory. All three methods are marked NonAction, so only other controller code calls them.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.Models;
using atlas.Models;
using System.Threading.Tasks;
using System.Linq;
using Asp.Versioning;
using Newtonsoft.Json;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {

        [NonAction]
        public async Task<object> QueryIssues(DateTime dtStart, DateTime dtEnd)
        {
            var tenantId = _requestContext.TenantId;
            // Gives one row per severity and status pair. Both due-date bounds are inclusive.
            var counts = await _rbacService
                .FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DueDate >= dtStart && x.DueDate <= dtEnd)
                .GroupBy(x => new { x.SeverityLevel, x.Status })
                .Select(d => new { d.Key.Status, d.Key.SeverityLevel, count = d.Count() })
                .ToListAsync();
            return counts;
        }

        [NonAction]
        public async Task<object> QueryIssuesGroupByMonth(int year)
        {
            var tenantId = _requestContext.TenantId;
            var costCounts = await _rbacService
                .FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year)
                .GroupBy(x => new { month = x.DateCreated.Value.Month, year = x.DateCreated.Value.Year, cost = (decimal)x.CostEstimate })
                .Select(d => new { dt = $"{new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}", d.Key.cost, count = d.Count() })
                .ToListAsync();

            var result = new List<object>();

            DateTime start = new DateTime(year, 01, 01);
            DateTime end = new DateTime(year, 12, 31, 23, 59, 59);

            // Runs twelve times, from January to December, so months without issues still appear
            // with a total of 0.
            for (DateTime date = start; date <= end; date = date.AddMonths(1))
            {
                var s = $"{new DateTime(date.Year, date.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                decimal total = 0.0m;

                // Matches on the formatted month label, which must be built the same way as the
                // label in the query.
                var monthCosts = costCounts.Where(x => x.dt == s).ToList();
                for (int i = 0; i < monthCosts.Count(); i++)
                    total += monthCosts[i].cost * monthCosts[i].count;

                result.Add(new { dt = s, total });
            }
            return result;
        }

        [NonAction]
        public async Task<object> QueryIssuesGroupByMonth(int year, string status)
        {
            var tenantId = _requestContext.TenantId;
            var counts = await _rbacService
                .FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year && x.Status == status)
                .GroupBy(x => new { month = x.DateCreated.Value.Month, slevel = x.SeverityLevel })
                .Select(d => new { dt = $"{new DateTime(year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}", d.Key.slevel, count = d.Count() })
                .ToListAsync();
            return counts;
        }
    }
}
