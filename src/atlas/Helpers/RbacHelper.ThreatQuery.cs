/*
 * Narrows the threats table to the rows a user may see and returns a query the caller can keep
 * composing. Administrators get every threat. Anyone else gets public threats, threats they
 * created, and threats reached through an access entry for this module, an activated group and
 * that user's membership, all in the user's tenant.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Filters a threat queryable collection based on access restrictions of user.
        /// </summary>
        /// <param name="context">Atlas db context</param>
        /// <param name="userSvc">User service</param>
        /// <param name="identity">current user's identity</param>
        /// <param name="strUser">application user's name</param>
        public static async Task<IQueryable<threats>> GetThreatsFilteredByRbac(
            ATLASDbContext context, IUserService userSvc, IIdentity identity, string strUser)
        {
            var listThreats = context.Threats.AsQueryable();
            // The role check comes before the lookups, so administrators skip all three.
            if (userSvc.IsUserInRole(identity, "Administrator"))
                return listThreats;

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Threats);
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            // The creator and membership checks compare against this Id, not the name passed in.
            var strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;
            // Left joins keep threats with no access entries, so the public and creator tests
            // still apply to them. Because && binds tighter than ||, every group clause must hold
            // on one joined row. Distinct collapses threats matched by several rows.
            return listThreats
                .GroupJoin(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
                .SelectMany(joined => joined.rbac.DefaultIfEmpty(), (prevJoin, rbac) => new { prevJoin.model, rbac })
                .GroupJoin(context.Groups, prevJoin => prevJoin.rbac.GroupsId, groups => groups.Id, (prevJoin, groups) => new { prevJoin.model, prevJoin.rbac, groups })
                .SelectMany(joined => joined.groups.DefaultIfEmpty(), (prevJoin, groups) => new { prevJoin.model, prevJoin.rbac, groups })
                .GroupJoin(context.UserGroups, prevJoin => prevJoin.groups.Id, userGroups => userGroups.GroupsId, (prevJoin, userGroups) => new { prevJoin.model, prevJoin.rbac, prevJoin.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (prevJoin, userGroups) => new { prevJoin.model, prevJoin.rbac, prevJoin.groups, userGroups })
                .Where(x => x.model.IsPublic || x.model.CreatedById == strSessionUserId ||
                       x.userGroups.UserId == strSessionUserId &&
                       x.rbac.ModuleId == moduleId &&
                       x.rbac.TenantsId == tenantId &&
                       x.groups.TenantsId == tenantId &&
                       x.userGroups.TenantsId == tenantId &&
                       x.groups.Activated == true)
                .Select(result => result.model)
                .Distinct()
                .AsQueryable();
        }
    }
}
