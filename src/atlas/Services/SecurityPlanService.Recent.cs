/*
 * Lists the current user's security plans within their tenant, sorted by system name and
 * optionally capped, as lightweight summary objects.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services;

public sealed partial class SecurityPlanService
{
    public async Task<IEnumerable<object>> GetRecent(int? amount,
        CancellationToken cancellationToken)
    {
        // Both lookups use the request's user name; when there is no HTTP context, that name is
        // null.
        var items = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name,
            cancellationToken);
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name,
            cancellationToken);

        var HomeItems = items.AsNoTracking().Where(x => x.TenantsId == tenantId)
            .Where(c => c.TenantsId == tenantId)
            .OrderBy(x => x.SystemName)
            .Take(amount ?? int.MaxValue)
            .Select(c => new
            {
                Id = c.Id,
                Title = c.SystemName,
                SystemOwner = c.SystemOwner.FullName,
                Status = c.Status,
                SystemType = c.SystemType,
                Categorization = c.OverallCategorization,
                ExpirationDate = c.ExpirationDate,
                Description = c.Description
            });

        var result = await HomeItems.ToListAsync(cancellationToken);

        return result;
    }
}
