#region
using Atlas.ServiceContracts;
using System.Linq.Expressions;
using System.Security.Claims;
using Microsoft.AspNetCore.Identity;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using HotChocolate.Authorization;

#endregion

namespace atlas.Helpers;

/// <summary>
///     This class was created to determine the RBAC policy.
///     It will get the userGroups, groups, and rbac.
///     It will then check is the session user id matches any of the following:
///     model.IsPublic is true, Issues CreatedById matches strSessionUserId, rbac moduleId, matches the request moduleId
///     and tenantId, userGroups matches the session tenantId, group matches the session tenantId
///     and groups active is true.
/// </summary>
public static partial class RbacHelper
{
    public static async Task<IQueryable<issues>> BuildIssuesIndex(ATLASDbContext context, IUserService userSvc,
        ClaimsPrincipal identity, string strUser, CancellationToken cancellationToken)
    {
        // Read-only index, so change tracking is turned off.
        var result = context.Issues.AsNoTracking().AsQueryable();

        var bolIsAdmin = userSvc.IsUserInRole(identity.Identity, "Administrator");

        // Administrators get the unfiltered query with no tenant or module check.
        if (bolIsAdmin)
            return result;

        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Issues);
        var tenantId = await userSvc.GetUserTenantByUserName(strUser, cancellationToken);
        // The rows store the user id, so the user name has to be resolved to an id first.
        var strSessionUserId =
            (await userSvc.GetUserByUserName(strUser, cancellationToken)).Id;

        // Left joins keep issues with no rbac, group or membership row, so public and self-created
        // issues still pass the filter below. One issue can match several rbac and membership
        // rows, so Distinct collapses the duplicates back to one issue each.
        result = result.GroupJoin(context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .SelectMany(joined => joined.rbac.DefaultIfEmpty(), (joined, rbac) => new { joined.model, rbac })
            .GroupJoin(context.Groups,
                prevJoin => prevJoin.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) =>
                    new { joined.model, joined.rbac, groups })
            .SelectMany(joined => joined.groups.DefaultIfEmpty(),
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                prevJoin => prevJoin.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) =>
                    new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) =>
                new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(x =>
                x.model.IsPublic || x.model.CreatedById == strSessionUserId ||
                (x.userGroups.UserId == strSessionUserId && x.rbac.ModuleId == moduleId &&
                 x.rbac.TenantsId == tenantId &&
                 x.groups.TenantsId == tenantId && x.userGroups.TenantsId == tenantId &&
                 x.groups.Activated == true))
            .Select(result => result.model).Distinct();

        return result;
    }
}
