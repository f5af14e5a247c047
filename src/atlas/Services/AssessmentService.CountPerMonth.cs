/*
 * Builds a twelve-month status summary of assessments for one calendar year, scoped to the current
 * user's tenant and to the query that _rbacService.FindByUser returns for that user. Each method
 * runs two grouped queries. One counts overdue items per month, the other counts per month and
 * status. A month-by-month loop then joins both by a formatted month label. CountPerMonth and
 * CountPerMonthTest run the same steps and return the same shape.
 */
#region Using Directives
using System.Linq.Expressions;
using Atlas.Models;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
#endregion

namespace atlas.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        #region Methods

        #region CountPerMonth

        /// <summary>
        /// Returns a list of twelve anonymous objects, January to December, each holding the month
        /// label and five counts. A count is zero when no group matches that month.
        /// </summary>
        public async Task<object> CountPerMonth(int year, CancellationToken cancellationToken)
        {

            // When there is no current HTTP context this name is null, and it is passed on
            // unchanged to both lookups below.
            var strUserName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            var q = _rbacService.FindByUser<assessments>(strUserName, cancellationToken);

            // Both queries filter on this tenant as well as on the user-scoped query, so rows from
            // other tenants are excluded.
            var tenantId = await _userService.GetUserTenantByUserName(strUserName,cancellationToken);

            // Overdue means the planned finish falls in the requested year, is on or before today,
            // and the status is neither Complete nor Cancelled. Only those rows are grouped by
            // month.
            var ql = q.AsNoTracking().Where(x =>
                 x.TenantsId == tenantId &&
                 x.PlannedFinish!.Value.Year == year &&
                 x.Status != "Complete" &&
                 x.Status != "Cancelled" &&
                 x.PlannedFinish != null &&
                 x.PlannedFinish <= DateTime.Today
             ).GroupBy(t => new { month = t.PlannedFinish!.Value.Month, year = t.PlannedFinish.Value.Year })
             .Select(d => new
             {
                 dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                 count = d.Count()
             })
             .ToList();

            // The rows here have a planned finish after today or a status of Complete or
            // Cancelled, so they never overlap the overdue set. In Progress and Scheduled counts
            // therefore include only items whose planned finish is still in the future.
            var all = q.AsNoTracking().Where(x =>
                    x.TenantsId == tenantId &&
                    x.PlannedFinish!.Value.Year == year &&
               x.PlannedFinish != null
                    &&
              (
              x.PlannedFinish > DateTime.Today ||
              x.Status == "Complete" ||
              x.Status == "Cancelled"
              )
            ).GroupBy(t => new { month = t.PlannedFinish!.Value.Month, year = t.PlannedFinish.Value.Year, status = t.Status }).Select(d => new
            {
                dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                status = d.Key.status,
                count = d.Count()

            })
             .ToList();

            // The list is filled in month order and always ends with twelve entries, whatever the
            // queries return.
            List<object> result = new List<object>();
            // The loop steps d from January 1 through December 1. The next step lands on January 1
            // of the following year, which is past the December 31 bound, so the body runs twelve
            // times.
            for (DateTime d = new DateTime(year, 1, 1); d <= new DateTime(year, 12, 31, 23, 59, 59); d = d.AddMonths(1))
            {
                // The label is built with the same MMM yyyy format as the query projections, so
                // the string comparisons below match as long as both use the same culture. For
                // example, the third month of the year formats as "Mar" followed by the year.
                var dt = $"{new DateTime(d.Year, d.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int inProgress = 0;
                int complete = 0;
                int overDue = 0;
                int cancelled = 0;
                int scheduled = 0;

                // A group is keyed by month and status, so there is at most one match per status.
                // Statuses other than the four looked up here are not counted.
                var inprog = all.FirstOrDefault(x => x.dt == dt && x.status == "In Progress");
                if (inprog != null)
                {
                    inProgress = inprog.count;

                }
                var comp = all.FirstOrDefault(x => x.dt == dt && x.status == "Complete");
                if (comp != null)
                {
                    complete = comp.count;
                }

                var canc = all.FirstOrDefault(x => x.dt == dt && x.status == "Cancelled");
                if (canc != null)
                {
                    cancelled = canc.count;
                }

                var sch = all.FirstOrDefault(x => x.dt == dt && x.status == "Scheduled");
                if (sch != null)
                {
                    scheduled = sch.count;
                }

                // The overdue list is grouped by month only, so one lookup gives the month's
                // total.
                var over = ql.FirstOrDefault(x => x.dt == dt);
                if (over != null)
                {
                    overDue = over.count;
                }

                // The property names come from the local variables and become the field names of
                // each month entry.
                result.Add(new
                {
                    month = dt,
                    complete,
                    inProgress,
                    cancelled,
                    scheduled,
                    overDue
                });
            }
            return result;
        }
        #endregion

        #region CountPerMonthTest

        /// <summary>
        /// Computes the same twelve-month summary as CountPerMonth, using the same tenant, user
        /// scope, filters and label matching.
        /// </summary>
        public async Task<object> CountPerMonthTest(int intYear, CancellationToken cancellationToken)
        {
            var strUserName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            var q = _rbacService.FindByUser<assessments>(strUserName, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName,cancellationToken);

            // Uses the same overdue rule as in CountPerMonth, applied to intYear.
            var ql = q.AsNoTracking().Where(x =>
                 x.TenantsId == tenantId &&
                 x.PlannedFinish!.Value.Year == intYear &&
                 x.Status != "Complete" &&
                 x.Status != "Cancelled" &&
                 x.PlannedFinish != null &&
                 x.PlannedFinish <= DateTime.Today
                ).GroupBy(t => new { month = t.PlannedFinish!.Value.Month, year = t.PlannedFinish.Value.Year }).Select(d => new
                {
                    dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                    count = d.Count()

                })
                 .ToList();

            // Uses the same non-overdue rule, grouped by month and status.
            var all = q.AsNoTracking().Where(x =>
                    x.TenantsId == tenantId &&
                    x.PlannedFinish!.Value.Year == intYear &&
               x.PlannedFinish != null
                    &&
              (
              x.PlannedFinish > DateTime.Today ||
              x.Status == "Complete" ||
              x.Status == "Cancelled"
              )
            ).GroupBy(t => new { month = t.PlannedFinish!.Value.Month, year = t.PlannedFinish.Value.Year, status = t.Status }).Select(d => new
            {
                dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                status = d.Key.status,
                count = d.Count()

            })
             .ToList();

            List<object> result = new List<object>();
            // Runs twelve times, once per month of intYear.
            for (DateTime d = new DateTime(intYear, 1, 1); d <= new DateTime(intYear, 12, 31, 23, 59, 59); d = d.AddMonths(1))
            {
                var dt = $"{new DateTime(d.Year, d.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int inProgress = 0;
                int complete = 0;
                int overDue = 0;
                int cancelled = 0;
                int scheduled = 0;

                var inprog = all.FirstOrDefault(x => x.dt == dt && x.status == "In Progress");
                if (inprog != null)
                {
                    inProgress = inprog.count;

                }
                var comp = all.FirstOrDefault(x => x.dt == dt && x.status == "Complete");
                if (comp != null)
                {
                    complete = comp.count;
                }

                var canc = all.FirstOrDefault(x => x.dt == dt && x.status == "Cancelled");
                if (canc != null)
                {
                    cancelled = canc.count;
                }

                var sch = all.FirstOrDefault(x => x.dt == dt && x.status == "Scheduled");
                if (sch != null)
                {
                    scheduled = sch.count;
                }

                // Zero stays in place when the month has no overdue group.
                var over = ql.FirstOrDefault(x => x.dt == dt);
                if (over != null)
                {
                    overDue = over.count;
                }

                result.Add(new
                {
                    month = dt,
                    complete,
                    inProgress,
                    cancelled,
                    scheduled,
                    overDue
                });
            }
            // Returns twelve month entries in calendar order.
            return result;
            #endregion
        }
        #endregion
    }
}
