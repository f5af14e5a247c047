/*
 * Grants a group access to a security profile, then returns the groups that hold grants on that
 * profile. A grant row is inserted only when the caller created the profile or is an admin, and
 * only when no grant yet exists for the same group, profile, module and tenant. The result lists
 * the profile's activated groups in the tenant that the caller may see.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> RbacGetGroup(string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType, ATLASDbContext context)
    {
        //Get the profile
        var profilemodel = await context.Profiles
            .Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId)
            .CountAsync();

        // Get the rbac record
        var rbaccounter = await context.Rbac.Where(x => x.GroupsId == intGroupId)
            .Where(x => x.ParentId == intParentId)
            .Where(x => x.ModuleId == intModuleId)
            .Where(x => x.TenantsId == intTenantId)
            .CountAsync();

        // A repeated call adds no second row, and an existing grant keeps its permission type,
        // since the check ignores intPermissionType.
        if (profilemodel > 0 && rbaccounter == 0)
        {
            rbac rbac_model = new()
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
            await context.Rbac.AddAsync(rbac_model);
            // Saving before the query lets the new grant appear in the returned list.
            await context.SaveChangesAsync();
        };
        // Filters on the SecurityProfiles module id rather than intModuleId. The left join yields
        // one row per group member, and Distinct collapses these. A caller who is neither admin
        // nor creator sees only groups they belong to.
        return await (from model in context.Profiles
                         join rbac in context.Rbac on model.Id equals rbac.ParentId
                         join groups in context.Groups on rbac.GroupsId equals groups.Id
                         join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroupsJoin
                         from userGroups in userGroupsJoin.DefaultIfEmpty()  // Left join on UserGroups
                         where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles) && rbac.ParentId == intParentId
                         where groups.Activated == true && groups.TenantsId == intTenantId
                         where rbac.TenantsId == intTenantId && (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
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
