using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers;

/// <summary>
/// Role-based Access Control helper methods
/// </summary>
public static partial class RbacHelper
{
    /// <summary>
    /// Checks if the user has the required permissions to access the resource
    /// </summary>
    /// <param name="intParentId">The module/submodule for specific permission</param>
    /// <param name="userSvc">User Service instance</param>
    /// <param name="identity">User identity information</param>
    /// <param name="strUserName">User name of the current user</param>
    /// <param name="context">Database context</param>
    /// <returns>true or false depending on if the user has the required permission</returns>
    public static async Task<bool> IsUserIdAllowedAccess(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
    {
        //Check if the user is an administrator
        if (userSvc.IsUserInRole(identity, "Administrator"))
            return true;

        // The tenant found here scopes both the creator check and the group lookup, so an issue or
        // group in another tenant never counts for this user.
        int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
        //Get the user
        var strSessionUserId = (await userSvc.GetUserByUserName(strUserName)).Id;
        //Check if the user has created the content item
        var hasCreatedItem = await context.Issues.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Where(x => x.CreatedById == strSessionUserId).CountAsync();
        // The filter on the issue Id leaves at most one matching issue, so a count of 0 means the
        // user did not create it.
        if (hasCreatedItem == 1)
            return true;

        //First get the module
        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Issues);

        // If no active group row matches, the level stays at 0 and only that value is compared
        // with ReadUpdate.
        int intPermissions = 0;

        //Fetch RBAC
        var rbac = await context.Rbac.Join(context.Groups,
            rbac => rbac.GroupsId,
            groups => groups.Id,
            (rbac, groups) => new { rbac, groups })
                .Join(context.UserGroups,
                joined => (int?)joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    joined.rbac.ModuleId == moduleId &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    joined.userGroups.UserId == strSessionUserId)
                .Select(joined => joined.rbac)
                .ToListAsync();

        // Permissions from several groups are not added together; the single highest one wins, so
        // levels 1 and 3 give 3.
        foreach (var item in rbac)
        {
            //Keep the highest permission level found
            if (item.PermissionsType > intPermissions)
                intPermissions = item.PermissionsType;
        }

        //Check if the permission level is at least Read-Update
        bool allowedToModify = intPermissions >= RbacPermissions.ReadUpdate;

        // Administrators and creators have already returned true, so this result applies only to
        // group permissions.
        return allowedToModify;
    }
}
