/*
 * Builds a twelve-month summary of security plans for one calendar year. Plans come from the
 * role-based lookup for the current user's name, are narrowed to that user's tenant, and are kept
 * if any of their submitted, approval or expiration dates falls in the year. Three grouped queries
 * then count plans per month by each date, labelling months as "MMM yyyy" strings. A final loop
 * walks January to December and joins the three counts by label, so months with no activity still
 * appear with zeros.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection.Metadata;
using System.Threading;
using System.Threading.Tasks;


namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {


        public async Task<IEnumerable<object>> GetStatsSecPlanYear(int year, CancellationToken cancellationToken)
        {
            // ! rbac
            var items = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // A plan passes if any one of its three dates is in the year; each later query
            // re-filters on its own date.
            var filtered = items.AsNoTracking().Where(x => x.TenantsId == tenantId && ((x.DateSubmitted!.Value.Year == year) || (x.ApprovalDate!.Value.Year == year) || (x.ExpirationDate!.Value.Year == year)));

            var entries = (from d in filtered
                .Where(x => x.DateSubmitted!.Value.Year == year)
                           group d by new
                           {
                               month = d.DateSubmitted!.Value.Month,
                               year = d.DateSubmitted!.Value.Year
                           } into g
                           select new
                           {
                               // This label is the join key for the loop below, so it must use the
                               // same format as the loop's key.
                               dt = $"{new DateTime(g.Key.year, g.Key.month, 1, 0, 0, 0, 0):MMM yyyy}",
                               count = g.Count()
                           }).ToList();

            // Grouped by approval date; these counts are reported under "submitted".
            var submitted = (from d in filtered
                .Where(x => x.ApprovalDate!.Value.Year == year)
                             group d by new
                             {
                                 month = d.ApprovalDate!.Value.Month,
                                 year = d.ApprovalDate!.Value.Year
                             } into g
                             select new
                             {
                                 dt = $"{new DateTime(g.Key.year, g.Key.month, 1, 0, 0, 0, 0):MMM yyyy}",
                                 count = g.Count()
                             }).ToList();

            var expired = (from d in filtered
                .Where(x => x.ExpirationDate!.Value.Year == year)
                           group d by new
                           {
                               month = d.ExpirationDate!.Value.Month,
                               year = d.ExpirationDate!.Value.Year
                           } into g
                           select new
                           {
                               dt = $"{new DateTime(g.Key.year, g.Key.month, 1, 0, 0, 0, 0):MMM yyyy}",
                               count = g.Count()
                           }).ToList();

            // Each result row has dt, sec_plan (by submission date), submitted (by approval date)
            // and expired (by expiration date).
            var ret = new List<object>();
            var dtFrom = new DateTime(year, 1, 1);
            var dtTill = new DateTime(year, 12, 31, 23, 59, 59);
            // Steps from January 1 to December 1, giving twelve rows; December 1 plus one month is
            // past dtTill, which ends the loop.
            for (var dt = dtFrom; dt <= dtTill; dt = dt.AddMonths(1))
            {
                var key = $"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                var count = 0;
                var countSend = 0;
                var countExpire = 0;
                // Grouping by month and year gives at most one entry per label, so MinBy only
                // picks that entry or returns null.
                var entry = entries.Where(x => x.dt == key).MinBy(x => x.dt);
                if (entry != null)
                    count = entry.count;

                var entrySubmitted = submitted.Where(x => x.dt == key).MinBy(x => x.dt);
                if (entrySubmitted != null)
                    countSend = entrySubmitted.count;

                var entryExpired = expired.Where(x => x.dt == key).MinBy(x => x.dt);
                if (entryExpired != null)
                    countExpire = entryExpired.count;

                ret.Add(new
                {
                    dt = key,
                    sec_plan = count,
                    submitted = countSend,
                    expired = countExpire

                });
            }
            // The rows come out in calendar order, January first.
            return ret;
        }
    }
}
