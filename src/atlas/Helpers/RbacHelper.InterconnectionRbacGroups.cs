/*
 * Loads the permission entries attached to one interconnection record in one tenant, each paired
 * with its active group's name. A single LINQ query is translated by Entity Framework Core and run
 * against the database asynchronously.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// Returns only rows for the given module, parent and tenant. Non-admins see them only if they
    /// created the interconnection or belong to that group.
    /// </summary>
    public static async Task<List<RbacGroups>> GetUserRbacGroupsAsync(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
    {
        // The left join to UserGroups keeps groups with no members, so admins and creators still
        // see them. A group with three members yields three identical rows, which Distinct
        // collapses to one.
        return await context.Interconnections
            .Join(context.Rbac,
                interconnections => interconnections.Id,
                rbac => rbac.ParentId,
                (interconnections, rbac) => new { interconnections, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.interconnections, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.interconnections, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.interconnections, joined.rbac, joined.groups, userGroups })
            .Where(joined => joined.rbac.ModuleId == intModuleId &&
                             joined.rbac.ParentId == intParentId && joined.groups.Activated == true && joined.groups.TenantsId == intTenantId &&
                             joined.rbac.TenantsId == intTenantId &&
                             (isAdmin || joined.interconnections.CreatedById == strSessionUserId ||
                              joined.userGroups.UserId == strSessionUserId))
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
