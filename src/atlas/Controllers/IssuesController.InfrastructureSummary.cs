/*
 * Builds two yearly issue reports for the current tenant, each starting from the issues that
 * _rbacService.FindByUser returns for the signed-in user. Summary groups by due-date month and
 * status in the database, then reshapes the counts into one row per calendar month with a field
 * for each status it knows. Summary02 groups by creation month and facility name and returns those
 * grouped rows as they are.
 */
using Asp.Versioning;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        [HttpGet("infrastructure/summary", Name = "Summary")]
        public async Task<object> Summary(int year)
        {
            // Only issues whose DueDate falls in the requested year are counted, and AsNoTracking
            // fits because the rows are only read.
            var query = _rbacService.FindByUser<issues>(User.Identity.Name).AsNoTracking().Where(x => x.TenantsId == _requestContext.TenantId && x.DueDate.Year == year);

            var issuesList = await query
            .GroupBy(t => new
            {
                Month = t.DueDate.Month,
                Year = t.DueDate.Year,                
                Status = t.Status
            })
            .Select(d => new
            {
                Month = string.Format("{0:MMM yyyy}", new DateTime(d.Key.Year, d.Key.Month, 1, 0, 0, 0, 0)),
                d.Key.Status,
                Total = d.Count()
            })
            .ToListAsync();

            var grouped = new List<object>();
            // currentDate starts on 1 January and moves forward one month at a time. endDate is 31
            // December 23:59:59, so the loop runs twelve times, from Jan through Dec.
            var currentDate = new DateTime(year, 1, 1);
            var endDate = new DateTime(year, 12, 31, 23, 59, 59);
            while (currentDate <= endDate)
            {
                var dt = string.Format("{0:MMM yyyy}", new DateTime(currentDate.Year, currentDate.Month, 1, 0, 0, 0, 0));
                // Each counter starts at zero, so a month with no issues in a given status reports
                // 0 rather than leaving the field out.
                var draft = 0;
                var Open = 0;
                var Closed = 0;
                var Delayed = 0;                
                var PendingDecom = 0;
                var SupplyChain = 0;
                var VendorDependency = 0;
                var Exception = 0;
                var Cancelled = 0;
                var PendingScreening = 0;
                var PendingVerification = 0;
                var PendingApproval = 0;

                // Each lookup matches one exact status string, and MinBy returns null when no row
                // matches. Because a month and status pair occurs at most once, each lookup takes
                // that single row's Total. Statuses not spelled exactly as listed here are not
                // counted in any field.
                var d = issuesList.Where(x => x.Month == dt && x.Status == "Delayed").MinBy(x => x.Month); if (d != null) { Delayed = d.Total; }
                var d1 = issuesList.Where(x => x.Month == dt && x.Status == "Pending Decommission").MinBy(x => x.Month); if (d1 != null) { PendingDecom = d1.Total; }
                var d2 = issuesList.Where(x => x.Month == dt && x.Status == "Supply Chain/Procurement Dependency").MinBy(x => x.Month); if (d2 != null) { SupplyChain = d2.Total; }
                var d3 = issuesList.Where(x => x.Month == dt && x.Status == "Vendor Dependency for Fix").MinBy(x => x.Month); if (d3 != null) { VendorDependency = d3.Total; }
                var d4 = issuesList.Where(x => x.Month == dt && x.Status == "Cancelled").MinBy(x => x.Month); if (d4 != null) { Cancelled = d4.Total; }
                var d5 = issuesList.Where(x => x.Month == dt && x.Status == "Exception/Waiver").MinBy(x => x.Month); if (d5 != null) { Exception = d5.Total; }
                var d6 = issuesList.Where(x => x.Month == dt && x.Status == "Closed").MinBy(x => x.Month); if (d6 != null) { Closed = d6.Total; }
                var d7 = issuesList.Where(x => x.Month == dt && x.Status == "Draft").MinBy(x => x.Month); if (d7 != null) { draft = d7.Total; }
                var d8 = issuesList.Where(x => x.Month == dt && x.Status == "Open").MinBy(x => x.Month); if (d8 != null) { Open = d8.Total; }
                var d9 = issuesList.Where(x => x.Month == dt && x.Status == "Pending Screening").MinBy(x => x.Month); if (d9 != null) { PendingScreening = d9.Total; }
                var d10 = issuesList.Where(x => x.Month == dt && x.Status == "Pending Verification").MinBy(x => x.Month); if (d10 != null) { PendingVerification = d10.Total; }
                var d11 = issuesList.Where(x => x.Month == dt && x.Status == "Pending Approval").MinBy(x => x.Month); if (d11 != null) { PendingApproval = d11.Total; }

                // Every row carries the month label and all twelve status counts, so callers get
                // the same shape for every month.
                grouped.Add(new
                {
                    Month = dt,                    
                    Closed,
                    draft,
                    Open,
                    PendingDecom,
                    SupplyChain,
                    VendorDependency,
                    Delayed,
                    Cancelled,
                    Exception,
                    PendingScreening,
                    PendingVerification,
                    PendingApproval

                });

                currentDate = currentDate.AddMonths(1);
            }

            return grouped;
        }

        /// <summary>
        /// Summary02 filters and groups by DateCreated instead of DueDate, and splits the counts by
        /// the facility's name instead of by status.
        /// </summary>
        [HttpGet("infrastructure/summary/inProgress", Name = "Summary02")]
        public async Task<object> Summary02(int year)
        {
            var query = _rbacService.FindByUser<issues>(User.Identity.Name).AsNoTracking().Where(x => x.TenantsId == _requestContext.TenantId && x.DateCreated.Value.Year == year);

            var issuesList = await query
            .GroupBy(t => new
            {
                month = t.DateCreated.Value.Month,
                year = t.DateCreated.Value.Year,
                facility = t.Facility.Name
            })
            .Select(d => new
            {
                dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                d.Key.facility,
                count = d.Count()
            })
            .ToListAsync();


            // Only month and facility pairs that have issues appear here, because, unlike Summary,
            // this method adds no empty months or zero rows.
            return issuesList;
        }
    }
}
