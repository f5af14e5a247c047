/*
 * Lists the activated groups that hold permission entries on one risk record in one tenant,
 * keeping only rows the session user may see.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Rows pass when isAdmin is true, when the user created the risk, or when the user belongs
        /// to the granted group. The risk is matched through rbac.ParentId, so intParentId selects
        /// the risk's Id.
        /// </summary>
        public static async Task<List<RbacGroups>> GetQueryableGroupsForCurrentModuleAndTenant(int intModuleId, int intParentId, int intTenantId, ATLASDbContext context, bool isAdmin, string strSessionUserId)
        {
            // The left join yields one row per group member, or one row with no member for an
            // empty group. An empty group passes only through the admin or creator check.
            return await (from model in context.Risks
                        join rbac in context.Rbac on model.Id equals rbac.ParentId
                        join groups in context.Groups on rbac.GroupsId equals groups.Id
                        join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroupsJoin
                        from userGroups in userGroupsJoin.DefaultIfEmpty()
                        where rbac.ModuleId == intModuleId
                              && rbac.ParentId == intParentId
                              && groups.Activated == true
                              && groups.TenantsId == intTenantId
                              && rbac.TenantsId == intTenantId
                              && (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                        select new RbacGroups
                        {
                            // Several members of one group give identical rows here, and Distinct
                            // collapses them to one per permission entry.
                            RbacId = rbac.Id,
                            GroupsId = groups.Id,
                            ModuleId = rbac.ModuleId,
                            ParentId = rbac.ParentId,
                            GroupName = groups.Name,
                            PermissionsType = rbac.PermissionsType
                        }).Distinct().ToListAsync();
        }
    }
}
