/*
 * Builds a query of the cases a user may see. Administrators get every case unfiltered. Anyone
 * else gets cases that are public or that they created. They also get cases an RBAC row grants for
 * the cases module to an activated group they belong to, with the RBAC row, group and membership
 * all in the user's tenant. The query is only composed here and runs when the caller enumerates
 * it.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<Cases>> GetCasesPrivileges(ATLASDbContext context, atlasUser identity, string strUser, IUserActionsService userSvc)
        {
            IQueryable<Cases> results = context.Cases.AsQueryable();
            // The role check comes before any user or tenant lookup, so administrators skip all
            // lookups and joins.
            if (userSvc.IsUserInRole(identity, "Administrator"))
            {
                return results;
            }
            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Cases);
            // Tenant and user id are resolved once here, so they enter the query as fixed values.
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;
            // Each GroupJoin followed by SelectMany over DefaultIfEmpty acts as a left join. A
            // case with no RBAC, group or membership rows still yields one row and can pass on
            // IsPublic or CreatedById. Because && binds tighter than ||, all the membership,
            // module, tenant and activation checks form one alternative.
            results = results.GroupJoin(
                context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model = model, rbac = rbac }
            )
            .SelectMany(
                joined => joined.rbac.DefaultIfEmpty(),
                (joined, rbac) => new { model = joined.model, rbac = rbac }
            )
            .GroupJoin(
                context.Groups,
                prevJoin => prevJoin.rbac.GroupsId,
                groups => groups.Id,
                (prevJoin, groups) => new { model = prevJoin.model, rbac = prevJoin.rbac, groups = groups }
            )
            .SelectMany(
                joined => joined.groups.DefaultIfEmpty(),
                (joined, groups) => new { model = joined.model, rbac = joined.rbac, groups = groups }
            )
            .GroupJoin(
                context.UserGroups,
                prevJoin => prevJoin.groups.Id,
                userGroups => userGroups.GroupsId,
                (prevJoin, userGroups) => new { model = prevJoin.model, rbac = prevJoin.rbac, groups = prevJoin.groups, userGroups = userGroups }
            )
            .SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { model = joined.model, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups }
            )
            .Where(x =>
                x.model.IsPublic ||
                x.model.CreatedById == strSessionUserId ||
                // check user
                x.userGroups.UserId == strSessionUserId &&
                // check modules
                x.rbac.ModuleId == moduleId &&
                // check tenants
                x.rbac.TenantsId == tenantId &&
                x.groups.TenantsId == tenantId &&
                x.userGroups.TenantsId == tenantId &&
                // check if activated
                x.groups.Activated
            ).Select(result => result.model).Distinct().AsQueryable();

            // Distinct leaves each case once, even when several RBAC or membership rows matched
            // it.
            return results;

        }
    }
}
