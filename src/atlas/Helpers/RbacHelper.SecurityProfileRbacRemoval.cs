/*
 * Deletes one permission row of a security profile and returns the permission rows that remain for
 * that profile. A first query finds the row by profile id and row id, limited to the tenant and an
 * activated group, and only for an admin or the profile's creator. When it is found, the deletion
 * is saved. A second query, using the same joins, lists the profile's remaining rows that the user
 * may see. Group members may see rows but may not delete them.
 */
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using atlas.Services;
using MassTransit;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// The left join to group members adds one row per member, and a group with no members
        /// still gives one row. The deletion query takes just the first match, so these duplicates
        /// do no harm there. The listing query uses Distinct to fold each permission row back to a
        /// single result.
        /// </summary>
        public static async Task<List<Models.RbacGroups>> GetModuleGroupPermissionsQueryListAsync(ATLASDbContext context, int intParentId, int intRbacId, int? intTenantId, string? strSessionUserId, bool isAdmin)
        {
            // Find the rbac record of the profile that the session user is allowed to remove
            var rbacToRemove = await context.Profiles
                .Join(context.Rbac, 
                    model => model.Id, 
                    rbac => rbac.ParentId, 
                    (model, rbac) => new { model, rbac })
                .Join(context.Groups, 
                    joined => joined.rbac.GroupsId, 
                    groups => groups.Id, 
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups, 
                    joined => joined.groups.Id, 
                    userGroups => userGroups.GroupsId, 
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), 
                    (joined, userGroup) => new { joined.model, joined.rbac, joined.groups, userGroup })
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles) 
                    && joined.rbac.ParentId == intParentId 
                    && joined.rbac.Id == intRbacId
                    && joined.groups.Activated == true 
                    && joined.groups.TenantsId == (int?)intTenantId
                    && joined.rbac.TenantsId == (int?)intTenantId
                    && (isAdmin || joined.model.CreatedById == strSessionUserId))
                .Select(joined => joined.rbac)
                .FirstOrDefaultAsync();

            // A row that does not exist, or that the user may not delete, is skipped without an
            // error, and the caller still receives the list.
            if (rbacToRemove != null)
            {
                context.Rbac.Remove(rbacToRemove);
                // The change is saved before the second query runs because that query reads from
                // the database, so a deletion that was only pending would still appear in the
                // result.
                await context.SaveChangesAsync();
            }

            // Query rbac records where ParentId matches and there's a corresponding active group visible to the session user
            var results = await context.Profiles
                .Join(context.Rbac, 
                    model => model.Id, 
                    rbac => rbac.ParentId, 
                    (model, rbac) => new { model, rbac })
                .Join(context.Groups, 
                    joined => joined.rbac.GroupsId, 
                    groups => groups.Id, 
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups, 
                    joined => joined.groups.Id, 
                    userGroups => userGroups.GroupsId, 
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), 
                    (joined, userGroup) => new { joined.model, joined.rbac, joined.groups, userGroup })
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles) 
                    && joined.rbac.ParentId == intParentId 
                    && joined.groups.Activated == true 
                    && joined.groups.TenantsId == (int?)intTenantId
                    && joined.rbac.TenantsId == (int?)intTenantId
                    && (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroup.UserId == strSessionUserId))
                .Select(joined => new Models.RbacGroups 
                    {
                        RbacId = joined.rbac.Id,
                        GroupsId = joined.groups.Id,
                        ModuleId = joined.rbac.ModuleId,
                        ParentId = joined.rbac.ParentId,
                        GroupName = joined.groups.Name,
                        PermissionsType = joined.rbac.PermissionsType
                    }).Distinct()
                .ToListAsync();

            // A user who is not an admin, not the creator and not a member of any listed group
            // gets back an empty list.
            return results;
        }
    }
}
