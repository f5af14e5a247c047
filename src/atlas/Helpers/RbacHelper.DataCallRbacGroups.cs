/*
 * Lists the permission groups tied to one data call within a module and tenant, as RbacGroups
 * rows. The query links data calls to Rbac entries by parent id, then to active groups in the same
 * tenant, then to group memberships, and removes duplicate rows at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Threading.Tasks;
using System.Linq.Expressions;
using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {

        /// <summary>
        /// Returns the groups for intParentId. Non-admins get a row only if they created the data
        /// call or belong to that group.
        /// </summary>
        public static async Task<List<RbacGroups>> FetchGroupData(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {

            // Memberships are left-joined, so a group with no members still matches admins and
            // creators. Each member adds a copy of the same row, so Distinct is needed: one group
            // with three members becomes one row.
            return await context.DataCalls
            .Join(context.Rbac,
                datacalls => datacalls.Id,
                rbac => rbac.ParentId,
                (datacalls, rbac) => new { datacalls, rbac })
    .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.datacalls, joined.rbac, groups })
    .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.datacalls, joined.rbac, joined.groups, userGroups })
    .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                (x, y) => new { x.datacalls, x.rbac, x.groups, userGroups = y })
    .Where(joined => joined.rbac.ModuleId == intModuleId
                && joined.rbac.ParentId== intParentId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId
                && joined.rbac.TenantsId == intTenantId
                && (isAdmin || joined.datacalls.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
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
