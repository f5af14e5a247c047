/*
 * Decides whether a user may work on a given data call, in two variants that apply the same
 * three-step check. Administrators pass first. Otherwise the user passes if exactly one data call
 * with that id in their tenant was created by them. Otherwise the rbac rows tied to that data call
 * through activated tenant groups the user belongs to are loaded, and the highest PermissionsType
 * among them must reach RbacPermissions.ReadUpdate. Both methods resolve the tenant and user id
 * from the user name through the user service, and query the passed context directly.
 */
using atlas.Models;
using Atlas.Repositories;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Each step short-circuits. The tenant and user lookups and both database queries only run
        /// when the administrator check fails, and the rbac query only runs when the ownership
        /// check fails.
        /// </summary>
        public static async Task<bool> HasDataCallPermission(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, atlas.Models.ATLASDbContext context)
        {
            bool isAdmin = userSvc.IsUserInRole(identity, "Administrator");

            if (isAdmin)
            {
                return true;
            }
            else
            {
                // The tenant id scopes both the ownership query and the rbac query, so a data
                // call, rbac row or group from another tenant never grants access.
                var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);

                var identityUser = await userSvc.GetUserByUserName(strUserName);
                string strSessionUserId = identityUser.Id;

                //are we the owner of this data call?
                bool isOwner = (await context.DataCalls.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync()).Equals(1);

                // Ownership needs a count of exactly one; zero matching rows, or more than one,
                // fall through to the group check.
                if (isOwner)
                {
                    return true;
                }
                else
                {
                    // Rbac rows are keyed by module plus ParentId, so filtering on the data calls
                    // module makes ParentId refer to a data call id.
                    var moduleId = ModuleIdentification.GetModuleId(AtlasModules.DataCalls);

                    // Starts at 0, so with no matching rbac rows the final comparison is made
                    // against 0.
                    int iPermissionsLevel = 0;

                    // Joins rbac to groups and then to group memberships. It keeps rows for this
                    // data call whose group is activated, belongs to the user's tenant and has the
                    // user as a member. A row appears once per matching membership row, and such
                    // duplicates do not change the maximum taken below.
                    var groupRolesAndGroups = await context.Rbac
                                                            .Join(
                                                                context.Groups,
                                                                rbac => rbac.GroupsId,
                                                                groups => groups.Id,
                                                                (rbac, groups) => new { rbac, groups }
                                                                )
                                                            .Join(
                                                                context.UserGroups,
                                                                joined => joined.groups.Id,  // from Groups (and rbac) join
                                                                userGroups => userGroups.GroupsId, // from UserGroups join
                                                                (joined, userGroups) => new
                                                                {
                                                                    rbac = joined.rbac,
                                                                    groups = joined.groups,
                                                                    userGroups = userGroups
                                                                }
                                                            )
                                                            .Where(joined => joined.rbac.ModuleId == moduleId
                                                                        && joined.rbac.ParentId == intParentId
                                                                        && joined.groups.Activated == true
                                                                        && joined.groups.TenantsId == intTenantId
                                                                        && joined.rbac.TenantsId == intTenantId
                                                                        && joined.userGroups.UserId == strSessionUserId)
                                                            .Select(joined => joined.rbac)
                                                            .ToListAsync();


                    // Takes the highest PermissionsType rather than the first or a combination:
                    // rows with 1 and 3 give a level of 3.
                    foreach (var userRole in groupRolesAndGroups)
                    {
                        if (userRole.PermissionsType > iPermissionsLevel)
                        {
                            iPermissionsLevel = userRole.PermissionsType;
                        }
                    }

                    // Access needs the best grant across the user's groups to be at least
                    // ReadUpdate; if every group grants less, access is denied.
                    return iPermissionsLevel >= RbacPermissions.ReadUpdate;
                }
            }
        }

        /// <summary>
        /// As HasDataCallPermission, but for RCR edit.
        /// Owners/administrators also pass.
        /// </summary>
        public static async Task<bool> HasDataCallRcrPermission(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, atlas.Models.ATLASDbContext context)
        {
            // Unlike HasDataCallPermission, the tenant and user lookups run before the
            // administrator check, so they happen for administrators too.
            var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);

            var identityUser = await userSvc.GetUserByUserName(strUserName);
            string strSessionUserId = identityUser.Id;

            bool isAdmin = userSvc.IsUserInRole(identity, "Administrator");

            if (isAdmin)
            {
                return true;
            }
            else
            {
                //are we the owner of this data call?
                bool isOwner = context.DataCalls.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).Count().Equals(1);

                // Ownership here is counted with a synchronous Count call, which blocks the thread
                // during that query, and again requires exactly one matching row.
                if (isOwner)
                {
                    return true;
                }
                else
                {
                    // From here the group check matches HasDataCallPermission step for step: the
                    // same joins, filters, maximum and threshold.
                    var moduleId = ModuleIdentification.GetModuleId(AtlasModules.DataCalls);

                    int iPermissionsLevel = 0;

                    var groupRolesAndGroups = await context.Rbac
                                                            .Join(
                                                                context.Groups,
                                                                rbac => rbac.GroupsId,
                                                                groups => groups.Id,
                                                                (rbac, groups) => new { rbac, groups }
                                                                )
                                                            .Join(
                                                                context.UserGroups,
                                                                joined => joined.groups.Id,  // from Groups (and rbac) join
                                                                userGroups => userGroups.GroupsId, // from UserGroups join
                                                                (joined, userGroups) => new
                                                                {
                                                                    rbac = joined.rbac,
                                                                    groups = joined.groups,
                                                                    userGroups = userGroups
                                                                }
                                                            )
                                                            .Where(joined => joined.rbac.ModuleId == moduleId
                                                                        && joined.rbac.ParentId == intParentId
                                                                        && joined.groups.Activated == true
                                                                        && joined.groups.TenantsId == intTenantId
                                                                        && joined.rbac.TenantsId == intTenantId
                                                                        && joined.userGroups.UserId == strSessionUserId)
                                                            .Select(joined => joined.rbac)
                                                            .ToListAsync();


                    foreach (var userRole in groupRolesAndGroups)
                    {
                        if (userRole.PermissionsType > iPermissionsLevel)
                        {
                            iPermissionsLevel = userRole.PermissionsType;
                        }
                    }

                    // An RCR edit therefore needs the same ReadUpdate level as the plain check; no
                    // separate permission type is consulted.
                    return iPermissionsLevel >= RbacPermissions.ReadUpdate;
                }
            }
        }
    }
}
