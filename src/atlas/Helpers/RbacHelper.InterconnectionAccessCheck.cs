using atlas.Helpers;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Administrators return before any tenant or user lookup.
        /// </summary>
        public async static Task<bool> IsAuthorized(IIdentity identity, string strUserName, ATLASDbContext context, int intParentId, IUserService userSvc)
        {
            // Check if use is an administrator
            var bolAdministrator = userSvc.IsUserInRole(identity, "Administrator");
            if (bolAdministrator)
                return true;

            var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            var strSessionUserId = (await userSvc.GetUserByUserName(strUserName)).Id;

            // Continue with check for normal user
            var bolCreatedBy = await context.Interconnections.Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId).Where(x => x.CreatedById == strSessionUserId).CountAsync();
            // Only an exact count of 1 grants access; the filters include the record's Id, so a
            // missing record or one in another tenant gives 0.
            if (bolCreatedBy == 1)
                return true;

            // Build the module identification list here
            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Interconnections);

            // Get list of permissions that the user is allocated to
            int intHighestAllocatedPermission = 0;
            // Both the group and the grant must belong to the user's tenant, and inactive groups
            // are skipped, so grants from other tenants never count.
            var lstUserGroups = await (
                from rbac in context.Rbac
                join groups in context.Groups on rbac.GroupsId equals groups.Id
                join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                where rbac.ModuleId == moduleId
                && rbac.ParentId == intParentId
                && groups.Activated
                && groups.TenantsId == intTenantId
                && rbac.TenantsId == intTenantId
                && userGroups.UserId == strSessionUserId
                select rbac
                ).ToListAsync();

            //  loop through the user groups in order to get the highest of the
            //  user groups that user is allocated to
            foreach (var userGroup in lstUserGroups)
            {
                // PermissionsType is compared as an integer, so higher values mean broader
                // permission.
                if (Convert.ToInt32(userGroup.PermissionsType) > intHighestAllocatedPermission)
                {
                    intHighestAllocatedPermission = Convert.ToInt32(userGroup.PermissionsType);
                }
            }

            // ReadUpdate is a minimum: any higher permission value also passes, and a user with no
            // matching groups stays at 0 and is refused.
            return intHighestAllocatedPermission >= RbacPermissions.ReadUpdate;
        }
    }
}
