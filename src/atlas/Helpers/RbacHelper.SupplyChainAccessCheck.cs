/*
 * Decides whether a user may read and update one supply chain record. Users in the Administrator
 * role pass first. Next, a user who created the record within their own tenant passes. Otherwise,
 * access comes from the highest permission level among the role-based access rows for this module
 * and record, reached through activated groups of the user's tenant that the user belongs to.
 */
using System.Linq.Expressions;
using System.Security.Principal;
using System.Web;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        // CHECK USER ROLES
        public static async Task<bool> UserHasReadUpdatePermissions(IUserService userSvc, IIdentity identity,
            ATLASDbContext context, int intParentId, string strUserName)
        {
            if (userSvc.IsUserInRole(identity, "Administrator")) return true;
            var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            var userReference = await userSvc.GetUserByUserName(strUserName);
            var strSessionUserId = userReference.Id;

            //Check if user is creator of the supply chain record
            var isCreator = await context.SupplyChain
                .Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.CreatedById == strSessionUserId)
                .CountAsync();

            // The creator check passes only when exactly one row matches.
            if (isCreator.Equals(1)) return true;

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.SupplyChain);
            // Starts at zero, so a user with no matching group rows keeps zero.
            var iPermissions = 0;
            var rbacGroupsUsers = await context.Rbac
                .Join(context.Groups, rbac => rbac.GroupsId, groups => groups.Id,
                    (rbac, groups) => new { rbac, groups })
                .Join(context.UserGroups, joined => joined.groups.Id, userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    joined.rbac.ModuleId == moduleId &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    joined.userGroups.UserId == strSessionUserId)
                .Select(joined => joined.rbac).ToListAsync();

            // Keeps the maximum, so rows with levels 1 and 3 leave iPermissions at 3.
            foreach (var rbac in rbacGroupsUsers)
            {
                if (rbac.PermissionsType > iPermissions)
                    iPermissions = rbac.PermissionsType;
            }

            // Permission levels are treated as ordered, so any level at or above ReadUpdate grants
            // access.
            return iPermissions >= RbacPermissions.ReadUpdate;
        }
    }
}
