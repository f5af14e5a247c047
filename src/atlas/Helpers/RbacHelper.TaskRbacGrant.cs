/*
 * Lists the group grants on one task within a tenant, and first adds a grant for the given group
 * when the caller can see the task and that group has none yet. Two counts decide the insert, and
 * the final query joins tasks, grants, active groups and optional memberships.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> GetRbacGroupsById(ATLASDbContext context,
        string? strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId,
        int intPermissionType)
    {
        // Counts the task only when the caller created it or is admin, so non-admins cannot add
        // grants to others' tasks.
        var intTasksCount = await context.Tasks.Where(x =>
            (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId).CountAsync();
        // Finds an existing grant for this group, parent, module and tenant, which prevents
        // duplicate grant rows.
        var groupsCount = await context.Rbac.Where(x => x.GroupsId == intGroupId)
            .Where(x => x.ParentId == intParentId)
            .Where(x => x.ModuleId == intModuleId)
            .Where(x => x.TenantsId == intTenantId).CountAsync();

        // Any other module id skips the insert, yet the query below still returns only Tasks
        // grants.
        if (intTasksCount > 0 && groupsCount == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks))
        {
            var rbac = new rbac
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

            await context.Rbac.AddAsync(rbac);
            // Saved before the query so the new grant appears in the returned list.
            await context.SaveChangesAsync();
        }

        // The GroupJoin with DefaultIfEmpty is a left join, so a group with no members still
        // matches for admin or creator. Membership lets other users see the grants, and Distinct
        // collapses the one row per member into one per grant.
        return await context.Tasks.Join(
                context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .Join(
                context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks)
                && joined.rbac.ParentId == intParentId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId
                && (isAdmin || joined.model.CreatedById == strSessionUserId
                    || joined.userGroups.UserId == strSessionUserId))
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType,
            }).Distinct().ToListAsync();
    }
}
