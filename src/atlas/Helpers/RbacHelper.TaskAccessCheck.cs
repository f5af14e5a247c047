using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers;

/// <summary>
/// Grants change rights on one task: administrators first, then the task's creator within the
/// user's tenant, then the highest permission held by any active group of the user on that task.
/// </summary>
public static partial class RbacHelper
{
    /// <summary>
    /// Central module to control access, based on rules
    /// </summary>
    public static async Task<bool> RbacDataModification(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
    {
        //-------- Requirements -------
        // If this user have been assigned to the task directly and readupdate: true
        // If this user is a task owner
        bool boolAuthorized = userSvc.IsUserInRole(identity, "Administrator");

        if (boolAuthorized)
            return true;

        var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
        var atUser = await userSvc.GetUserByUserName(strUserName);

        var strSessionUserId = atUser.Id;

        boolAuthorized = false; //default = False (assume not assigned to the task directly)

        var queryAssignedToTask = from x in context.Tasks where x.Id == intParentId && x.TenantsId == intTenantId select x;
        var queryAssignedUser = from x in queryAssignedToTask where x.CreatedById == strSessionUserId select x;
        var intCounter = await queryAssignedUser.CountAsync();

        // The count is taken over a single task id within one tenant, so it is 0 or 1; 1 means the
        // session user created the task.
        if (intCounter == 1)
            return true;

        //-------- Do RBAC First to check security level -------
        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Tasks);

        //-------- Check User RBACs -------
        var intHighestPermissionType = 0;

        // Both the group and the rbac row must belong to the user's tenant, so a grant from
        // another tenant never counts.
        var query = from rbac in context.Rbac
                    join groups in context.Groups on rbac.GroupsId equals groups.Id
                    join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                    where rbac.ModuleId == moduleId && rbac.ParentId == intParentId &&
                          groups.Activated == true && groups.TenantsId == intTenantId &&
                          rbac.TenantsId == intTenantId &&
                          userGroups.UserId == strSessionUserId
                    select rbac;

        var listRbacs = await query.ToListAsync();

        // Starts from 0, so with no matching rows the user is refused.
        foreach (var item in listRbacs)
        {
            if (item.PermissionsType > intHighestPermissionType)
                intHighestPermissionType = item.PermissionsType;
        }

        boolAuthorized = (intHighestPermissionType >= RbacPermissions.ReadUpdate) ? true : false;

        return boolAuthorized;
    }
}
