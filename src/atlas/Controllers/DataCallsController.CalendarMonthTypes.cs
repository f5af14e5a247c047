/*
 * Builds a year's month-by-month counts of completed data calls for the caller's tenant, split by
 * how the due date compares with the completion date. Two queries group matching rows by
 * completion month under a "MMM yyyy" label. A loop then walks all twelve months and joins both
 * lists by that label, so months with no rows still appear with zero counts.
 */
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using atlas.Models;

namespace atlas.Controllers
{
    public partial class DataCallsController : Controller
    {

        [NonAction]
        public async Task<object> GetCalendarMonthTypes(int year)
        {
            // The user's permitted calls are narrowed to their own tenant in each query below.
            var dataCalls = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Completed calls whose due date is on or before the completion date.
            var q = dataCalls
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateCompleted.Value.Year == year &&
                            x.Status == "Completed" && x.DateDue <= x.DateCompleted);

            var results = q.GroupBy(t => new {month = t.DateCompleted.Value.Month, year = t.DateCompleted.Value.Year})
                .Select(d => new {dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count()})
                .ToList();

            // Completed calls whose due date is after the completion date.
            var q2 = dataCalls
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateCompleted.Value.Year == year &&
                            x.Status == "Completed" && x.DateDue > x.DateCompleted);

            var late = q2.GroupBy(t => new { month = t.DateCompleted.Value.Month, year = t.DateCompleted.Value.Year })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() })
                .ToList();
            
            var ret = new List<object>();

            // Steps one month at a time from January, giving twelve entries.
            for (var dt = new DateTime(year, 1, 1); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
            {
                var t = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0));
                var count = 0;
                var lateCount = 0;
                // Grouping by month and year leaves at most one match per label, and the result is
                // null when there is none.
                var onTime = results.Where(x => x.dt == t).MinBy(x => x.dt);
                if (onTime != null)
                {
                    // The first query's count goes into lateCount.
                    lateCount = onTime.count;
                }
                
                var lateTime = late.Where(x => x.dt == t).MinBy(x => x.dt);
                if (lateTime != null)
                {
                    // The second query's count goes into count.
                    count = lateTime.count;
                }
                
                ret.Add(new {dt = t.ToString(), count, lateCount});

            }

            return ret;
            

        }

    }
}
