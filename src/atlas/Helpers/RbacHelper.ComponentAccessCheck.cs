/*
 * Decides whether a user may act on a component, returning true as soon as one check passes.
 * Administrators pass first, then the user who created the component in their tenant. Otherwise
 * the highest RBAC permission reachable through the user's activated groups must reach ReadUpdate.
 * The tenant and user id, looked up by user name, scope every query.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<bool> CheckPermission(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
        {
            //Allow administrator passthrough
            var bAdminRole = userSvc.IsUserInRole(identity!, "Administrator");
            if (bAdminRole) return true;

            
            //get tenant
            var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);

            //Get userId
            var user = await userSvc.GetUserByUserName(strUserName);
            // The null-forgiving operator assumes the lookup found the user; a null user throws
            // here.
            var strSessionUserId = user!.Id;

            //Assume administrator passthrough failed
            //check if components has createdId.  if so, allow passthrough
            bool bComponentsCreatedBy = await context.Components.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync() == 1;
            if (bComponentsCreatedBy) return true;

            //Get module id to determine moduleId in DB
            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Components);

            //Get the rbac role that is assigned to the Componentd Id.
            int intRbacPermission = 0;
            // Joins RBAC entries to groups and the user's memberships, keeping this module's
            // entries for the component.
            var rbacList = await (from rbac in context.Rbac
                              join groups in context.Groups
                              on rbac.GroupsId equals groups.Id
                              join userGroups in context.UserGroups
                              on groups.Id equals userGroups.GroupsId
                              where rbac.ModuleId == moduleId && rbac.ParentId == intParentId && groups.Activated == true && groups.TenantsId == intTenantId && rbac.TenantsId == intTenantId && userGroups.UserId == strSessionUserId
                              select rbac).ToListAsync();

            // Keeps the maximum, so entries of 1 and 3 give 3; with no entries it stays 0.
            foreach (var item in rbacList)
            {
                if (item.PermissionsType > intRbacPermission)
                {
                    intRbacPermission = item.PermissionsType;
                }

            }
            return intRbacPermission >= RbacPermissions.ReadUpdate;
        }
    }
}
