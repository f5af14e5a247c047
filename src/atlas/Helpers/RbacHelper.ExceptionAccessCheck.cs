/*
 * Decides whether a user may access one exceptions-module record. Administrators pass at once.
 * Otherwise the user's tenant and id are looked up, and the record's creator within that tenant
 * passes. Anyone else needs the rbac rows reached through their groups to grant at least
 * ReadUpdate.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<bool> CheckIfUserCanAccessModuleRecord(int intParentId, IUserService userSvc, IIdentity? identity, string strUserName, ATLASDbContext context)
        {
            if (userSvc.IsUserInRole(identity, "Administrator"))
                return true;

            var tenantId = await userSvc.GetUserTenantByUserName(strUserName);
            var user = await userSvc.GetUserByUserName(strUserName);

            // The null-forgiving operator assumes the user name resolves; a null user throws here.
            string strSessionUserId = user!.Id;

            //Creator has access
            if (await context.Exceptions.Where(x => x.Id == intParentId && x.TenantsId == tenantId && x.CreatedById == strSessionUserId).CountAsync() == 1)
                return true;

            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Exceptions);
            // Holds the highest PermissionsType found and stays 0 when no rows match.
            int rbacLevel = 0;
            // Rows count only for this module and record id, in the user's tenant, through an
            // activated group of that tenant that contains the user.
            var joinQuery = context.Rbac
                .Join(context.Groups, rbac => rbac.GroupsId, groups => groups.Id, (rbac, groups) => new { rbac, groups })
                .Join(context.UserGroups, joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                                    joined.rbac.ModuleId == moduleId
                                    && joined.rbac.ParentId == intParentId
                                    && joined.groups.Activated == true
                                    && joined.groups.TenantsId == tenantId
                                    && joined.rbac.TenantsId == tenantId
                                    && joined.userGroups.UserId == strSessionUserId
                ).Select(joined => joined.rbac);

            List <rbac> rbacList = await joinQuery.ToListAsync();

            //examine permission levels
            foreach (rbac rbac in rbacList)
            {
                if (rbac.PermissionsType > rbacLevel)
                {
                    rbacLevel = rbac.PermissionsType;
                }
            }

            // Only the strongest grant counts: rows with types 1 and 3 give level 3, which is then
            // compared with ReadUpdate's integer value.
            return rbacLevel >= (int)RbacPermissions.ReadUpdate;
        }
    }
}
