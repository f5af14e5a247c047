/*
 * Lists the active groups of one tenant that hold RBAC entries for a given project and module,
 * with each entry's permission type. Admins see every matching row. Other users see rows only when
 * they created the project or belong to the group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// The tenant must match on both the RBAC row and the group; an unknown project or module
        /// yields an empty list.
        /// </summary>
        public static async Task<List<RbacGroups>> GetUserGroupsByParentIdAsync(int intModuleId,
            int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // The left join keeps groups without members, so the admin and creator checks still
            // match; but it repeats rows per member, three members giving three identical rows.
            return await (from model in context.Projects
                                    join rbac in context.Rbac on model.Id equals rbac.ParentId
                                    join groups in context.Groups on rbac.GroupsId equals groups.Id
                                    join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroupsJoin
                                    from userGroups in userGroupsJoin.DefaultIfEmpty()
                                    where rbac.ModuleId == intModuleId && rbac.ParentId == intParentId
                                        && groups.Activated == true && groups.TenantsId == intTenantId
                                        && rbac.TenantsId == intTenantId
                                        && (isAdmin || model.CreatedById == strSessionUserId
                                            || userGroups.UserId == strSessionUserId)
                                    select new RbacGroups
                                    {
                                        // No user fields are projected, so Distinct collapses
                                        // those repeated rows into one.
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
