/*
 * Decides whether a user may see a control. Administrators pass at once, then the control's
 * creator within the user's tenant. Anyone else passes only if the highest permission type among
 * the Controls-module rbac rows, granted through the user's activated groups in that same tenant,
 * reaches ReadUpdate.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Hosting;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        private static async Task<bool> GetControlVisibility(int intParentId, Atlas.ServiceContracts.IUserService userSvc, System.Security.Principal.IIdentity identity, string strUserName, ATLASDbContext context)
        {
            bool bIsAdmin = false;
            bIsAdmin = userSvc.IsUserInRole(identity, "Administrator"); //Check if the user is an admin
            if (bIsAdmin == true)
                return true;

            int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            string strSessionUserId = user.Id;

            //If the current user is the owner of the control return true
            bool isOwnerOfTheControl = false;

            // Ownership holds only when exactly one row matches the id, the tenant and the
            // creator, so a control in another tenant or made by someone else counts zero.
            isOwnerOfTheControl = (await (from x in context.ControlImplementation
                                       where
                                           x.Id == intParentId &&
                                           x.TenantsId == intTenantId &&
                                           x.CreatedById == strSessionUserId
                                       select x).CountAsync()).Equals(1);
            if (isOwnerOfTheControl == true)
                return true;
            
            //Get the module dependencies for the current module
            int intPermissionType = 0;
            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Controls);
            // Determine the rbac's that match the current user
            var results = from rbac in context.Rbac
                          join groups in context.Groups on rbac.GroupsId equals groups.Id
                          join userGroups in context.UserGroups on (int?)groups.Id equals userGroups.GroupsId
                          where rbac.ModuleId == moduleId &&
                          rbac.ParentId == intParentId &&
                          groups.Activated == true &&
                          groups.TenantsId == intTenantId &&
                          rbac.TenantsId == intTenantId &&
                          userGroups.UserId == strSessionUserId
                          select rbac;

            //Loop through the user permissions in order to identify the permission level
            List<rbac> rbacs = new List<rbac>();
            rbacs = await results.ToListAsync();
            // Keeps the largest PermissionsType across all matching rows, for example types 1 and
            // 3 give 3. With no rows it stays 0.
            foreach (var value in rbacs)
            {
                if (value.PermissionsType > intPermissionType)
                    intPermissionType = value.PermissionsType;
            }

            // A user can hold several rows through several groups, and one row at or above
            // ReadUpdate is enough to show the control.
            return (intPermissionType >= RbacPermissions.ReadUpdate);
        }
    }
}
