using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers
{
    /// <summary>
    /// static class to check if a user has permissions to access a certain record in a certain module
    /// </summary>
    public static partial class RbacHelper
    {
        /// <summary>
        /// Returns true if the user has permissions to access a certain record in the Risks module
        /// </summary>
        /// <param name="intParentId"></param>
        /// <param name="context"></param>
        /// <param name="userSvc"></param>
        /// <param name="identity"></param>
        /// <param name="strUserName"></param>
        public static async Task<bool> HasPermissionAsync(
           int intParentId, ATLASDbContext context,
           IUserService userSvc, System.Security.Principal.IIdentity identity, string strUserName)
        {
            // Administrators skip the tenant and group checks entirely.
            if (userSvc.IsUserInRole(identity, "Administrator"))
                return true;

            var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            var strSessionUserId = (await userSvc.GetUserByUserName(strUserName)).Id;
            // The creator check is scoped to the user's tenant, so a matching record id in another
            // tenant does not count as created by this user.
            var created = await context.Risks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Where(x => x.CreatedById == strSessionUserId).CountAsync();

            // Exactly one matching row grants access; zero means the user did not create this risk
            // in their tenant.
            if (created.Equals(1))
                return true;

            // the ModuleId always refers to Risks module
            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Risks);

            int intHighestPermissionsFound = 0;

            // Both the group and the permission row must belong to the user's tenant, and
            // deactivated groups grant nothing.
            var listPermissionsFound = await (from rbac in context.Rbac
                                  join groups in context.Groups on rbac.GroupsId equals groups.Id
                                  join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                                  where rbac.ModuleId == moduleId &&
                                        rbac.ParentId == intParentId &&
                                        groups.Activated &&
                                        groups.TenantsId == intTenantId &&
                                        rbac.TenantsId == intTenantId &&
                                        userGroups.UserId == strSessionUserId
                                  select rbac).ToListAsync();

            // Permissions from several groups are not combined; only the single highest value
            // decides.
            foreach (var rbac in listPermissionsFound)
            {
                if (rbac.PermissionsType > intHighestPermissionsFound)
                    intHighestPermissionsFound = rbac.PermissionsType;
            }

            // Read-and-update or higher is required; a user with no matching group rows stays at 0
            // and is refused.
            return (intHighestPermissionsFound >= RbacPermissions.ReadUpdate);
        }
    }
}
