/*
 * Decides whether a user may reach one causal analysis record. Administrators pass at once, then
 * the record's creator within the user's tenant, and otherwise the strongest permission the user
 * gets through activated groups in that tenant must reach ReadUpdate. The user service supplies
 * role, tenant and user id, and the database context supplies the record and the group permission
 * rows.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Utilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        #region Public methods

        /// <summary>
        /// Checks if the current user has permission to access a given module through its id.
        /// </summary>
        /// <param name="userSvc">Atlas user service instance.</param>
        /// <param name="identity">ClaimsIdentity instance.</param>
        /// <param name="strUserName">Name of the current user.</param>
        /// <param name="context">Atlas DB context instance.</param>
        /// <param name="intParentId">Id of the record the permission applies to.</param>
        /// <returns>True when the user has access to the given module.</returns>
        public static async Task<bool> HasModuleAccess(IUserService userSvc, System.Security.Principal.IIdentity identity, string strUserName, ATLASDbContext context, int intParentId)
        {
            // Administrators return before any lookup, so their tenant is never compared.
            if (userSvc.IsUserInRole(identity, "Administrator"))
                return true;

            var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            var strSessionUserId = user.Id;

            // Ownership needs the record id, the user's tenant and the creator to match together.
            var hasPermission = context.CausalAnalysis.Where(x => x.Id == intParentId
                         && x.TenantsId == intTenantId
                         && x.CreatedById == strSessionUserId);

            var contained = await hasPermission.CountAsync();
            // Ownership counts only when exactly one row matches; zero rows fall through to the
            // group check.
            if (contained.Equals(1))
                return true;

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis);
            var permissionsType = 0;

            // Joins permission rows to groups and then to group memberships. Tenant is checked on
            // both the group and the permission row, so a grant in another tenant is ignored.
            var permissions = await (from rbac in context.Rbac
                                     join groups in context.Groups on rbac.GroupsId equals groups.Id
                                     join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                                     select new
                                     {
                                         rbac,
                                         groups,
                                         userGroups
                                     })
                         .Where(joined => joined.rbac.ModuleId == moduleId &&
                                          joined.rbac.ParentId == intParentId &&
                                          joined.groups.Activated &&
                                          joined.groups.TenantsId == intTenantId &&
                                          joined.rbac.TenantsId == intTenantId &&
                                          joined.userGroups.UserId == strSessionUserId)
                         .Select(joined => joined.rbac).ToListAsync();

            // Keeps the highest level, starting from 0. With no rows it stays 0; rows of 1 and 3
            // give 3.
            foreach (var permission in permissions)
            {
                if (permission.PermissionsType > permissionsType)
                    permissionsType = permission.PermissionsType;
            }

            // Uses the single highest level across all groups rather than adding levels together.
            return permissionsType >= RbacPermissions.ReadUpdate;
        }

        #endregion
    }
}
