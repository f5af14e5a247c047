/*
 * Grants a group a permission on one issue, then returns that issue's permission groups the caller
 * may see. A row is inserted only if the caller created the issue in the tenant, or is an admin,
 * and the group has no grant yet for that issue, module and tenant. The read then joins issues to
 * rbac rows, their active groups and, as a left join, group members.
 */
using StrawberryShake;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> CreateRbac(ATLASDbContext context, string strSessionUserId,
        bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
    {
        // Counts the target issue; isAdmin makes the creator check pass, so an admin can grant on
        // any issue of the tenant, and a zero count skips the insert but still returns the list.
        var count = await context.Issues.Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId).CountAsync(); 
        
        // Existing grants for the same group, issue, module and tenant; any nonzero count stops a
        // duplicate row.
        var rbacCount = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId)
            .Where(x => x.ModuleId == intModuleId).CountAsync(x => x.TenantsId == intTenantId);

        if (count > 0 && rbacCount == 0)
        {
            var rbac = new atlas.Models.rbac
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
                
            await context.Rbac.AddAsync(rbac);
            // Saved before the read so the new grant appears in the returned list.
            await context.SaveChangesAsync();    
        }
        /*get rbac issues*/
        /*Each group*/
        
        var result = await context.Issues
            .Join(context.Rbac,
                issues => issues.Id,
                rbac => rbac.ParentId,
                (issues, rbac) => new { issues, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { issues = joined.issues, rbac = joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { issues = joined.issues, rbac = joined.rbac, groups = joined.groups, userGroups }) 
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), 
                (joined, userGroups) => new { 
                    issues = joined.issues, 
                    rbac = joined.rbac, 
                    groups = joined.groups, 
                    userGroups = userGroups 
                }) 
            .Where(joined => 
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues) && 
                joined.rbac.ParentId == intParentId && 
                joined.groups.Activated == true 
                && joined.groups.TenantsId == intTenantId 
                && joined.rbac.TenantsId == intTenantId 
                && (isAdmin || joined.issues.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,              
                GroupsId = joined.groups.Id,          
                ModuleId = joined.rbac.ModuleId, 
                ParentId = joined.rbac.ParentId,        
                GroupName = joined.groups.Name,  
                PermissionsType = joined.rbac.PermissionsType
            } 
            )
            .Distinct()
            .ToListAsync();
        // Rows are kept only for the issues module id, whatever intModuleId was; the left join
        // keeps groups without members, and Distinct merges the copies that one row per member
        // produces.
        return result;
    }
}
