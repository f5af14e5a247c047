/*
 * Grants a group a permission on a project when the caller owns the project or is an admin, then
 * lists the groups with grants on that project that the caller may see. A count on projects checks
 * the caller's right, a second count checks for an existing grant, and a new grant row is saved
 * only when the first is nonzero, the second is zero and the module is the projects module. The
 * final query reads the grants back joined to their groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> RbacGroupFind(
    ATLASDbContext context,
    string strSessionUserId,
    bool isAdmin,
        int intTenantId,
        int intParentId,
        int intGroupId,
        int intModuleId,
        int intPermissionType)
    {
            // Counts 1 only when the project exists in this tenant and the caller created it or is
            // an admin; otherwise 0.
            var rbacCount = await context.Projects
            .Where(x => ((x.CreatedById == strSessionUserId || isAdmin)
            && x.TenantsId == intTenantId) && x.Id == intParentId)
            .CountAsync();

            // Permission type is not matched, so an existing grant with another type blocks a new
            // insert.
            var rbacMatches = await context.Rbac
                .Where(x => x.GroupsId == intGroupId)
                .Where(x => x.ParentId == intParentId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.TenantsId == intTenantId)
                .CountAsync();

            // Example: project 5 in tenant 1, no grant for group 3 yet, module equal to the
            // projects module, so one row is added; a repeat call finds it and adds none.
            if (rbacCount > 0 && rbacMatches == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects))
            {
                var newRbac = new rbac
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
                await context.Rbac.AddAsync(newRbac);
                await context.SaveChangesAsync();
            }

            // The result covers every activated group granted on the project, not only intGroupId;
            // the left join keeps groups without members, and Distinct removes rows repeated once
            // per member.
            return
            await (from model in context.Projects
                   join rbac in context.Rbac on model.Id equals rbac.ParentId
                   join groups in context.Groups on rbac.GroupsId equals groups.Id
                   join userGroups in context.UserGroups
                   on groups.Id equals userGroups.GroupsId
                   into joinUsergroups
                   from userGroups in joinUsergroups.DefaultIfEmpty()

                   where (((((rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects))
                            && (rbac.ParentId == intParentId))
                            && (groups.Activated == true))
                            && (groups.TenantsId == intTenantId))
                            && (rbac.TenantsId == intTenantId))
                            && ((isAdmin
                            || (model.CreatedById == strSessionUserId))
                            || (userGroups.UserId == strSessionUserId))
                   select new RbacGroups
                   {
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
