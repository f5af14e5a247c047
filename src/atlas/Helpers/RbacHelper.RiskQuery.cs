using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ServiceContracts;

namespace atlas.Helpers
{
    /// <summary>
    /// Row-level filter for risks: returns a deferred query, so the joins and filter run only when
    /// the caller enumerates it. Administrators get the unfiltered set.
    /// </summary>
    public static partial class RbacHelper
    {
        /// <summary>
        /// Queries risks based on user role and permissions - builds a database query with left joins over rbac, groups and user groups
        /// </summary>
        /// <param name="context">ATLASDbContext that manages db</param>
        /// <param name="userSvc">IUserService Implements User</param>
        /// <param name="identity">IIdentity System.Security.Principal that provides information about the current HTTP request.</param>
        /// <param name="strUser">User name of the current user</param>
        /// <returns>Task<IQueryable<risks>> - RBAC filtered results </returns>
        public static async Task<IQueryable<risks>> GetAllAccessRbacRiskModules(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string strUser)
        {
            // Define result container
            IQueryable<risks> objModel = context.Risks.AsQueryable();

            // Administrator role gets all records (no change)
            if (userSvc.IsUserInRole(identity, "Administrator"))
            {
                // Returning before the tenant and user lookups spares administrators those two
                // calls.
                return objModel;
            }

            // Load Tenant Data once for reuse
            var strModuleId = ModuleIdentification.GetModuleId(AtlasModules.Risks);
            // Tenant and user id are resolved before the query is built, so they reach the
            // database as parameters rather than as per-row calls.
            var strTenantId = await userSvc.GetUserTenantByUserName(strUser);
            // GetUserByUserName must return a user here; a null result throws on .Id before any
            // query is built.
            var strUserId = (await userSvc.GetUserByUserName(strUser)).Id;

            // Build the EF Core query with database joins
            var joinedResults = objModel
                .GroupJoin(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac })
                .SelectMany(
                    joined => joined.rbac.DefaultIfEmpty(),
                    (joined, rbac) => new { joined.model, rbac })
                .GroupJoin(
                    context.Groups,
                    prevJoin => prevJoin.rbac.GroupsId,
                    groups => groups.Id,
                    (prevJoin, groups) => new { prevJoin.model, prevJoin.rbac, groups })
                .SelectMany(
                    joined => joined.groups.DefaultIfEmpty(),
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(
                    context.UserGroups,
                    prevJoin => prevJoin.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (prevJoin, userGroups) => new {
                        prevJoin.model,
                        prevJoin.rbac,
                        prevJoin.groups,
                        userGroups
                    })
                .SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new {
                        joined.model,
                        joined.rbac,
                        joined.groups,
                        userGroups
                    })
                .Where(x =>
                    x.model.IsPublic
                    || x.model.CreatedById == strUserId
                    || (x.userGroups.UserId == strUserId
                        && x.rbac.ModuleId == strModuleId
                        && x.rbac.TenantsId == strTenantId
                        && x.groups.TenantsId== strTenantId
                        && x.userGroups.TenantsId==strTenantId
                        && x.groups.Activated==true)
                );

            // Apply distinct to get unique risks
            objModel = joinedResults.Select(result => result.model).Distinct().AsQueryable();

            // Distinct is needed because the left joins yield one row per risk, rbac entry, group
            // and member; a public risk shared with two groups of three members each appears six
            // times before it.
            return objModel;
        }
    }

}
