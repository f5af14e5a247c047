/*
 * Three endpoints feed the data call dashboard. Each starts from the data calls the role-based
 * service returns for the signed-in user, keeps only those of the user's tenant, and reads them
 * without change tracking. The counts endpoint groups one due year by status; the two list
 * endpoints return still-open calls with the lead shown as "Last, First", ordered by due date.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Models;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    /// <summary>
    /// API controller for managing data calls.
    /// </summary>
    public partial class DataCallsController : Controller
    {
        /// <summary>
        /// Gets data call overview counts grouped by status for the selected year.
        /// </summary>
        [HttpGet("overview-counts/{year}")]
        public async Task<object> overviewCounts(int year)
        {
            IQueryable<datacalls> query = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            // The tenant filter below applies on top of the role-based query, so a row must pass
            // both.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Only one row per distinct status is loaded, and both counts below are then worked
            // out in memory from this list.
            var grouped = query.AsNoTracking()
                .Where(x => x.DateDue.Year == year && x.TenantsId == tenantId)
                .GroupBy(x => new { x.Status })
                .Select(x => new { x.Key.Status, Count = x.Count() })
                .ToList();

            // Every status other than Completed and Cancelled adds to this sum, including Closed
            // and a null status. For example, Open 3, Closed 2 and Cancelled 1 give 5.
            var activeCount = grouped
                .Where(x => x.Status != "Completed" && x.Status != "Cancelled")
                .Sum(x => x.Count);

            // Grouping gives at most one Completed row, and FirstOrDefault yields 0 when there is
            // none.
            var closedCount = grouped
                .Where(x => x.Status == "Completed")
                .Select(x => x.Count)
                .FirstOrDefault();

            // Cancelled calls are in neither count.
            return new
            {
                Active = activeCount,
                Closed = closedCount
            };
        }

        /// <summary>
        /// Gets recent data call activity for the data call dashboard table.
        /// </summary>
        [HttpGet("recent-data-call-activity")]
        public async Task<object> recentDataCallActivity()
        {
            IQueryable<datacalls> query = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Includes everything due up to the current UTC time, oldest due first, and leaves out
            // Completed, Closed and Cancelled.
            return query.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateDue <= DateTime.UtcNow && x.Status != "Completed" && x.Status != "Closed" && x.Status != "Cancelled")
                .Select(x => new
                {
                    Title = x.Title,
                    Lead = x.DataCallLead.LastName + ", " + x.DataCallLead.FirstName,
                    LeadId = x.DataCallLeadId,
                    DueDate = x.DateDue,
                    Id = x.Id
                })
                .OrderBy(x => x.DueDate)
                .ToList();
        }

        /// <summary>
        /// Gets data calls due in the next 30 days for the dashboard table.
        /// </summary>
        [HttpGet("due-current-month")]
        public async Task<object> dueCurrentMonth()
        {
            IQueryable<datacalls> query = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The window starts after local midnight today, so a call due exactly at 00:00 today
            // is left out. It ends at 00:00 thirty days on, and a call due at that moment is
            // included.
            return query.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateDue > DateTime.Today && x.DateDue <= DateTime.Today.AddDays(30) && x.Status != "Completed" && x.Status != "Closed" && x.Status != "Cancelled")
                .Select(x => new
                {
                    Title = x.Title,
                    Lead = x.DataCallLead.LastName + ", " + x.DataCallLead.FirstName,
                    LeadId = x.DataCallLeadId,
                    DueDate = x.DateDue,
                    Id = x.Id
                })
                .OrderBy(x => x.DueDate)
                .ToList();
        }
    }
}
