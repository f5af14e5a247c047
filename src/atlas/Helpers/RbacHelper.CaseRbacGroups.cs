/*
 * Lists the groups and permission types assigned to one parent record in a module, limited to a
 * tenant and to rows the session user may see. Cases are joined to RBAC rows and their groups,
 * user memberships are left-joined, and the rows are filtered, projected and made distinct.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Admins see every matching row; other users see a row only if they created the case or
        /// belong to that row's group. The list is empty when nothing matches.
        /// </summary>
        public static async Task<List<RbacGroups>> rbacGroupsResult(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // GroupJoin with DefaultIfEmpty keeps groups that have no members. A group with three
            // members yields three joined rows, and Distinct collapses them into one RbacGroups
            // entry.
            return await context.Cases
                   .Join(context.Rbac, cases => cases.Id, rbac => rbac.ParentId, (cases, rbac) => new { cases, rbac })
                   .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.cases, joined.rbac, groups })
                   .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.cases, joined.rbac, joined.groups, userGroups })
                   .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                             (joined, userGroups) => new { joined.cases, joined.rbac, joined.groups, userGroups })
                   .Where(joined => joined.rbac.ModuleId == intModuleId
                                     && joined.rbac.ParentId == intParentId
                                     && joined.groups.Activated == true
                                     && joined.groups.TenantsId == intTenantId
                                     && joined.rbac.TenantsId == intTenantId
                                     && (isAdmin || joined.cases.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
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
}
