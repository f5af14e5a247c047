/*
 * Builds rows for a security plan grid by joining the plans visible to the current user with their
 * inheritable control implementations in the user's tenant, then grouping per plan with a count,
 * sorted by system name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        public async Task<IEnumerable<object>> GetSecurityPlanGridItems(CancellationToken cancellationToken)
        {
            var eligibleSecurityPlans = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var controlImplementations = _rbacService.FindByUser<controlImplementation>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // This is an inner join, so a plan with no matching control is left out of the result.
            // Count is the number of matching control rows per plan: a plan with three inheritable
            // controls in the tenant gives Count 3.
            var result = await eligibleSecurityPlans.AsNoTracking()
                .Join(controlImplementations.AsNoTracking(),
                       sp => sp.Id,
                       ctrl => ctrl.ParentId,
                       (sp, ctrl) => new { sp, ctrl })
                .Where(m => m.ctrl.ParentModule == "securityplans" && m.ctrl.Inheritable == true && m.ctrl.TenantsId == tenantId)
                .GroupBy(m => m.sp.Id, m => m.sp)
                .OrderBy(grouped => grouped.FirstOrDefault().SystemName)
                .Select(grouped => new
                {
                    Id = grouped.FirstOrDefault().Id,
                    Title = grouped.FirstOrDefault().SystemName,
                    Count = grouped.Count()
                }).ToListAsync(cancellationToken);
            // Each item is an anonymous object with Id, Title and Count.
            return result;
        }
    }
}
