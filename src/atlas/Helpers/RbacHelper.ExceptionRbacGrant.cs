/*
 * Grants a group access to an exception record and then lists the groups that hold rights on that
 * exception. GetApprovers first checks that the exception exists in the tenant and is visible to
 * the caller. If the group has no permission row for it yet, one is inserted and saved. The method
 * then joins exceptions, permission rows, groups and group memberships, filters them to what the
 * caller may see, and returns one entry per distinct group permission.
 */
using System.Security.Claims;
using atlas.Controllers;
using atlas.Models;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> GetApprovers(ATLASDbContext context, string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
    {
        // Nonzero only when the exception id exists in this tenant and the caller created it or
        // isAdmin is true.
        var intCheckIfExceptionExists = await context.Exceptions.Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId).CountAsync();
        // Any existing row for this group, parent, module and tenant blocks a duplicate insert,
        // whatever its permission type.
        var intCheckIfDefaultSetExists = await context.Rbac.Where(x => x.GroupsId == intGroupId && x.ParentId == intParentId && x.ModuleId == intModuleId && x.TenantsId == intTenantId).CountAsync();
        // A module id other than Exceptions skips the insert, but the query below still runs and
        // reads only Exceptions rows.
        if (intCheckIfExceptionExists > 0 && intCheckIfDefaultSetExists == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions))
        {
            var rbac = new rbac
            {
                TenantsId = intTenantId,
                ModuleId = intModuleId,
                ParentId = intParentId,
                GroupsId = intGroupId,
                PermissionsType = intPermissionType,
                CreatedById = strSessionUserId,
                DateCreated = DateTime.Now,
                LastUpdatedById = strSessionUserId,
                DateLastUpdated = DateTime.Now,
            };

            await context.Rbac.AddAsync(rbac);
            // Saved before the query so the new row appears in the returned list.
            await context.SaveChangesAsync();
        }
        // The GroupJoin with DefaultIfEmpty acts as a left join, so groups without members still
        // come back for the admin or the creator. Other callers see only groups they belong to.
        var groups = await context.Exceptions
            .Join(context.Rbac,
                exceptions => exceptions.Id,
                rbac => rbac.ParentId,
                (exceptions, rbac) => new { exceptions, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.exceptions, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.exceptions, joined.rbac, joined.groups, userGroups })
            .SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new
                {
                    joined.exceptions,
                    joined.rbac,
                    joined.groups,
                    userGroups
                })
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions) &&
                joined.rbac.ParentId == intParentId &&
                joined.groups.Activated == true &&
                joined.groups.TenantsId == intTenantId &&
                joined.rbac.TenantsId == intTenantId &&
                ((isAdmin || joined.exceptions.CreatedById == strSessionUserId) ||
                joined.userGroups.UserId == strSessionUserId))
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

        // The list is empty when nothing matches; Distinct folds the rows repeated once per group
        // member.
        return groups;
    }
}
