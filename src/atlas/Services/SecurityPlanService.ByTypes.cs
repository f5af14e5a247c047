/*
 * Counts the security plans that the current user can see and that belong to that user's tenant,
 * grouped by month of one chosen date field within a given year. The RBAC service supplies the
 * plans for the user name and the user service supplies the tenant id. A switch on the field name
 * then picks the date column used to filter and group. The query is returned as an object without
 * being run here.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        public async Task<object> ByTypes(string dvar, int year, CancellationToken cancellationToken)
        {
            // Both lookups use the same user name. When there is no HttpContext, the
            // null-conditional chain passes null.
            var plans = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // The field names are compared exactly, so letter case matters.
            switch (dvar)
            {
                case "ExpirationDate":

                    // The year filter means every group shares one year, so only the month varies.
                    // For example, plans expiring in March and May 2024 yield "3/2024" and
                    // "5/2024", with no zero padding and no rows for empty months.
                    return plans.AsNoTracking()
                   .Where(sp => sp.TenantsId == tenantId && sp.ExpirationDate.Value.Year == year)
                   .GroupBy(d => new { month = d.ExpirationDate.Value.Month, year = d.ExpirationDate.Value.Year })
                  .Select(d => new
                  {
                      dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                      count = d.Count()
                  });

                case "ApprovalDate":
                    return plans.AsNoTracking()
                    .Where(sp => sp.TenantsId == tenantId && sp.ApprovalDate.Value.Year == year)
                    .GroupBy(d => new { month = d.ApprovalDate.Value.Month, year = d.ApprovalDate.Value.Year })
                   .Select(d => new
                   {
                       dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                       count = d.Count()
                   });

                // DateCreated is not nullable, so no .Value is needed, unlike the other date
                // columns.
                case "DateCreated":

                    return plans.AsNoTracking()
                .Where(sp => sp.TenantsId == tenantId && sp.DateCreated.Year == year)
                .GroupBy(d => new { month = d.DateCreated.Month, year = d.DateCreated.Year })
               .Select(d => new
               {
                   dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                   count = d.Count()
               });

                case "DateLastUpdated":
                    return plans.AsNoTracking()
                   .Where(sp => sp.TenantsId == tenantId && sp.DateLastUpdated.Value.Year == year)
                   .GroupBy(d => new { month = d.DateLastUpdated.Value.Month, year = d.DateLastUpdated.Value.Year })
                  .Select(d => new
                  {
                      dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                      count = d.Count()
                  });
                case "DateSubmitted":
                    return plans.AsNoTracking()
                   .Where(sp => sp.TenantsId == tenantId && sp.DateSubmitted.Value.Year == year)
                   .GroupBy(d => new { month = d.DateSubmitted.Value.Month, year = d.DateSubmitted.Value.Year })
                  .Select(d => new
                  {
                      dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                      count = d.Count()
                  });
                // Any other field name, including null, gives the same result as DateCreated.
                default:
                    return plans.AsNoTracking()
                    .Where(sp => sp.TenantsId == tenantId && sp.DateCreated.Year == year)
                    .GroupBy(d => new { month = d.DateCreated.Month, year = d.DateCreated.Year })
                   .Select(d => new
                   {
                       dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                       count = d.Count()
                   });
            }

        }
    }
}
