/*
 * Builds a security-plan dashboard for the caller's tenant, made of two parts: issue counts for
 * the current month and a month-by-month tally of control assessment results for the requested
 * year. The caller's name from the HTTP context scopes three queries through the RBAC service and
 * is also used to look up the tenant id. The issue and control queries are materialised first. The
 * assessments are then grouped in memory and spread over twelve month slots, so months without
 * data report zeros.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Atlas.Models;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        public async Task<object> getSspDashboard(int intYear, CancellationToken cancellationToken)
        {
            // All three sources are filtered by the same user name, and each query is further
            // narrowed to the tenant below.
            IQueryable<security_plans> ssps = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            IQueryable<issues> issues = _rbacService.FindByUser<issues>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            IQueryable<controlImplementation> cri = _rbacService.FindByUser<controlImplementation>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            
          // Keeps only issues attached to security plans whose due date falls in the current month
          // and year by local time (DateTime.Now), projected down to their status.
          var allIssues = issues.AsNoTracking().Where(
                                        x => (
                                        (x.DueDate.Month == DateTime.Now.Month &&
                                        x.DueDate.Year == DateTime.Now.Year) &&
                                        (x.TenantsId == tenantId) &&
                                        x.ParentModule == "securityplans")).Select(x => new
                                        {
                                            x.Status
                                        }).ToList();

            // Pairs each control implementation with its parent plan on ParentId equal to plan Id,
            // requires both sides to be in the tenant, and drops archived controls.
            var allspstatus = cri.AsNoTracking().Join(ssps,                        // the source table of the inner join
         ctrl => ctrl.ParentId,        // Select the foreign key (the first part of the "on" clause in an sql "join" statement)
         ssp => ssp.Id,   // Select the primary key (the second part of the "on" clause)
         (ctrl, ssp) => new { ctrl, ssp }).Where(x => (x.ssp.TenantsId == tenantId &&
             x.ctrl.ParentModule == "securityplans" &&
             x.ctrl.TenantsId == tenantId &&
             x.ctrl.Control.Archived == false)).Select(x => new
             {
                 x.ctrl.LastAssessmentResult,
                 x.ctrl.Status,
                 x.ctrl.DateLastAssessed

             }).ToList();

            // Count the assessment results grouped by month and result
            var assessments = allspstatus.Where(x => x.DateLastAssessed != null).GroupBy(t => new { month = t.DateLastAssessed.Value.Month, year = t.DateLastAssessed.Value.Year, status = t.LastAssessmentResult })
                .Select(d => new
                {
                    dt = $"{new DateTime(d.Key.year, d.Key.month, 1):MMM yyyy}",
                    status = d.Key.status,
                    count = d.Count()
                })
                .ToList();


            // populate the list with all months

            var spDates = new List<object>();
            // Runs exactly twelve times, from January through December of intYear.
            for (DateTime dt = new DateTime(intYear, 1, 1); dt < new DateTime(intYear + 1, 1, 1); dt = dt.AddMonths(1))
            {
                // Uses the same "MMM yyyy" format as the grouping above, so the string comparisons
                // below match, for example March 2024 gives "Mar 2024".
                var rdt = $"{new DateTime(dt.Year, dt.Month, 1):MMM yyyy}";
                var failureCount = 0;
                var successCount = 0;
                var partialCount = 0;
                // Because status is part of the grouping key, at most one group fits a label and
                // status. MinBy only picks that group, or null when there is none. Results other
                // than Fail, Pass and Partial Pass are not counted in any column.
                var failures = assessments.Where(x => x.dt == rdt && x.status == "Fail").MinBy(x => x.dt);
                if (failures != null)
                {
                    failureCount = failures.count;
                }
                var successes = assessments.Where(x => x.dt == rdt && x.status == "Pass").MinBy(y => y.dt);
                if (successes != null)
                {
                    successCount = successes.count;
                }
                var partial = assessments.Where(x => x.dt == rdt && x.status == "Partial Pass").MinBy(z => z.dt);
                if (partial != null)
                {
                    partialCount = partial.count;
                }

                spDates.Add(
                    new
                    {
                        dt = rdt,
                        Pass = successCount,
                        Fail = failureCount,
                        Partial = partialCount
                    });
            }
            // Active counts every status except Closed and Cancelled, so cancelled issues appear
            // in neither count.
            return new
            {
                mitigationActive = allIssues.Count(x => x.Status != "Closed" && x.Status != "Cancelled"),
                mitigationClosed = allIssues.Count(x => x.Status == "Closed"),
                result = spDates
            };
        }
    }
}
