/*
 * Lists the active groups linked by RBAC entries to one asset in one tenant, each with that
 * entry's permission type. The left join to user groups keeps groups that have no members. The
 * filter is checked per row, so admins and the asset's creator see every linked group, while other
 * users see only groups they belong to.
 */
using Atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using atlas.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {

        /// <summary>
        /// An empty list comes back when nothing matches.
        /// </summary>
        public static async Task<List<RbacGroups>?> GetGroups( int intModuleId, int intParentId, int intTenantId, bool isAdmin, String? strSessionUserId, ATLASDbContext context) =>
            await (
                    from assets in context.Assets
                    join rbac in context.Rbac on assets.Id equals rbac.ParentId
                    join groups in context.Groups on rbac.GroupsId equals groups.Id
                    join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into grouped
                    from userGroups in grouped.DefaultIfEmpty()
                    where rbac.ModuleId == intModuleId && rbac.ParentId == intParentId
                       && (isAdmin || assets.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                       && groups.Activated == true && groups.TenantsId == intTenantId && rbac.TenantsId == intTenantId
                    select new RbacGroups()
                    {
                        // Distinct removes the repeated rows a group yields once per member, but
                        // only when all six values below match.
                        RbacId = rbac.Id,
                        GroupsId = groups.Id,
                        ModuleId = rbac.ModuleId,
                        ParentId = rbac.ParentId,
                        GroupName = groups.Name,
                        PermissionsType = rbac.PermissionsType
                    }
                ).Distinct().ToListAsync();
    }
}
