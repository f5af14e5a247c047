/*
 * Counts one user's assessments per planned-finish month of a given year, narrowing the
 * role-filtered set to the user's tenant and year before grouping.
 */
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System.IO.Compression;

namespace atlas.Services;


public partial class AssessmentService : IAssessmentService
{
    public async Task<IQueryable<dynamic>> GetAssessmentCountsAndbyMonthsOpen(int year, string strUserName, IUserService userService, CancellationToken cancellationToken = default(CancellationToken))
    {
        var assessments = _rbacService.FindByUser<assessments>(strUserName, cancellationToken);

        // The tenant lookup is awaited here because the filter below compares against it.
        var tenantId = await userService.GetUserTenantByUserName(strUserName, cancellationToken);

        // No-tracking suffices since rows are only counted.
        assessments = Queryable.Where(assessments.AsNoTracking(), x => (x.TenantsId == tenantId) && x.PlannedFinish.Value.Year == (year));

        // Months without assessments yield no entry; labels are unpadded, e.g. month 3 of 2024
        // gives "3/2024".
        return assessments.GroupBy(ast => new { month = ast.PlannedFinish.Value.Month, year = ast.PlannedFinish.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
    }
}
