/*
 * Builds a per-user query over control implementations without running it. Administrators get
 * every row. Other users get controls that are public, that they created, or that an rbac grant
 * for the controls module gives to an activated group they belong to, with the grant, group and
 * membership all in the user's tenant.
 */
using Atlas.ServiceContracts;
using System.Linq.Expressions;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        ///     Generate the filter for control implementation,considering the following:
        ///     a) public controls and controls created by the user
        ///     b) rbac groups grant with userGroup for user
        ///     c) administrators see all controls
        /// </summary>
        /// <param name="identity">the user identity</param>
        /// <param name="context">db context</param>
        /// <param name="strUser">user name</param>
        /// <param name="userSvc">user service</param>
        /// <returns>Filtered control</returns>
        public static async Task<IQueryable<controlImplementation>> FilterControlsForUser(System.Security.Claims.ClaimsPrincipal identity,
            ATLASDbContext context, string strUser, IUserService userSvc)
        {
            // AsNoTracking means returned entities are not tracked by the change tracker, so a
            // caller that edits them must attach them first.
            var queryable = context.ControlImplementation.AsNoTracking().AsQueryable();
            // The administrator check comes before the tenant and user lookups, so those service
            // calls are skipped for administrators.
            if (userSvc.IsUserInRole(identity.Identity, "Administrator"))
                return queryable;

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Controls);
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            // The tenant id and user id are captured by the expression below and take part in the
            // database query.
            var strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;

            // The left joins chain control to rbac by ParentId, rbac to group, and group to its
            // memberships, so controls with no grants still match the public and creator branches.
            // A control with two grants, each to a group of three members, yields six rows, and
            // Distinct collapses them to one.
            var filteredModels = queryable
                .GroupJoin(context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac })
                .SelectMany(
                    joined => joined.rbac.DefaultIfEmpty(),
                    (joined, rbac) => new { joined.model, rbac })
                .GroupJoin(context.Groups,
                    prevJoin => prevJoin.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .SelectMany(
                    joined => joined.groups.DefaultIfEmpty(),
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    prevJoin => prevJoin.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(x => x.model.IsPublic ||
                            x.model.CreatedById == strSessionUserId ||
                            (x.userGroups.UserId == strSessionUserId &&
                             x.rbac.ModuleId == moduleId &&
                             x.rbac.TenantsId == tenantId &&
                             x.groups.TenantsId == tenantId &&
                             x.userGroups.TenantsId == tenantId &&
                             x.groups.Activated == true))
                .Select(result => result.model)
                .Distinct();

            // The query is still unexecuted and runs only when the caller enumerates it.
            return filteredModels.AsQueryable();
        }
    }
}
