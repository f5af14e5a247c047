/*
 * Decides whether the current user may read or update the categorization identified by
 * intParentId, trying three checks in order and returning true at the first that passes. Members
 * of the Administrator role pass at once, without any database query. Otherwise the user's tenant
 * and id are looked up, and the creator of that categorization within the same tenant passes.
 * Failing that, RBAC rows for the categorization module and this parent are gathered through
 * activated groups of the user's tenant that the user belongs to. The highest permission level
 * among those rows is then compared with RbacPermissions.ReadUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using System.Security.Principal;
using atlas.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Gets whether user has permissions to read or update categories
        /// </summary>
        /// <returns>bool</returns>
        public static async Task<bool> UserHavePermissionsOrParentIsAdmin(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
        {
            bool intTenantAdmin = userSvc.IsUserInRole(identity, "Administrator");
            if (intTenantAdmin)
            {
                return true;
            }
            else
            {
                // The tenant id scopes both the creator check and the RBAC query, so records of
                // other tenants never grant access.
                int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
                var user = await userSvc.GetUserByUserName(strUserName);
                string strSessionUserId = user.Id;

                // Id, tenant and creator must all match in one row; a count of zero falls through
                // to the group-based check.
                bool CategorizationCreator = await context.Categorization.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync() == 1;
                if (CategorizationCreator)
                {
                    return true;
                }
                else
                {
                    //if user is not the creator
                    int intModuleId = ModuleIdentification.GetModuleId(AtlasModules.Categorization);
                    // With no matching assignments max stays 0, and that value alone decides the
                    // final comparison.
                    int max = 0;

                    //call the rbac the look for permissions types
                    var rbacAssignments =
                            await context.Rbac
                                .Join(context.Groups,
                                    rbac => rbac.GroupsId,
                                    groups => groups.Id,
                                    (rbac, groups) => new { rbac, groups })
                                .Join(context.UserGroups,
                                    joined => joined.groups.Id,
                                    userGroups => userGroups.GroupsId,
                                    (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                                .Where(joined =>
                                    joined.rbac.ModuleId == intModuleId &&
                                    joined.rbac.ParentId == intParentId &&
                                    joined.groups.Activated == true &&
                                    joined.groups.TenantsId == intTenantId &&
                                    joined.rbac.TenantsId == intTenantId &&
                                    joined.userGroups.UserId == strSessionUserId) // Filter for the specific user
                                .Select(joined => joined.rbac)
                                .ToListAsync();
                    List<rbac> list = rbacAssignments;
                    // A user in several groups gets the strongest grant, e.g. rows with levels 1
                    // and 3 give max 3.
                    foreach (rbac current in list)
                    {
                        if (current.PermissionsType > max)
                        {
                            max = current.PermissionsType;
                        }
                    }
                    // The comparison is inclusive, so any level equal to or above ReadUpdate
                    // passes.
                    return max >= RbacPermissions.ReadUpdate;
                }
            }
        }
    }
}
