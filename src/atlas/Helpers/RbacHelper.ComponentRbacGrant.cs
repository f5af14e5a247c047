/*
 * Grants a group a permission on a component, if it does not already have one, and then returns
 * the permission rows the session user may see for that component. The method first checks that
 * the component exists in the tenant and that the user created it or is an admin. It adds a grant
 * only when that check passes, no grant exists yet for this group, parent and module, and the
 * module is Components. The returned list is read after any insert, so a new grant appears in it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using atlas.Services;


namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// intParentId is the component Id. intPermissionType is stored only on a newly created
        /// row; an existing grant keeps its stored permission type.
        /// </summary>
        public static async Task<List<RbacGroups>> GetUserRightsTenant(ATLASDbContext context,string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
        {
            // Evaluates to 0 when the component is outside the tenant, or when a non-admin did not
            // create it.
            var intRbacCount = await context.Components
            .Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId)
            .CountAsync();

            // Any existing grant for this group, parent, module and tenant blocks a second insert,
            // even if its permission type differs.
            var intRbacUserCount = await context.Rbac
            .Where(x => x.GroupsId == intGroupId)
            .Where(x => x.ParentId == intParentId)
            .Where(x => x.ModuleId == intModuleId)
            .Where(x => x.TenantsId == intTenantId)
            .CountAsync();

            if (intRbacCount > 0&& intRbacUserCount == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
            {
                rbac createRbacGroups = new rbac
                {
                    TenantsId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = intParentId,
                    GroupsId = intGroupId,
                    PermissionsType = intPermissionType,
                    CreatedById = strSessionUserId,
                    DateCreated = DateTime.Now,
                    LastUpdatedById = strSessionUserId,
                    DateLastUpdated = DateTime.Now
                };
                
                // SaveChangesAsync runs before the query below, so the new row is part of its
                // result.
                await context.Rbac.AddAsync(createRbacGroups);
                await context.SaveChangesAsync();
            }
            

            // The group join followed by DefaultIfEmpty is a left join, so groups with no members
            // still produce a row. Such rows pass the filter only when isAdmin is true or the user
            // created the component.
            return await context.Components
                .Join(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new
                    {
                        model,
                        rbac
                    }
                )
                .Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new
                    {
                        joined.model,
                        joined.rbac,
                        groups
                    }
                )
                .GroupJoin(
                    context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new
                    {
                        joined.model,
                        joined.rbac,
                        joined.groups,
                        userGroups
                    }
                )
                .SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new
                    {
                        joined.model,
                        joined.rbac,
                        joined.groups,
                        userGroups
                    }
                )
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components)
                    && joined.rbac.ParentId == intParentId
                    && joined.groups.Activated == true
                    && joined.groups.TenantsId == intTenantId
                    && joined.rbac.TenantsId == intTenantId
                    && (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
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
