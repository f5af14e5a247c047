/*
 * Grants a group access to one asset and then lists the active groups holding access to it. It
 * first counts the asset within the tenant, limited to assets the caller created unless the caller
 * is an admin. It then counts existing grants for the same group, module, asset and tenant. A new
 * rbac row is inserted and saved only when the asset qualifies, no grant exists and the module is
 * the Assets module. The final read runs in every case.
 */
using atlas.Models;
using Atlas.Models;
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
        /// The list is empty when no active group in the tenant holds an Assets grant on this asset
        /// that the caller may see.
        /// </summary>
        public static async Task<List<RbacGroups>> RbacPermitted(
            string strSessionUserId,
            bool isAdmin,
            int intTenantId,
            int intParentId,
            int intGroupId,
            int intModuleId,
            int intPermissionType,
            ATLASDbContext context)
        {
            // Non-admin callers match only assets they created, so they cannot grant access to
            // someone else's asset.
            var assetCount = await context.Assets
                .Where(assets =>
                     (assets.CreatedById == strSessionUserId ||
                      isAdmin) &&
                      assets.TenantsId == intTenantId &&
                      assets.Id == intParentId
                     )
                .CountAsync();

            // The permission type is not part of this match, so a later call with a different
            // intPermissionType leaves the existing grant unchanged.
            var rbacCount = await context.Rbac
                .Where(rbac => rbac.GroupsId == intGroupId)
                .Where(rbac => rbac.ParentId == intParentId)
                .Where(rbac => rbac.ModuleId == intModuleId)
                .Where(rbac => rbac.TenantsId == intTenantId)
                .CountAsync();

            if (assetCount > 0 && rbacCount == 0 &&
                intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assets))
            {
                await context.Rbac
                    .AddAsync(new rbac
                    {
                        TenantsId = intTenantId,
                        ModuleId = intModuleId,
                        ParentId = intParentId,
                        GroupsId = intGroupId,
                        PermissionsType = intPermissionType,
                        CreatedById = strSessionUserId,
                        DateCreated = System.DateTime.Now,
                        LastUpdatedById = strSessionUserId,
                        DateLastUpdated = System.DateTime.Now,
                    });
                // The save happens before the read below, so a newly added grant appears in the
                // returned list.
                await context.SaveChangesAsync();
            }

            // The left join keeps groups that have no members, so admins and the asset's creator
            // still see those grants. Distinct turns the one row per member back into one row per
            // grant.
            return await context.Assets
                .Join(context.Rbac,
                    assets => assets.Id,
                    rbac => rbac.ParentId,
                    (assets, rbac) => new { assets, rbac })
                .Join(context.Groups,
                        joined => joined.rbac.GroupsId,
                        groups => groups.Id,
                        (joined, groups) => new { joined.assets, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                        joined => joined.groups.Id,
                        userGroups => userGroups.GroupsId,
                        (joined, userGroups) => new { joined.assets, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                        (joined, userGroups) => new { joined.assets, joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assets) &&
                        joined.rbac.ParentId == intParentId &&
                        joined.groups.Activated == true &&
                        joined.groups.TenantsId == intTenantId &&
                        joined.rbac.TenantsId == intTenantId &&
                        (isAdmin || joined.assets.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
                .Select(joined => new RbacGroups
                {
                    RbacId = joined.rbac.Id,
                    GroupsId = joined.groups.Id,
                    ModuleId = joined.rbac.ModuleId,
                    ParentId = joined.rbac.ParentId,
                    GroupName = joined.groups.Name,
                    PermissionsType = joined.rbac.PermissionsType,
                })
                .Distinct()
                .ToListAsync();

        }
    }
}
