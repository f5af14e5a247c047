/*
 * Decides whether a user may work on the items of one requirement. Administrators pass at once;
 * next, the user who created that requirement within their own tenant passes. Anyone else passes
 * only if the highest RBAC permission across their activated groups, for the Requirements module
 * and this parent, reaches ReadUpdate.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {

        public static async Task<bool> ItemsCheckRBAC(IUserService userSvc, System.Security.Principal.IIdentity identity, int intParentId, string strUserName, atlas.Models.ATLASDbContext context)
        {
                var userInRole = userSvc.IsUserInRole(identity, "Administrator");
                if (userInRole)
                    return true;

                int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);

                var user = await userSvc.GetUserByUserName(strUserName);
                string strSessionUserId = user.Id;

                //has create permissions?
                bool blnHasCreatePermission = false;
                // Passes only when exactly one requirement matches id, tenant and creator; zero
                // matches fall through to the group check.
                blnHasCreatePermission = await context.Requirements.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync() == 1;
                if (blnHasCreatePermission)
                    return true;

                //now what group(s) does the user belong to & get the highest permissions
                int usrModuleId = ModuleIdentification.GetModuleId(AtlasModules.Requirements);
                // If no group rows match below, the level stays 0.
                int intPermissionLevel = 0;

                // Both the group and the Rbac row must belong to the user's tenant, and
                // deactivated groups are ignored.
                var userGroups = from o in context.Rbac
                                 join gp in context.Groups on o.GroupsId equals gp.Id
                                 join ug in context.UserGroups on gp.Id equals ug.GroupsId
                                 where o.ModuleId == usrModuleId && o.ParentId == intParentId && gp.Activated && gp.TenantsId == intTenantId && o.TenantsId == intTenantId && ug.UserId == strSessionUserId
                                 select o;

                // Keeps the maximum, so rows with levels 1 and 3 give 3.
                foreach (var item in await userGroups.ToListAsync())
                {
                    if (item.PermissionsType > intPermissionLevel)
                        intPermissionLevel = item.PermissionsType;
                }

                // Any level at or above ReadUpdate grants access.
                return intPermissionLevel >= RbacPermissions.ReadUpdate;
            }
        }
    }
