/*
 * Returns the groups granted permissions on one categorization in a tenant, first adding a grant
 * row for the given group when the caller can see that categorization and no such row exists yet.
 * The two counts decide whether to insert and save an rbac row, and the join query then reads back
 * the grants, including any row just saved.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// Extension on ATLASDbContext; it may write one rbac row before reading the list.
    /// </summary>
    public static async Task<List<RbacGroups>> GetRbacGroupsAsync(this ATLASDbContext context, string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
    {
        // A result above zero means the categorization with id intParentId exists in the tenant
        // and the caller either created it or is an admin.
        var categorizationCount = await context.Categorization.CountAsync(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId);

        /* By default, Administrator level users does not have Permissions to certain modules and its things. This adds required permission; */
        var rbacCount = await context.Rbac
            .Where(x => x.GroupsId == intGroupId)
            .Where(x => x.ParentId == intParentId)
            .Where(x => x.ModuleId == intModuleId)
            .CountAsync(x => x.TenantsId == intTenantId);

        // The insert needs all three conditions. A non-Categorization module id skips it even when
        // both counts would allow it. The rbac count ignores PermissionsType, so an existing row
        // with any permission type blocks a second insert.
        if (categorizationCount > 0 && rbacCount == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization))
        {
            // The session user is recorded as both creator and last updater, and both timestamps
            // use local time.
            var addrbac = new rbac
            {
                TenantsId = intTenantId,
                ModuleId = intModuleId,
                ParentId = intParentId,
                GroupsId = intGroupId,
                PermissionsType = intPermissionType,
                CreatedById = strSessionUserId,
                DateCreated = DateTime.Now,
                LastUpdatedById = strSessionUserId,
                DateLastUpdated = DateTime.Now
            };
            await context.Rbac.AddAsync(addrbac);
            // Saving before the query is what lets the new row appear in the returned list; a
            // pending add is not visible to the database query below.
            await context.SaveChangesAsync();
        }

        // The inner joins drop rbac rows whose group is missing. The left join keeps groups with
        // no members, leaving userGroups null there. A group with three members yields three rows,
        // and Distinct folds them into one. Rows are filtered by the Categorization module id, not
        // by intModuleId.
        return await (context.Categorization.Join(context.Rbac,
                            categorization => categorization.Id, rbac => rbac.ParentId,
                            (categorization, rbac) => new { categorization, rbac })
                        .Join(context.Groups,
                            joined => joined.rbac.GroupsId, groups => groups.Id,
                            (joined, groups) => new { joined.categorization, joined.rbac, groups })
                        .GroupJoin(context.UserGroups,
                            joined => joined.groups.Id,
                            userGroups => userGroups.GroupsId,
                            (joined, userGroups) => new { joined.categorization, joined.rbac, joined.groups, userGroups })
                        .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                            (joined, userGroups) => new { joined.categorization, joined.rbac, joined.groups, userGroups })
                        .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization)
                                         && joined.rbac.ParentId == intParentId
                                         && joined.groups.Activated
                                         && joined.groups.TenantsId == intTenantId
                                         && joined.rbac.TenantsId == intTenantId
                                         && (isAdmin || joined.categorization.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)))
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
