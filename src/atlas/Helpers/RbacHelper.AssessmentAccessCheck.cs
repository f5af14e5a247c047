/*
 * Decides whether a user may access one assessment by checking, in order, the administrator role,
 * creation of the assessment within the user's tenant, and the highest permission granted through
 * the user's groups; each passing check returns before the later lookups run.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Determines whether the current user has at least read/update permission
        /// on the specified assessment, either as administrator, as its creator
        /// or through an active group of the user's tenant.
        /// </summary>
        public static async Task<bool> CheckAssessmentsPermissionAsync(int intParentId, IUserService userSvc, IIdentity identity, string strUserName, ATLASDbContext context)
        {
            // Administrators return before the tenant lookup and the queries below.
            if (userSvc.IsUserInRole(identity, "Administrator"))
                return true;

            var intTenantId   = await userSvc.GetUserTenantByUserName(strUserName);
            var user          = await userSvc.GetUserByUserName(strUserName);
            var strSessionUserId = user.Id;

            // Ownership requires the same tenant as well as the creator id. A count other than
            // exactly one falls through to the group check.
            var isOwner = await context.Assessments.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync();
            if (isOwner == 1)
                return true;

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Assessments);
            // Keeps only assessments-module rules for this assessment whose group is activated,
            // belongs to the user's tenant and has the user as a member.
            var rbacList = await (
                from rbac in context.Rbac
                join groups in context.Groups on rbac.GroupsId equals groups.Id
                join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                where rbac.ModuleId == moduleId
                    && rbac.ParentId == intParentId
                    && groups.Activated == true
                    && groups.TenantsId == intTenantId
                    && rbac.TenantsId == intTenantId
                    && userGroups.UserId == strSessionUserId
                select rbac
            ).ToListAsync();

            // The loop keeps the largest permission type among the matched rules; for types 1 and
            // 3 it keeps 3, and with no rules it stays 0.
            var permissionsType = 0;
            foreach (var rbac in rbacList)
            {
                if (rbac.PermissionsType > permissionsType)
                    permissionsType = rbac.PermissionsType;
            }
            // Only the single highest grant is compared; grants from several groups are not
            // combined.
            return permissionsType >= RbacPermissions.ReadUpdate;
        }
    }
}
