/*
 * Lists the active groups that hold RBAC entries on one categorization record within a tenant,
 * limited to rows the session user may see.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Rows come back only when intParentId matches a categorization Id, because the inner join
        /// on Categorization requires it; otherwise the list is empty.
        /// </summary>
        public static async Task<List<RbacGroups>> GetTargetGroups(ATLASDbContext context, int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId)
        {
            // The left join to UserGroups gives one row per group member, or one row with no user
            // for a group without members, so a non-admin sees a group if they created the record
            // or belong to that group.
            return await (from categorization in context.Categorization
                                     join rbac in context.Rbac on categorization.Id equals rbac.ParentId
                                     join groups in context.Groups on rbac.GroupsId equals groups.Id
                                     join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into gj
                                     from userGroups in gj.DefaultIfEmpty()
                                     where
                                         rbac.ModuleId == intModuleId
                                         && rbac.ParentId == intParentId
                                         && groups.Activated
                                         && groups.TenantsId == intTenantId && rbac.TenantsId == intTenantId
                                         && (isAdmin || categorization.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                                     select new RbacGroups
                                     {
                                         // No user field is projected, so rows from different
                                         // members of one group are identical and Distinct leaves
                                         // one per RBAC entry.
                                         RbacId = rbac.Id,
                                         GroupsId = groups.Id,
                                         ModuleId = rbac.ModuleId,
                                         ParentId = rbac.ParentId,
                                         GroupName = groups.Name,
                                         PermissionsType = rbac.PermissionsType
                                     })
                                  .Distinct()
                                  .ToListAsync();
        }
    }
}
