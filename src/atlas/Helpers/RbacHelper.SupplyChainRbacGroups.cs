/*
 * Loads the active groups and their RBAC permission types for one supply chain record in a tenant,
 * limited to what the session user may see.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Admins and the record's creator get every matching group; other users get only groups
        /// they belong to.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroupsByIdAndSessionUserIdAndTenantId(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // The left join keeps groups that have no members, so admins and creators still see
            // them.
            var groupPermissions = await
            (from model in context.SupplyChain
             join rbac in context.Rbac on model.Id equals rbac.ParentId
             join groups in context.Groups on rbac.GroupsId equals groups.Id
             join userGroupsJoin in context.UserGroups on (int?)groups.Id equals userGroupsJoin.GroupsId into userGroupsList
             from userGroups in userGroupsList.DefaultIfEmpty()
             where (rbac.ModuleId == intModuleId
              && rbac.ParentId == intParentId
              && groups.Activated == true
              && groups.TenantsId == intTenantId
              && rbac.TenantsId == intTenantId
              && (isAdmin||model.CreatedById == strSessionUserId
              || userGroups.UserId == strSessionUserId))
             select new RbacGroups
             {
                 // Each group membership yields its own row; Distinct merges these into one per
                 // RBAC entry and group.
                 RbacId = rbac.Id,
                 GroupsId = groups.Id,
                 ModuleId = rbac.ModuleId,
                 ParentId = rbac.ParentId,
                 GroupName = groups.Name,
                 PermissionsType = rbac.PermissionsType,
             }).Distinct().ToListAsync();
            return groupPermissions;
        }
    }
}
