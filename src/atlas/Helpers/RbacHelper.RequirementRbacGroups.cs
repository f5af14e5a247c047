/*
 * Looks up the permission groups attached to one requirement record within a module and tenant,
 * limited to what the session user may see, by querying the requirement, permission, group and
 * group-membership tables through the given context.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Requirements join Rbac on requirement Id to Rbac.ParentId, then Groups by GroupsId;
        /// UserGroups is left-joined so groups without members still appear. Rows must match the
        /// module, parent and tenant on both the Rbac and group rows, and the group must be
        /// activated. They are visible to admins, to the requirement's creator, or to a member of
        /// that group. Each member yields its own row, but the projection drops user fields, so
        /// Distinct collapses them: a group with three members gives one result.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroupsAsync(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {

            // Build your query using LINQ
            List<RbacGroups> rbacGroups = await context.Requirements
                .Join(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac }) // First join
                .Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups }) // Second join
                .GroupJoin(
                    context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }) // Left join
                .SelectMany(joined =>
                    joined.userGroups.DefaultIfEmpty(), // Left join behavior
                    (joined, userGroup) => new { joined.model, joined.rbac, joined.groups, userGroup }) // Keep previous fields and UserGroup
                .Where(joined =>
                    joined.rbac.ModuleId == intModuleId &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated == true &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    (
                        isAdmin ||
                        joined.model.CreatedById == strSessionUserId ||
                        joined.userGroup.UserId == strSessionUserId
                    )) // Filter based on conditions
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

            // The list is empty, not null, when nothing matches.
            return rbacGroups;

        }

    }
}
