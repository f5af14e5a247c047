/*
 * Decides whether a user may act on a project. Administrators pass at once. Next, the project's
 * creator within the user's tenant passes. Otherwise the highest permission level from the user's
 * activated groups for that project must reach ReadUpdate.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<bool> CheckUserPermissionsByParentId(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
        {
            if (userSvc.IsUserInRole(identity, "Administrator"))
                return true;

            int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser users = await userSvc.GetUserByUserName(strUserName);
            string strSessionUserId = users.Id;

            // Passes only when exactly one project matches the id, the user's tenant and the user
            // as creator.
            if ((await context.Projects.Where(x=> x.Id== intParentId).Where(x=> x.TenantsId == intTenantId).Where(x => x.CreatedById == strSessionUserId).CountAsync()).Equals(1))
                return true;

            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Projects);

            int userPermissions = 0;

            // Joins rules through groups to the user's memberships, checking the tenant on both
            // group and rule.
            List<rbac> rbacs = await (from rbac in context.Rbac
                                     join groups in context.Groups on rbac.GroupsId equals groups.Id
                                     join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                                     where
                                     rbac.ModuleId== moduleId && 
                                           rbac.ParentId== intParentId &&
                                           groups.Activated== true &&
                                           groups.TenantsId== intTenantId &&
                                           rbac.TenantsId== intTenantId && 
                                           userGroups.UserId== strSessionUserId
                                     select rbac).ToListAsync();

            // Keeps the largest permission value. It stays 0 when no rule matches, for example
            // when the user belongs to no group.
            foreach(rbac rb in rbacs)
            {
                if (rb.PermissionsType > userPermissions)
                    userPermissions = rb.PermissionsType;
            }

            // Compares numerically, so any level at or above ReadUpdate grants access.
            return userPermissions >= RbacPermissions.ReadUpdate;
        }
    }
}
