/*
 * Builds a twelve-month chart series of completed causal analyses for one year, limited to records
 * visible to the signed-in user and to that user's tenant. Two grouped queries count completions
 * per month, one where the due date is on or before completion and one where it is after, each
 * keyed by a "MMM yyyy" label. The loop then fills every month of the year, using zero where a
 * month has no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    public partial class CausalAnalysisController : Controller
    {
        [HttpGet("graph/{year}")]
        public async Task<object> GetGraph(int year)
        {
            var query = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);
            // Both filters add this tenant id on top of the user-scoped query.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            //1) group query for complete causal analysis
            var complete = query
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId
                    && x.DateCompleted.Value.Year == year
                    && x.Status == "Completed"
                    && x.DateDue <= x.DateCompleted)
                .GroupBy(t =>
                    new { t.DateCompleted.Value.Month, t.DateCompleted.Value.Year }
                )
                .Select(d => new { dt = String.Format("{0:MMM yyyy}", new DateTime(d.Key.Year, d.Key.Month, 1, 0, 0, 0, 0)), count = d.Count() }
                )
                .ToList();

            //2) group query for late causal analysis
            var late = query
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId
                    && x.DateCompleted.Value.Year == year
                    && x.Status == "Completed"
                    && x.DateDue > x.DateCompleted) //complete on time
                .GroupBy(t =>
                    new { t.DateCompleted.Value.Month, t.DateCompleted.Value.Year }
                )
                .Select(d => new { dt = String.Format("{0:MMM yyyy}", new DateTime(d.Key.Year, d.Key.Month, 1, 0, 0, 0, 0)), count = d.Count() }
                )
                .ToList();

            var result = new List<object>();
            // Stepping one month from January 1 ends after December, so exactly twelve entries
            // result, e.g. 2023 gives "Jan 2023" through "Dec 2023".
            for (DateTime dt = new DateTime(year, 1, 1); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
            {
                // Built with the same format as the query projections, since months are matched by
                // string equality.
                string mmfy = $"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int lateCount = 0;
                int completeCount = 0;
                // Grouping by month within one year leaves at most one match; MinBy yields null
                // for an empty month, so the count stays zero.
                var c = complete.Where(x => x.dt == mmfy).MinBy(x => x.dt);
                if (c != null)
                    completeCount = c.count;

                var l = late.Where(x => x.dt == mmfy).MinBy(x => x.dt);
                if (l != null)
                    lateCount = l.count;
                // onTimeCount takes the "late" list (due after completion) and laterCount the
                // "complete" list (due on or before completion).
                result.Add(new
                {
                    dt = mmfy,
                    onTimeCount = lateCount,
                    laterCount = completeCount
                });
            }

            return result;
        }
    }
}
