/*
 * Loads the RBAC group entries attached to one component in a module and tenant, keeping only
 * those the session user may see. Components are joined to their RBAC rows and active groups,
 * group memberships are left-joined, and the rows are filtered, projected to RbacGroups and
 * de-duplicated.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetUserGroupsByModuleId(int intModuleId, int intParentId, int intTenantId,bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            return await context.Components.Join(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
                .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups, joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == intModuleId 
                && joined.rbac.ParentId == intParentId
                && joined.groups.Activated == true 
                && joined.groups.TenantsId == intTenantId 
                && joined.rbac.TenantsId == intTenantId && (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
                .Select(joined => new RbacGroups { RbacId = joined.rbac.Id, GroupsId = joined.groups.Id,ModuleId = joined.rbac.ModuleId,ParentId = joined.rbac.ParentId, GroupName = joined.groups.Name, PermissionsType = joined.rbac.PermissionsType })
                .Distinct() // Remove duplicates
                .ToListAsync();
        }
     
    }
}
