/*
 * Lists the RBAC group entries attached to one issue within a module and tenant, each with its
 * group name and permission type. Both methods build the same query and return the same rows.
 * Issues are joined to RBAC rows and to active tenant groups, then left-joined to group
 * memberships. Rows are kept only if the caller may see them, and the results are made distinct.
 */
using atlas.Controllers;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Caching.Memory;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Because rbac.ParentId is both the join key to the issue and the value compared with
        /// intParentId, the result covers only the one issue whose Id equals intParentId.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroupList(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // The left join yields one row per group member, or a single row for a group with no
            // members. Admins and the issue's creator pass on any row. Other callers pass only on
            // the row for their own membership, so they see just the groups they belong to.
            List<RbacGroups> listGroups = await context.Issues.Join(
                context.Rbac,
                issues => issues.Id,
                rbac => rbac.ParentId,
                (issues, rbac) => new { issues, rbac }
            ).Join(
                context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.issues, joined.rbac, groups }
            ).GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.issues, joined.rbac, joined.groups, userGroups }
            ).SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.issues, joined.rbac, joined.groups, userGroups }
            ).Where(joined =>
                joined.rbac.ModuleId == intModuleId &&
                joined.rbac.ParentId == intParentId &&
                joined.groups.Activated == true &&
                joined.groups.TenantsId == intTenantId &&
                joined.rbac.TenantsId == intTenantId &&
                (
                    isAdmin == true || joined.issues.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId
                )
            ).Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType
            }).Distinct().ToListAsync();

            // Distinct above collapses rows that differ only by membership. For example, a group
            // with three members gives three joined rows for an admin, all projecting alike, and
            // so one entry here.
            return listGroups;
        }

        /// <summary>
        /// Takes the same parameters and applies the same filter as GetRbacGroupList, so both
        /// return the same list for equal arguments.
        /// </summary>
        public static async Task<List<RbacGroups>> GetGroupList(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            List<RbacGroups> listGroups = await context.Issues.Join(
                context.Rbac,
                issues => issues.Id,
                rbac => rbac.ParentId,
                (issues, rbac) => new { issues, rbac }
            ).Join(
                context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.issues, joined.rbac, groups }
            ).GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.issues, joined.rbac, joined.groups, userGroups }
            ).SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.issues, joined.rbac, joined.groups, userGroups }
            ).Where(joined =>
                joined.rbac.ModuleId == intModuleId &&
                joined.rbac.ParentId == intParentId &&
                joined.groups.Activated == true &&
                joined.groups.TenantsId == intTenantId &&
                joined.rbac.TenantsId == intTenantId &&
                (isAdmin || joined.issues.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
            ).Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType
            }).Distinct().ToListAsync();

            // The list is empty when the issue has no RBAC entries for this module and tenant,
            // when no such group is activated, or when the caller passes none of the access
            // conditions.
            return listGroups;
        }
    }
}
