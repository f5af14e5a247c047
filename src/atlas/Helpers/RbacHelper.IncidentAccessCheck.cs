/*
 * Decides whether a user may write to an incident: administrators pass at once, then the
 * incident's creator within the user's tenant, then anyone whose activated tenant groups grant at
 * least ReadUpdate on it in the Incidents module. Tenant and user id are looked up by user name
 * first.
 */
#region

using atlas.Models;
using Microsoft.EntityFrameworkCore;

#endregion

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<bool> WriteAccessGranted(
            int intParentId, Atlas.ServiceContracts.IUserService userSvc,
            System.Security.Principal.IIdentity identity,
            string strUserName, ATLASDbContext context)
        {
            if (userSvc.IsUserInRole(identity, "Administrator") == true)
            {
                return true;
            }

            var intTenantId =
                await userSvc.GetUserTenantByUserName(strUserName);

            var user =
                await userSvc.GetUserByUserName(strUserName);
            var strSessionUserId = user.Id;
            bool blnFound;
            // Exactly one row matching id, tenant and creator means the user created this
            // incident; a count of 0 falls through to the group check.
            var incident = await context.Incidents.Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.CreatedById == strSessionUserId)
                .CountAsync();
            blnFound = incident.Equals(1);
            if (blnFound == true)
            {
                return true;
            }

            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Incidents);
            // Starting at 0 means a user with no matching group rows is refused.
            int permissionType = 0;

            var data = await (from rbac in context.Rbac
                join groups in context.Groups on rbac.GroupsId equals groups.Id
                join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                where rbac.ModuleId == moduleId &&
                      rbac.ParentId == intParentId &&
                      groups.Activated &&
                      groups.TenantsId == intTenantId &&
                      rbac.TenantsId == intTenantId &&
                      userGroups.UserId == strSessionUserId
                select rbac
            ).ToListAsync();
            // Keeps the highest permission across the user's groups, so one strong grant outweighs
            // weaker ones.
            foreach (var p in data)
            {
                if (p.PermissionsType > permissionType)
                {
                    permissionType = p.PermissionsType;
                }
            }

            return permissionType >= RbacPermissions.ReadUpdate;
        }
    }
}
