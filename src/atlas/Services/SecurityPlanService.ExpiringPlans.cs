/*
 * Builds a query of security plans that expire soon, for a given system owner. It limits the plans
 * to those the signed-in user may see and to that user's tenant, then keeps those expiring within
 * a day window. It shapes each plan into a summary ordered by expiration date.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.Launcher;
using MassTransit;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using YamlDotNet.Core.Tokens;

using static atlas.Helpers.Constants.Strings.JwtClaims;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        /// <summary>
        /// strUserId selects the system owner, while visibility and tenant come from the signed-in
        /// user's name.
        /// </summary>
        public async Task<object> GetExpiringSecurityPlans(string strUserId, CancellationToken cancellationToken, int intDays)
        {
            IQueryable<security_plans> SecurityPlans = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);


            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            // A zero or negative window falls back to 30 days, so -5 becomes 30.
            if (intDays < 1)
            {
                intDays = 30;
            }

            // The filter has no lower bound, so plans that have already expired are included.
            var filteredSecurityPlans = SecurityPlans.AsNoTracking()
                .Include(x => x.SystemOwner)
                .Where(x => x.TenantsId == tenantId && x.SystemOwnerId == strUserId )
                .Where(d => d.ExpirationDate <= DateTime.Today.AddDays(intDays))
                .Select(x => new 
                {
                    UUID = x.UUID,
                    Id = x.Id,
                    SystemName = x.SystemName,
                    systemOwner = x.SystemOwner.FirstName + " " + x.SystemOwner.LastName,
                    Status = x.Status,
                    SystemType = x.SystemType,
                    ExpirationDate = x.ExpirationDate,
                    OverallCategorization = x.OverallCategorization,
                    createdBy = x.CreatedBy.FirstName + " " + x.CreatedBy.LastName,
                    DateCreated = x.DateCreated
                })
                .OrderBy(s => s.ExpirationDate);

            // The query is returned without being run; it is evaluated when the caller enumerates
            // it.
            return filteredSecurityPlans;
        }
    }
}
