/*
 * Decides whether a user may edit one security plan. Administrators pass at once. Otherwise the
 * user's tenant and id are looked up, and the plan's creator within that tenant passes. Anyone
 * else needs at least ReadUpdate as the highest permission type among the rbac rows for this
 * module and plan, reached through activated groups they belong to in the same tenant.
 */
using atlas.Models;
using Atlas.ServiceContracts;

using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<bool> HasRights(int intParentId, IUserService userSvc, IIdentity identity,
                                                 string strUserName, ATLASDbContext context)
        {
            bool hasrights = false;
            // Checked first, so administrators need no tenant or user lookup.
            if (userSvc.IsUserInRole(identity, "Administrator"))
            {
                return true;
            }

            int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);

            string strSessionUserId = user.Id;
            bool bln = false;
            // if the creator is the user then allow rights to edit and multi select
            bln = await context.SecurityPlans.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync() == 1;

            if (bln == true) { return true; }
            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans);
            int intPermLevel = 0;

            // Both the group and the rbac row must carry the user's tenant. A user in several
            // matching groups yields one row per group.
            List<rbac> rbacperms = await (from rbac in context.Rbac
                                          join groups in context.Groups on rbac.GroupsId equals groups.Id
                                          join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                                          where (rbac.ModuleId == moduleId
                                          && rbac.ParentId == intParentId
                                          && groups.Activated == true
                                          && groups.TenantsId == intTenantId
                                          && rbac.TenantsId == intTenantId
                                          && userGroups.UserId == strSessionUserId)
                                          select rbac).ToListAsync();

            // Keeps the largest permission type; for example, rows of 1 and 3 leave 3. With no
            // rows the level stays 0, so the check below fails.
            foreach (rbac rbac in rbacperms)
            {
                if (rbac.PermissionsType > intPermLevel) { intPermLevel = rbac.PermissionsType; }
            }

            // Any level at or above ReadUpdate grants rights, not only an exact match.
            hasrights = (intPermLevel >= RbacPermissions.ReadUpdate);
            return hasrights;
        }
    }
}
