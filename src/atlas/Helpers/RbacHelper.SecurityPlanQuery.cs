/*
 * Builds a query of the security plans a user may see. Administrators get every plan unfiltered.
 * Anyone else gets plans that are public, that they created, or that are shared with an activated
 * group they belong to, matched on this module and their tenant. The query is deferred, so it runs
 * only when the caller enumerates it.
 */
using Atlas.ServiceContracts;
using atlas.Controllers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Security.Authentication;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<security_plans>> GetSecurityPlansForUserAsync(ATLASDbContext context, IUserService userSvc, IIdentity? identity, string? strUser)
        {
            var view = context.SecurityPlans.AsQueryable();

            // Administrators return here, before any user or tenant lookup is made.
            if (userSvc.IsUserInRole(identity, "Administrator"))
            {
                return view;
            }

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans);
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var user = await userSvc.GetUserByUserName(strUser);

            var strSessionUserId = user.Id;
            var rbacs = context.Rbac;

            // Left joins keep plans that have no RBAC, group or membership rows, so the public and
            // creator tests can still match them.
            view = from model in view
                   join rbac in rbacs on model.Id equals rbac.ParentId into RBAC
                   from rbac in RBAC.DefaultIfEmpty()
                   join groups in context.Groups on rbac.GroupsId equals groups.Id into GROUPS
                   from groups in GROUPS.DefaultIfEmpty()
                   join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into UG
                   from userGroups in UG.DefaultIfEmpty()

                   where
                   model.IsPublic == true ||
                   model.CreatedById == strSessionUserId ||
                   (
                   userGroups.UserId == strSessionUserId &&
                   rbac.ModuleId == moduleId &&
                   rbac.TenantsId == tenantId &&
                   groups.TenantsId == tenantId &&
                   userGroups.TenantsId == tenantId &&
                   groups.Activated == true
                   )
                   select model;

            // A plan shared through several groups or memberships produces one row per match, so
            // Distinct collapses these duplicates.
            return view.Distinct().AsQueryable();
        }
    }
}
