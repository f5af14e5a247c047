/*
 * Deletes one access-control row of an issue, then returns the rows still on that issue. Both
 * queries keep only rows of the issues module for the given issue, with the tenant matching on
 * both the row and its group, and with active groups only. Deletion needs the caller to be an
 * admin or the issue's creator. The listing also admits members of the row's group.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// Removes a permission of an issue and returns the permissions left on it
    /// </summary>
    public static async Task<List<RbacGroups>> DeletePermissionsAsync(ATLASDbContext context, int intRbacId,
        int intTenantId, int intParentId, bool isAdmin, string strSessionUserId)
    {
        // The left join to UserGroups keeps groups with no members, but repeats a row once per
        // member, so FirstOrDefault takes any copy. If nothing matches (unknown id, other tenant,
        // inactive group, or a caller who is neither admin nor creator), nothing is deleted and no
        // error is raised.
        var rbacPermission = await (from issues in context.Issues
                join rbac in context.Rbac
                    on issues.Id equals rbac.ParentId
                join groups in context.Groups
                    on rbac.GroupsId equals groups.Id
                join userGroups in context.UserGroups
                    on groups.Id equals userGroups.GroupsId into UsersGroups
                from userGroups in UsersGroups.DefaultIfEmpty()
                where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues)
                      && rbac.ParentId == intParentId
                      && rbac.Id == intRbacId
                      && groups.Activated == true
                      && groups.TenantsId == intTenantId
                      && rbac.TenantsId == intTenantId
                      && (isAdmin || issues.CreatedById == strSessionUserId)
                select rbac).FirstOrDefaultAsync();
        if (rbacPermission != null)
        {
            context.Rbac.Remove(rbacPermission);
            // Saving before the next query is needed, because that query reads the database and
            // would still return the removed row.
            await context.SaveChangesAsync();
        }
        // Distinct merges the copies made by the UserGroups join, since no user column is
        // projected. For example, a group with three members gives three identical rows, reduced
        // to one.
        return await (from issues in context.Issues
                                        join rbac in context.Rbac
                                            on issues.Id equals rbac.ParentId
                                        join groups in context.Groups
                                            on rbac.GroupsId equals groups.Id
                                        join userGroups in context.UserGroups
                                            on groups.Id equals userGroups.GroupsId into UsersGroups
                                        from userGroups in UsersGroups.DefaultIfEmpty()
                                        where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues)
                                              && rbac.ParentId == intParentId
                                              && groups.Activated == true
                                              && groups.TenantsId == intTenantId
                                              && rbac.TenantsId == intTenantId
                                              && (isAdmin || issues.CreatedById == strSessionUserId
                                              || userGroups.UserId == strSessionUserId)
                                        select new RbacGroups
                                        {
                                            RbacId = rbac.Id,
                                            GroupsId = groups.Id,
                                            ModuleId = rbac.ModuleId,
                                            ParentId = rbac.ParentId,
                                            GroupName = groups.Name,
                                            PermissionsType = rbac.PermissionsType,
                                        }).Distinct().ToListAsync();
    }
}
