/*
 * Builds a query of the policies a caller may see, without running it. Administrators get every
 * policy. Anyone else gets only policies that are public or that they created. They also get
 * policies an rbac row grants, for the policies module, to an activated group they belong to, with
 * the rbac row, group and membership all in the caller's tenant.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        #region PolicyController
        /// <summary>
        /// Desc: This function is used to get policies and rbac with Auth chekcing view to a page.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="userSvc"></param>
        /// <param name="identity"></param>
        /// <param name="strUser"></param>
        /// <returns></returns>
        public static async Task<IQueryable<policies>> PolicyControlAuth(ATLASDbContext context, IUserService userSvc, 
            System.Security.Principal.IIdentity? identity, string strUser)
        {
            // Starts unfiltered so the administrator path can return it unchanged.
            var policies = context.Policies.AsQueryable();

            if (!userSvc.IsUserInRole(identity, "Administrator"))
            {
                var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Policies);
                var strTenant = await userSvc.GetUserTenantByUserName(strUser);
                var user = await userSvc.GetUserByUserName(strUser);
                // This id is matched against both the policy creator and the group membership
                // rows.
                var strSessionUserId = user.Id;

                // Left joins keep policies that have no rbac, group or membership rows, so the
                // public and creator tests can still pass them. Distinct removes the copies a
                // policy gains when several rbac rows or group members match it.
                policies = (from model in policies
                            join rbac in context.Rbac on model.Id equals rbac.ParentId
                            into lh
                            from rbac in lh.DefaultIfEmpty()
                            join groups in context.Groups on rbac.GroupsId equals groups.Id
                            into rbl
                            from groups in rbl.DefaultIfEmpty()
                            join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId
                            into ugl
                            from userGroups in ugl.DefaultIfEmpty()
                            where model.IsPublic
                            || model.CreatedById == strSessionUserId
                            || (userGroups.UserId == strSessionUserId && rbac.ModuleId == moduleId && rbac.TenantsId == strTenant
                            && groups.TenantsId == strTenant && userGroups.TenantsId == strTenant
                            && groups.Activated == true)
                            select model)
                           .Distinct()
                           .AsQueryable();
            }

            // Still deferred, so callers can add filters or paging before it reaches the database.
            return policies;
        }
        #endregion
    }
}
