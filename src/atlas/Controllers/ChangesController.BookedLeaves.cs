/*
 * Builds a per-month chart series for one calendar year of the changes visible to the signed-in
 * user within their tenant. The dvar argument picks which date column places each change in a
 * month; the database query groups matching rows by month and status and counts them. Those groups
 * are then folded into twelve entries, each splitting the month's count into Complete and all
 * other statuses. An unrecognised dvar leaves the grouped data empty, so every month reports zero.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.Entities;
using Atlas.Models;
using Atlas.ServiceContracts;
using atlas.Models;

namespace atlas.Controllers
{
    public partial class ChangesController : Controller
    {
        [HttpGet("booked/{year}")]
        public async Task<object> GetBookedLeaves(int year, string dvar)
        {
            // The query starts from the rows the role-based service lets this user see; each
            // branch below adds the tenant and year filters.
            var changes = _rbacService.FindByUser<Changes>(User.Identity.Name);

            // Get user's tenant ID
            var user = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            int tenantId = user;

            // Get data and convert to List first
            var data = new List<Tuple<string, string, int>>().Select(t => 
                new { dt = t.Item1, status = t.Item2, count = t.Item3 }).ToList();

            if (dvar == "DateRequested")
            {
                // Only this date choice drops Cancelled changes. The label uses the same
                // month-year format as the loop below, because rows are matched to months by that
                // string.
                data = changes.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateRequested.Year == year && x.Status != "Cancelled").GroupBy(t => new { 
                    month = t.DateRequested.Month, 
                    year = t.DateRequested.Year, 
                    status = t.Status}) .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), status = d.Key.status, count = d.Count() }).ToList();
            }
            else if (dvar == "DateChangeApproved")
            {
                data = changes.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateChangeApproved.Value.Year == year).GroupBy(t => new { 
                    month = t.DateChangeApproved.Value.Month, 
                    year = t.DateChangeApproved.Value.Year, 
                    status = t.Status }).Select(d => new { 
                        dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), 
                        status = d.Key.status, count = d.Count() }).ToList();
            }
            else if (dvar == "DateWorkCompleted")
            {
                data = changes.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateWorkCompleted.Value.Year == year ).GroupBy(t => new { 
                    month = t.DateWorkCompleted.Value.Month, 
                    year = t.DateWorkCompleted.Value.Year, 
                    status = t.Status }).Select(d => new { 
                        dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), 
                        status = d.Key.status, count = d.Count() }).ToList();
            }


            var months = new List<object>();

            var firstDate = new DateTime(year, 1, 1);
            var lastDate = new DateTime(year, 12, 31, 23, 59, 59);
            // Runs twelve times, January through December; AddMonths past December moves into the
            // next year and ends the loop.
            while (firstDate <= lastDate)
            {
                string dt = string.Format("{0:MMM yyyy}", new DateTime(firstDate.Year, firstDate.Month, 1, 0, 0, 0, 0));

                var complete = 0;
                var completeItems = data.Where(x => x.dt == dt && x.status == "Complete");
                if (completeItems != null) { 
                    // Grouping includes status, so each month label has at most one Complete
                    // group; MinBy returns null when there is none, leaving complete at 0.
                    var completeItem = completeItems.MinBy(x => x.dt);
                    if (completeItem != null)
                        complete = completeItem.count; }

                var inprogress = 0;
                // All other statuses are summed, so groups of 3 and 2 give 5.
                var inprogressItems = data.Where(x => x.dt == dt && x.status != "Complete").Select(x => x.count).Sum();
                if (inprogressItems != 0)
                    inprogress = inprogressItems;

                // Months with no data are still added, so the result always has twelve entries in
                // calendar order.
                months.Add(new { dt, complete, inprogress });
                firstDate = firstDate.AddMonths(1);
            }

            return months;
        }
    }
}
