/*
 * Builds a deferred query that counts assessments per month of one year, keyed on a date column
 * chosen by name. The starting set is what the RBAC service returns for the current HTTP user. It
 * is then narrowed to the tenant of the user named in the argument, which need not be the same
 * user. Nothing runs against the database until the caller enumerates the result.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services {
    public partial class AssessmentService : IAssessmentService {
        /// <summary>
        /// Each result row has dt as "month/year", with the month not zero-padded, and count. For
        /// example, three matching rows in March of the given year give one row whose dt is "3/"
        /// followed by the year and whose count is 3.
        /// </summary>
        public async Task<IQueryable<object>> aggrByDate(string strUserName, int year, string dvar, CancellationToken cancellationToken) {
            // Visibility comes from the signed-in user's name, not from strUserName. No tracking
            // is used because the rows are only grouped and counted.
            var query = (_rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity!.Name!, cancellationToken)).AsNoTracking();
            // The tenant is awaited before any query is composed, so the filters below capture an
            // already-resolved id.
            var tenantId = await _userService!.GetUserTenantByUserName(strUserName, cancellationToken);
            // The dvar comparisons are exact and case-sensitive, so any other spelling falls
            // through to the DateCreated default.
            if (dvar == "PlannedFinish") {
                return query
                    .Where(ast => ast.TenantsId == tenantId && ast.PlannedFinish!.Value.Year == year)
                    .GroupBy(ast => new { month = ast.PlannedFinish!.Value.Month, year = ast.PlannedFinish.Value.Year })
                    .Select(d => new {
                        dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count()
                    });
            }
            // This branch groups by the planned start date.
            if (dvar == "PlannedStart") {
                return query
                    .Where(ast => ast.TenantsId == tenantId && ast.PlannedStart!.Value.Year == year)
                    .GroupBy(ast => new { month = ast.PlannedStart!.Value.Month, year = ast.PlannedStart.Value.Year })
                    .Select(d => new {
                        dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count()
                    });
            }
            // This branch gives the same query as the default at the end.
            if (dvar == "DateCreated") {
                return query
                    .Where(ast => ast.TenantsId == tenantId && ast.DateCreated!.Value.Year == year)
                    .GroupBy(ast => new { month = ast.DateCreated!.Value.Month, year = ast.DateCreated.Value.Year })
                    .Select(d => new {
                        dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count()
                    });
            }
            // This branch counts rows by the month of their last update.
            if (dvar == "DateLastUpdated") {
                return query
                    .Where(ast => ast.TenantsId == tenantId && ast.DateLastUpdated!.Value.Year == year)
                    .GroupBy(ast => new { month = ast.DateLastUpdated!.Value.Month, year = ast.DateLastUpdated.Value.Year })
                    .Select(d => new {
                        dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count()
                    });
            }
            // This branch groups by the actual finish date.
            if (dvar == "ActualFinish") {
                return query
                    .Where(ast => ast.TenantsId == tenantId && ast.ActualFinish!.Value.Year == year)
                    .GroupBy(ast => new { month = ast.ActualFinish!.Value.Month, year = ast.ActualFinish.Value.Year })
                    .Select(d => new {
                        dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count()
                    });
            }
            // DEFAULT
            return query
                .Where(ast => ast.TenantsId == tenantId && ast.DateCreated!.Value.Year == year)
                .GroupBy(ast => new { month = ast.DateCreated!.Value.Month, year = ast.DateCreated.Value.Year })
                .Select(d => new {
                    dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                    count = d.Count()
                });
        }
    }
}
