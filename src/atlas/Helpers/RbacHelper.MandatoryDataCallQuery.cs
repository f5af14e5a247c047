/*
 * Builds the query of data calls a given user may see. Administrators get every row; anyone else
 * gets rows that are public, that they created, or that an RBAC entry for the data-calls module
 * grants to an activated group in their tenant that they belong to. The result stays an
 * IQueryable, so the filter runs only when the caller enumerates it.
 */
using Atlas.ServiceContracts;
using System.Security.Claims;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// The role check uses the claims identity, while strUser is used to look up the tenant and
        /// the user id.
        /// </summary>
        public async static Task<IQueryable<datacalls>> GetRbacMandatoryDataCalls(ATLASDbContext context, IUserService userSvc, ClaimsPrincipal identity, string strUser)
        {
            // Nothing runs against the database here; this only starts the query.
            var items = context.DataCalls.AsQueryable();

            //returning all for users with permissions
            if (userSvc.IsUserInRole(identity.Identity, "Administrator"))
            {
                return items;//returning everything to Administrators
            }

            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.DataCalls);
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            // If no user matches strUser, reading Id throws a NullReferenceException.
            var strSessionUserId = (await userSvc.GetUserByUserName(strUser))!.Id;

            // Each join is a left join, so data calls with no RBAC, group or membership rows
            // survive with nulls and can still pass through the public or creator test. Matches
            // multiply rows: two RBAC entries, each for a group of three members, give six rows.
            var permittedRows = items
                .GroupJoin(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac }
                )
                .SelectMany(
                    joined => joined.rbac.DefaultIfEmpty(),
                    (joined, rbac) => new { model = joined.model, rbac = rbac }
                )
                .GroupJoin(
                    context.Groups,
                    prevJoin => prevJoin.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { model = joined.model, rbac = joined.rbac, groups = groups }
                )
                .SelectMany(
                    joined => joined.groups.DefaultIfEmpty(),
                    (joined, groups) => new { model = joined.model, rbac = joined.rbac, groups = groups }
                )
                .GroupJoin(
                    context.UserGroups,
                    prevJoin => prevJoin.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { model = joined.model, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups }
                )
                .SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { model = joined.model, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups }
                )
                .Where(
                    x => x.model.IsPublic ||
                         x.model.CreatedById == strSessionUserId ||
                         (x.userGroups.UserId == strSessionUserId && x.rbac.ModuleId == moduleId && x.rbac.TenantsId == tenantId && x.groups.TenantsId == tenantId && x.userGroups.TenantsId == tenantId && x.groups.Activated == true)
                );

            // Distinct folds the rows the joins multiplied back into one per data call, so the six
            // rows above become one.
            return permittedRows.Select(result => result.model).Distinct().AsQueryable();
        }
    }
}
