using System;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
  public static partial class RbacHelper
  {
    /// <summary>
    /// Method <c>HasReadUpdateAccess</c> is used to check if the user can Read and Update the Module.
    /// </summary>
    /// <param name="userSvc">User service is refereced for performing tenant check.</param>
    /// <param name="identity">User Identity from the User Session obtained in the Calling Class.</param>
    /// <param name="strUserName">User Name from the encoded Users Claim obtained from the Calling Class.</param>
    /// <param name="context">DB context is referenced from the controller.</param>
    /// <param name="intParentId">module Id.</param>
    /// <returns><c>Boolean</c> for Read and Update Access</returns>
    public static async Task<bool> HasReadUpdateAccess(IUserService userSvc, IIdentity identity, String strUserName, ATLASDbContext context, int intParentId)
    {

      //2. Check if User is an Administrator.
      if (userSvc.IsUserInRole(identity, "Administrator"))
      {
        // Administrators skip the tenant, creator and group checks entirely.
        return true;
      }

      //Retrieve TenantsId by User Name.
      var intTenantId = await userSvc.GetUserTenantByUserName(strUserName);

      //Retrieve Session_UserId by User Name.
      atlasUser user = await userSvc.GetUserByUserName(strUserName);
      string strSessionUserId = user.Id;

      //Boolean Variables to fork if/else logic.

      bool hasAccess = false;


      //3. Check if the policy was created by the user.
      // hasAccess variable to fork if/else logic.
      hasAccess = false;

      // Check if there are any "Policies by Users" and set the hasAccess value appropriately.
      hasAccess = (await context.Policies.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync()).Equals(1);

      // A creator match only counts when the policy also belongs to the user's tenant.
      if (hasAccess)
      {
        return true;
      }


      //4. Check Role-Based Access Control (RBAC) Permissions which is dictated by ModuleId field in RBAC.

      // Default it to zero which is for no permissions.
      int intRbacPermissionsType = 0;
      // RBAC rows are scoped by module, so the ParentId of a row refers to a policy only when
      // ModuleId matches this value.
      var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Policies);

      // Joins RBAC rows to their groups, then to the user memberships of those groups, so that
      // each row can be filtered by group state and by the user.
      var query = context.Rbac
          .Join(context.Groups, rbac => rbac.GroupsId, groups => groups.Id,
              (rbac, groups) => new { rbac, groups })
          .Join(context.UserGroups, joined => joined.groups.Id, userGroups => userGroups.GroupsId,
              (joined, userGroups) => new { joined.rbac, joined.groups, userGroups });

      
      // Both the RBAC row and its group must belong to the user's tenant, and the group must be
      // activated, so grants from deactivated groups or other tenants never count.
      var filteredRbac = await query
              .Where(joined => joined.rbac.ModuleId == moduleId &&
                               joined.rbac.ParentId == intParentId &&
                               joined.groups.Activated == true &&
                               joined.groups.TenantsId == intTenantId &&
                               joined.rbac.TenantsId == intTenantId &&
                               joined.userGroups.UserId == strSessionUserId)
              .Select(joined => joined.rbac)
              .ToListAsync();

      foreach (var rbac in filteredRbac)
      {
        // Keeps the highest permission value across all matching rows, so one strong grant from
        // any group outweighs weaker grants from the user's other groups.
        if (rbac.PermissionsType > intRbacPermissionsType)
        {
          intRbacPermissionsType = rbac.PermissionsType;
        }
      }

      // Access depends only on the highest value reaching ReadUpdate; no rows leaves zero, which
      // is below it.
      hasAccess = intRbacPermissionsType >= RbacPermissions.ReadUpdate;

      return hasAccess;
    }
  }
}
