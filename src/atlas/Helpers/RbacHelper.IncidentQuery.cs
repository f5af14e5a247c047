/*
 * Builds a deferred query of the incidents a user may see under role-based access. Administrators
 * get every incident unfiltered. Others get incidents that are public, that they created, or that
 * an Rbac row for the incidents module shares with an activated group in their tenant that they
 * belong to.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<incidents>?> IncidentsQuery(this ATLASDbContext context, ClaimsPrincipal identity, IUserService userSvc, string strUser)
        {
            var incidents = context.Incidents.AsQueryable();

            // The admin check comes first, so administrators skip the tenant and user lookups.
            var isAdmin = userSvc.IsUserInRole(identity.Identity, "Administrator");
            if (isAdmin)
                return incidents;

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Incidents);
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var user = await userSvc.GetUserByUserName(strUser);
            var strSessionUserId = user.Id;

            // Left joins keep incidents that have no Rbac, group or membership rows, so public and
            // own incidents still pass the first two conditions.
            var resultQuery = from model in incidents
                              join rbac in context.Rbac
                              on model.Id equals rbac.ParentId into rbacGroup
                              from rbac in rbacGroup.DefaultIfEmpty()
                              join groups in context.Groups
                              on rbac.GroupsId equals groups.Id into groupsGroup
                              from groups in groupsGroup.DefaultIfEmpty()
                              join userGroups in context.UserGroups
                              on groups.Id equals userGroups.GroupsId into userGroupsGroup
                              from userGroups in userGroupsGroup.DefaultIfEmpty()
                              where
                              model.IsPublic || model.CreatedById == strSessionUserId
                              || (userGroups.UserId == strSessionUserId
                              && rbac.ModuleId == moduleId
                              && rbac.TenantsId == tenantId
                              && groups.TenantsId == tenantId
                              && userGroups.TenantsId == tenantId
                              && groups.Activated == true)
                              select new { model, rbac, groups, userGroups };

            // One incident can match through several Rbac rows, groups or memberships, so Distinct
            // returns each incident once.
            return resultQuery.Select(result => result.model).Distinct().AsQueryable();
        }
    }
}
