/*
 * Builds one anonymous object for the policy dashboard from the policies and requirements the
 * signed-in user can see under role-based access, limited to that user's tenant. Policy rows feed
 * the expiry and approval counts. Requirements whose parent module is "policies" feed the
 * implementation counts. Requirements assessed in the given year are grouped into monthly pass,
 * fail and partial-pass tallies.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    /// <summary>
    /// Controller for managing policies.
    /// </summary>
    public sealed partial class PoliciesController : Controller
    {
        [HttpGet("policy-dashboard-data")]
        /// <summary>
        /// Retrieves policy dashboard data for a specific year.
        /// </summary>
        /// <param name="intYear">The year for which to retrieve policy dashboard data.</param>
        /// <returns>An object containing the policy dashboard data.</returns>
        public async Task<object> GetPolicyDashboardData(int intYear)
        {
            // Both queries are scoped by user name first, and the tenant id fetched next narrows
            // each of them further, so rows from other tenants never reach the counts.
            var query = _rbacService.FindByUser<policies>(User.Identity.Name);
            var requirementQuery = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Only active policies are loaded, with just status and expiry date; the expiry counts
            // at the end are worked out in memory against today's date.
            var results = query.AsNoTracking().Where(x => x.Status == "Active" && x.TenantsId == tenantId).Select(x => new { x.Status, x.ExpirationDate }).ToList();

            // Policies created in the requested year; whether DateApproved is set splits them into
            // the drafted and awaiting-review counts.
            var results2 = query.AsNoTracking().Where(x => x.DateCreated.Value.Year == intYear && x.TenantsId == tenantId).Select(x => new { x.Status, x.DateApproved }).ToList();
            var results3 = requirementQuery.AsNoTracking().Where(x => x.ParentModule == "policies" && x.TenantsId == tenantId).Select(x => new { x.Status, x.LastAssessmentResult, x.DateLastAssessed }).ToList();

            // Grouping by month, year and result gives each month label and result at most one
            // row, e.g. three failed assessments in one month become a single row with that label,
            // "Fail" and count 3. Unlike results3, this is not limited by parent module.
            var results5 = requirementQuery.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateLastAssessed.Value.Year == intYear && x.DateLastAssessed != null).GroupBy(t => new
            {
                month = t.DateLastAssessed.Value.Month,
                year = t.DateLastAssessed.Value.Year,
                status = t.LastAssessmentResult
            }).Select(d => new
            { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1)), status = d.Key.status, count = d.Count() }).ToList();

            var results6 = new List<object>();

            // All twelve months of the year are walked, so months without assessments still appear
            // with zero counts.
            for (var dt = new DateTime(intYear, 1, 1); dt < new DateTime(intYear + 1, 1, 1); dt = dt.AddMonths(1))
            {
                // Uses the same format string as the grouped rows, so the label comparisons below
                // can match.
                var dt1 = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1));
                int intFail = 0;
                int intPass = 0;
                int intPartialPass = 0;

                // MinBy returns the single matching row when one exists and null otherwise, which
                // leaves the count at zero; results other than these three strings are not
                // counted.
                var s1 = results5.Where(x => x.dt == dt1 && x.status == "Fail").MinBy(x => x.dt);
                if (s1 != null) { intFail = s1.count; }
                var s2 = results5.Where(x => x.dt == dt1 && x.status == "Pass").MinBy(x => x.dt);
                if (s2 != null) { intPass = s2.count; }
                var s3 = results5.Where(x => x.dt == dt1 && x.status == "Partial Pass").MinBy(x => x.dt);
                if (s3 != null) { intPartialPass = s3.count; }

                results6.Add(new
                {
                    dt = dt1,
                    intPass = intPass,
                    intFail = intFail,
                    intPartialPass = intPartialPass
                });
            }

            // intExpiringNow counts expiry dates more than 30 days ahead, intWarning those
            // strictly between today and 30 days ahead, and intExpired those before today; a date
            // exactly today or exactly 30 days out falls in none of them.
            return new
            {
                intExpiringNow = results.Count(x => x.ExpirationDate > DateTime.Today.AddDays(30)),
                intExpired = results.Count(x => x.ExpirationDate < DateTime.Today),
                intWarning = results.Count(x => x.ExpirationDate > DateTime.Today && x.ExpirationDate < DateTime.Today.AddDays(30)),
                intMandatedTotalPassed = results3.Count(x => x.Status == "Fully Implemented"),
                intMandatedTotalPartial = results3.Count(x => x.Status == "Partially Implemented"),
                intMandatedTotalFailed = results3.Count(x => x.Status == "Not Implemented"),
                results6,
                intTotalDrafted = results2.Count(x => x.DateApproved != null),
                intTotalAwaitingReview = results2.Count(x => x.DateApproved == null)
            };
        }
    }
}
