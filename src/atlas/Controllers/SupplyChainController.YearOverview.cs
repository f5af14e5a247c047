/*
 * Builds a yearly supply-chain dashboard summary for the signed-in user's tenant. It starts from
 * the contracts and requirements the RBAC service exposes to that user, then narrows them to the
 * tenant. Contracts are kept when the requested year falls within their start and end years.
 * Requirement assessments are grouped by month and result, then spread over all twelve months.
 * Counts, totals and the monthly series are returned together in one 200 OK object.
 */
using System.Linq.Expressions;
using System.Security.Claims;
using System.Threading.Tasks;
using atlas.Models;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Quartz;

namespace atlas.Controllers
{
    public partial class SupplyChainController : Controller
    {
        /// <summary>
        /// NonAction stops MVC from routing requests to this method, so it runs only when other
        /// code calls it.
        /// </summary>
        [NonAction]
        public async Task<IActionResult> OnGet(int intYear)
        {
            // Both queries are already limited to what the user may see; the tenant filter below
            // narrows them further.
            var scIQ = _rbacService.FindByUser<SupplyChain>(User.Identity!.Name!);
            var qrIQ = _rbacService.FindByUser<Requirement>(User.Identity!.Name!);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // A contract spanning 2022 to 2024 is kept for intYear 2023. ToList loads the rows, so
            // the counts and sums below run in memory.
            var scAll = scIQ.AsNoTracking().Where(x => x.TenantsId == tenantId && (x.EndDate!.Value.Year >= intYear && x.StartDate!.Value.Year <= intYear)).Select(x => new
            {
                x.Status,
                x.StartDate,
                x.EndDate,
                x.ContractValue,
                x.FundedAmount,
                x.ActualCosts
            }).ToList();

            // This set has no date filter, so the implementation-status counts cover every year.
            var qrStatus = qrIQ.AsNoTracking().Where(x
                    => (x.ParentModule == "supplychain")
                    && x.TenantsId == tenantId)
                .Select(x => new { x.Status, x.LastAssessmentResult, x.DateLastAssessed }).ToList();

            // Grouping on month, year and result gives at most one row per month and result,
            // labelled with the same "MMM yyyy" format the loop below searches for.
            var qrByMonth = qrIQ.AsNoTracking().Where(x
                        => (x.ParentModule == "supplychain")
                        && x.TenantsId == tenantId
                        && x.DateLastAssessed!.Value.Year == intYear
                        && x.DateLastAssessed != null)
                    .GroupBy(t => new
                    {
                        month = t.DateLastAssessed!.Value.Month,
                        year = t.DateLastAssessed.Value.Year,
                        status = t.LastAssessmentResult
                    })
                    .Select(d => new { dt = $"{new DateTime(d.Key.year, d.Key.month, 1):MMM yyyy}", status = d.Key.status, count = d.Count() })
                    .ToList();

            List<dynamic> chartdata = [];
            // The loop runs twelve times, January to December, so months with no assessments still
            // appear with zero counts.
            for (DateTime dt = new DateTime(intYear, 1, 1); dt < new DateTime(intYear + 1, 1, 1); dt = dt.AddMonths(1))
            {
                string searchData = $"{new DateTime(dt.Year, dt.Month, 1):MMM yyyy}";
                int failCount = 0;
                int passedCount = 0;
                int partialCount = 0;

                // Because keys are unique, MinBy returns that single group or null. Results other
                // than Fail, Pass and Partial Pass are never counted.
                var cData = qrByMonth.Where(x => x.dt == searchData && x.status == "Fail").MinBy(x => x.dt);
                if (cData != null)
                    failCount = cData.count;

                var ccData = qrByMonth.Where(x => x.dt == searchData && x.status == "Pass").MinBy(x => x.dt);
                if (ccData != null)
                    passedCount = ccData.count;

                var pData = qrByMonth.Where(x => x.dt == searchData && x.status == "Partial Pass").MinBy(x => x.dt);
                if (pData != null)
                    partialCount = pData.count;

                chartdata.Add(new
                {
                    dt = searchData,
                    passed = passedCount,
                    failed = failCount,
                    partial = partialCount
                });
            }

            // Contract counts compare EndDate with today's date, not with intYear.
            dynamic retVal = new
            {
                atRisk = scAll.Count(x => x.EndDate > DateTime.Today.AddDays(30)),
                active = scAll.Count(x => x.EndDate >= DateTime.Today),
                terminatingSoon = scAll.Count(x => x.EndDate > DateTime.Today && x.EndDate < DateTime.Today.AddDays(30)),
                full = qrStatus.Count(x => x.Status == "Fully Implemented"),
                partial = qrStatus.Count(x => x.Status == "Partially Implemented"),
                fail = qrStatus.Count(x => x.Status == "Not Implemented"),
                progress = chartdata,
                ContractValue = scAll.Sum(x => x.ContractValue),
                FundedAmount = scAll.Sum(x => x.FundedAmount),
                BurnRate = scAll.Sum(x => x.ActualCosts)
            };

            return new OkObjectResult(retVal);
        }
    }
}
