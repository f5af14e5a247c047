/*
 * Returns the RBAC group entries attached to one profile in a module and tenant, limited to what
 * the session user may see, all in one database query. Profiles join to Rbac rows by parent id,
 * then to activated groups in the same tenant. Group memberships are left-joined, so groups with
 * no members still appear.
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
        /// Admins see every matching row. Other users see a row only if they created the profile or
        /// belong to the group.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroupsQuery(
            int intModuleId,
            int intParentId,
            int intTenantId,
            bool isAdmin,
            string? strSessionUserId,
            ATLASDbContext context)
        {
            // The left join gives one row per group member, so a group with three members yields
            // three identical projections. Distinct collapses them into one entry per rbac row and
            // group.
            return await context.Profiles
                .Join(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac }
                )
                .Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups }
                )
                .GroupJoin(
                    context.UserGroups,
                    joined => (int?)joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }
                )
                .SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }
                )
                .Where(joined =>
                    joined.rbac.ModuleId == intModuleId &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated == true &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
                )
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
