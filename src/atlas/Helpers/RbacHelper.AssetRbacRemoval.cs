/*
 * Deletes one asset permission entry and returns the permission groups still attached to that
 * asset. Both queries join assets, permission entries and groups, and left-join group members,
 * limited to the Assets module and the given tenant. The first query locates the entry to delete.
 * The second runs after the delete is saved, so the returned list no longer includes it.
 */
using Atlas.Models;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// The delete is silent: the caller cannot tell from the result whether an entry was removed,
    /// only from its absence in the returned list.
    /// </summary>
    public static async Task<List<RbacGroups>> GetUserRbacArrayAsync(
        ATLASDbContext context,
        int intParentId,
        int intRbacId,
        int intTenantId,
        bool isAdmin,
        string strSessionUserId)
    {
        // Removal requires an admin or the asset's creator; unlike the listing below, group
        // membership alone does not qualify. The left join keeps groups with no members, so their
        // entries can still be found.
        var rbacEntry = await context.Assets
            .Join(context.Rbac,
                assets => assets.Id,
                rbac => rbac.ParentId,
                (assets, rbac) => new { assets, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.assets, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.assets, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.assets, joined.rbac, joined.groups, userGroups })
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification
                    .GetModuleId(AtlasModules.Assets)
                && joined.rbac.ParentId == intParentId
                && joined.rbac.Id == intRbacId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId
                && joined.rbac.TenantsId == intTenantId
                && (isAdmin || joined.assets.CreatedById == strSessionUserId))
            .Select(joined => joined.rbac)
            .FirstOrDefaultAsync();

        // When nothing matches (wrong id, another tenant, an inactive group, or an unauthorised
        // caller), nothing is deleted and no error is raised.
        if (rbacEntry != null)
        {
            context.Rbac.Remove(rbacEntry);
            // Saving here comes before the listing query, so that query reads the database without
            // the removed row.
            await context.SaveChangesAsync();
        }

        // The member join multiplies rows. A group with three members gives three joined rows, but
        // the projection omits the user, so Distinct reduces them to one item.
        return await context.Assets
            .Join(context.Rbac,
                assets => assets.Id,
                rbac => rbac.ParentId,
                (assets, rbac) => new { assets, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.assets, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.assets, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.assets, joined.rbac, joined.groups, userGroups })
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification
                    .GetModuleId(AtlasModules.Assets) // Ensure ModuleId matches
                && joined.rbac.ParentId == intParentId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId
                && joined.rbac.TenantsId == intTenantId
                && (isAdmin || joined.assets.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType
            })
            .Distinct()
            .ToListAsync();
    }
}
