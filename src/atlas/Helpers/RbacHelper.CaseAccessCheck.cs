/*
 * Decides whether a user may act on a case. Administrators pass at once, and so does the user who
 * created the case within their own tenant. Otherwise the highest rbac permission reaching the
 * user through their activated groups in that tenant for this case must be at least ReadUpdate.
 * Role, tenant and user lookups go through the user service, and case and permission queries go
 * through the database context.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.AspNetCore.Identity;
using System;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<bool> Authorize(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
        {
            bool flag;
            if (userSvc.IsUserInRole(identity, "Administrator"))
            {
                flag = true;
            }
            else
            {
                int intTenantId = await userSvc.GetUserTenantByUserName(strUserName, default(System.Threading.CancellationToken));
                atlasUser atlasUser = await userSvc.GetUserByUserName(strUserName, default(System.Threading.CancellationToken));
                string strSessionUserId = atlasUser.Id;
                // Passes only when exactly one case matches this id, the user's tenant and the
                // user as creator.
                if ((await context.Cases.AsNoTracking().Where<Cases>((x) => x.Id == intParentId).Where<Cases>((x) => x.TenantsId == intTenantId).Where<Cases>((x) => x.CreatedById == strSessionUserId).CountAsync<Cases>(default(System.Threading.CancellationToken))).Equals(1))
                {
                    flag = true;
                }
                else
                {
                    int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Cases);
                    int intPermissionsType = 0;
                    // The joins keep only rbac rows of groups the user belongs to; tenant is
                    // checked on both the group and the rbac row.
                    foreach (rbac rbac in await context.Rbac.Join(context.Groups, (rbac rbac) => rbac.GroupsId, (groups groups) => groups.Id, (rbac rbac, groups groups) => new { rbac, groups }).Join(context.UserGroups, (joined) => (int?)joined.groups.Id, (userGroups userGroups) => userGroups.GroupsId, (joined, userGroups) => new { joined.rbac, joined.groups, userGroups }).Where((joined) => joined.rbac.ModuleId == moduleId && joined.rbac.ParentId == intParentId && joined.groups.Activated && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId && joined.userGroups.UserId == strSessionUserId).Select((joined) => joined.rbac).ToListAsync<rbac>(default(System.Threading.CancellationToken)))
                    {
                        // Keeps the largest level. With no rows it stays 0; rows of 1 and 3 give
                        // 3.
                        if (rbac.PermissionsType > intPermissionsType)
                            intPermissionsType = rbac.PermissionsType;
                    }
                    // Any maximum at or above ReadUpdate grants access.
                    flag = intPermissionsType >= RbacPermissions.ReadUpdate;
                }
            }
            return flag;
        }
    }
}
