using System.Linq.Expressions;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    /// <summary>
    /// Static helper class responsible for evaluating Role-Based Access Control (RBAC) permissions
    /// for a given user, module, and group combination.
    /// </summary>
    public static partial class RbacHelper
    {
        /// <summary>
        /// Evaluates whether a user has update-level permissions (ReadUpdate or higher)
        /// for the security profiles module and a given profile. Administrators are granted access unconditionally,
        /// as is the user who created the profile.
        /// For all other users, the method checks the maximum permission level across all RBAC entries
        /// of the user's active groups that match the module and the supplied parent ID.
        /// </summary>
        /// <param name="context">The Atlas database context used to query profile and RBAC data.</param>
        /// <param name="userSvc">The user service used to resolve tenant, user, and role information from the identity.</param>
        /// <param name="strUserName">The username of the requesting user, used to look up tenant and account details.</param>
        /// <param name="identity">The current user's identity principal, used to check for the Administrator role.</param>
        /// <param name="intParentId">The profile identifier against which permissions are evaluated.</param>
        /// <returns>
        /// <c>true</c> if the user has at least ReadUpdate permission level for the given module and parent context,
        /// if the user created the profile, or if the user is an Administrator; otherwise, <c>false</c>.
        /// </returns>
        public static async Task<bool> HasUpdateRbac(ATLASDbContext context, IUserService userSvc, string strUserName, System.Security.Principal.IIdentity identity, int intParentId)
        {
            // Administrators bypass RBAC checks entirely.
            bool isAdmin = userSvc.IsUserInRole(identity, "Administrator");
            if (isAdmin)
            {
                return true;
            }

            // Resolve tenant and user identifiers from the current session.
            int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            // The user is fetched by the same name as the tenant, so the creator and membership
            // checks below compare against this account's Id.
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            string strSessionUserId = user.Id;

            // The user who created the profile always has update access.
            bool userProfileExists = await context.Profiles
                .Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.CreatedById == strSessionUserId)
                .CountAsync() == 1;
            // The count must be exactly one; a missing profile, a profile in another tenant or one
            // created by someone else gives 0 and falls through to the rbac check.
            if (userProfileExists)
            {
                return true;
            }

            // Rbac rows are stored per module, so the security profiles module id narrows the
            // query to this module.
            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles);
            // Starts at 0, so a user with no matching rbac rows ends at 0 and is denied unless 0
            // reaches ReadUpdate.
            int iPermissionsType = 0;

            // Only rows where the rbac entry and the group both belong to the caller's tenant, the
            // group is activated, and the caller is a member of it count toward the maximum.
            var rbacs = await context.Rbac
                .Join(context.Groups,
                      rbac => rbac.GroupsId,
                      groups => groups.Id,
                      (rbac, groups) => new { rbac, groups })
                .Join(context.UserGroups,
                      joined => joined.groups.Id,
                      userGroups => userGroups.GroupsId,
                      (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    joined.rbac.ModuleId == moduleId &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated           &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    joined.userGroups.UserId == strSessionUserId)
                .Select(joined => joined.rbac)
                .ToListAsync();

            // Determine the highest permission level across all matching RBAC entries.
            foreach (var x in rbacs)
            {
                // Strict greater-than keeps the first of equal levels; the result is only the
                // maximum, so order of rows never matters.
                if (x.PermissionsType > iPermissionsType)
                {
                    // Example: rows with levels 1 and 3 leave 3, which passes if ReadUpdate is 3
                    // or lower.
                    iPermissionsType = x.PermissionsType;
                }
            }

            // ReadUpdate or any higher level qualifies as update-level access.
            return iPermissionsType >= RbacPermissions.ReadUpdate;
        }
    }
}
