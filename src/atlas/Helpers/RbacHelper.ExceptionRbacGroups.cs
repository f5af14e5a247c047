/*
 * Loads the access-control group entries for one parent record in a module, limited to one tenant
 * and to what the session user may see. A single query joins exceptions, rbac rows, active groups
 * and, optionally, group memberships, then projects each match into a flat row.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// A row passes if isAdmin is true, the user created the exception, or the user belongs to the
    /// group. The left join keeps groups that have no members, so admins and creators still see
    /// them.
    /// </summary>
    public static async Task<List<RbacGroups>> GetRbacGroupsByTenantId(
        int intModuleId,
        int intParentId,
        int intTenantId,
        bool isAdmin,
        string strSessionUserId,
        ATLASDbContext context
    )
    {
        // Add permission condition
        IQueryable<RbacGroups> query = from exceptions in context.Exceptions
            join rbac in context.Rbac
                on exceptions.Id equals rbac.ParentId
            join groups in context.Groups
                on rbac.GroupsId equals groups.Id
            join userGroups in context.UserGroups
                on groups.Id equals userGroups.GroupsId into joinedUserGroups
            from userGroups in joinedUserGroups.DefaultIfEmpty()
            where
                rbac.ModuleId == intModuleId &&
                rbac.ParentId == intParentId &&
                groups.Activated == true &&
                groups.TenantsId == intTenantId &&
                rbac.TenantsId == intTenantId &&
                (isAdmin || exceptions.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
            select new RbacGroups
            {
                RbacId = rbac.Id,
                GroupsId = groups.Id,
                ModuleId = rbac.ModuleId,
                ParentId = rbac.ParentId,
                GroupName = groups.Name,
                PermissionsType = rbac.PermissionsType
            };

        // Distinct removes the repeats that the membership join creates. For example, a group with
        // three members yields three identical projected rows, and Distinct reduces them to one.
        return await query.Distinct().ToListAsync();
    }
}
