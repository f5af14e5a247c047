/*
 * Deletes one access entry for a policy and returns the access entries still linked to that
 * policy. Both queries join policies, access entries, activated groups and optional group
 * memberships, limited to one tenant and the policies module. The delete matches only when the
 * caller is an admin or created the policy. The returned list also admits callers who belong to a
 * linked group. The changes are saved before the list is read, so the list reflects the removal.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// The list is returned even when no entry was removed, because a missing or unmatched entry is
    /// skipped without an error.
    /// </summary>
    public static async Task<List<RbacGroups>> RemoveAsync(ATLASDbContext context,
                                                    int intRbacId,
                                                    int intParentId,
                                                    int intTenantId,
                                                    bool isAdmin,
                                                    string? strSessionUserId)
    {
        // The membership join is a left join, so groups without members still match; taking only
        // the first row makes duplicate membership rows harmless.
        var policy = await context.Policies.Join(context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac })
                .Join(context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    joined.rbac.Id == intRbacId &&
                    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies) &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated == true &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    (isAdmin || joined.model.CreatedById == strSessionUserId))
                .Select(joined => joined.rbac).FirstOrDefaultAsync();

        // The variable holds the access entry row, not a policy; it is null when no row passed
        // every filter.
        if (policy != null)
        {
            context.Rbac.Remove(policy);
        }

        // Saving when nothing was removed writes nothing.
        await context.SaveChangesAsync();

        // Distinct collapses rows repeated by the membership join; for example, a group with three
        // members would otherwise list the same entry three times.
        return await context.Policies.Join(context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac })
                .Join(context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(joined => 
                    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies) && 
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated == true &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
                .Select(joined => new RbacGroups
                {
                    RbacId = joined.rbac.Id,
                    GroupsId = joined.groups.Id,
                    ModuleId = joined.rbac.ModuleId,
                    ParentId = joined.rbac.ParentId,
                    GroupName = joined.groups.Name,
                    PermissionsType = joined.rbac.PermissionsType
                }).Distinct().ToListAsync();
    }

}
