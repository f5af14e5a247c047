/*
 * Builds an unexecuted query of the exception records a user may see. Administrators get every
 * record; others get records that are public, that they created, or that an RBAC entry for the
 * exceptions module links to an activated group in their tenant that they belong to.
 */
using Atlas.ServiceContracts;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<exceptions>> GetUsersException(ATLASDbContext context, IUserService userSvc, System.Security.Claims.ClaimsPrincipal identity, string strUser)
        {
            var query = context.Exceptions.AsQueryable();
            // The role is read from the claims identity, while the tenant and user id below are
            // looked up by the strUser name.
            var check = userSvc.IsUserInRole(identity.Identity, "Administrator");
            if (!check)
            {
                var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Exceptions);
                var tenantId = await userSvc.GetUserTenantByUserName(strUser);
                var sessionUser = await userSvc.GetUserByUserName(strUser);
                var strSessionUserId = sessionUser.Id;
                // Left joins keep records with no RBAC rows so the public and creator tests still
                // apply; Distinct removes duplicates when several groups or RBAC rows reach one
                // record.
                query = (from model in query
                         join rbac in context.Rbac on model.Id equals rbac.ParentId into rbacJoin
                         from rbac in rbacJoin.DefaultIfEmpty()
                         join groups in context.Groups on rbac.GroupsId equals groups.Id into groupsJoin
                         from groups in groupsJoin.DefaultIfEmpty()
                         join userGroups in context.UserGroups on (int?)groups.Id equals userGroups.GroupsId into userGroupsJoin
                         from userGroups in userGroupsJoin.DefaultIfEmpty()
                         where model.IsPublic || model.CreatedById == strSessionUserId ||
                         (userGroups.UserId == strSessionUserId && rbac.ModuleId == moduleId && rbac.TenantsId == tenantId &&
                         groups.TenantsId == tenantId && userGroups.TenantsId == tenantId && groups.Activated == true)
                         select model).Distinct().AsQueryable();
            }
            return query;
        }
    }
}
