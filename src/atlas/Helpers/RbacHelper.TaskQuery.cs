/*
 * Narrows a task query to the rows the named user may see. Administrators get the untracked query
 * back unfiltered. Anyone else sees tasks that are public, that they created, or that they reach
 * through an activated group they belong to, where that group holds an rbac entry for the tasks
 * module. The rbac row, the group and the membership must all be in the user's tenant.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using System.Security.Claims;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<IQueryable<Models.tasks>> QueryByRbac(this IQueryable<Models.tasks> models, ClaimsPrincipal identity, IUserService? userSvc, string strUser, CancellationToken cancellationToken, ATLASDbContext context)
    {
        IQueryable<Models.tasks>? query = models.AsNoTracking().AsQueryable();

        // The null-forgiving operator means callers must pass a non-null user service.
        if (userSvc!.IsUserInRole(identity.Identity, "Administrator"))
        {
            return query;
        }

        int moduleId = ModuleIdentification.GetModuleId(AtlasModules.Tasks);
        // The tenant and the user's Id are read before the query is built. They become constants
        // inside the filter below.
        int tenantId = await userSvc!.GetUserTenantByUserName(strUser, cancellationToken);
        Models.atlasUser user = await userSvc!.GetUserByUserName(strUser, cancellationToken);
        string? strSessionUserId = user.Id;

        // Each GroupJoin and SelectMany pair with DefaultIfEmpty is a left outer join. Tasks with
        // no rbac, group or membership rows still reach the Where, where IsPublic or the creator
        // test can keep them. A task matching, say, two rbac rows and three memberships yields six
        // rows, which Distinct collapses back to one.
        query = query.GroupJoin(
                            context.Rbac,
                            model => model.Id,
                            rbac => rbac.ParentId,
                            (model, rbac) => new { model, rbac })
                        .SelectMany(
                            joined => joined.rbac.DefaultIfEmpty(),
                            (x, rbac) => new { x.model, rbac })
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
                            prevJoin => prevJoin.groups.Id, // Access the chained property
                            userGroups => userGroups.GroupsId,
                            (prevJoin, userGroups) => new { prevJoin.model, prevJoin.rbac, prevJoin.groups, userGroups })
                        .SelectMany(
                            joined => joined.userGroups.DefaultIfEmpty(),
                            (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
              .Where(x =>     (x.model.IsPublic)
                                || (x.model.CreatedById == strSessionUserId) // Determine what records a user has created
                                || (x.userGroups.UserId == strSessionUserId // If a user belongs to a group
                                    && x.rbac.ModuleId == moduleId // The group has rbac permissions for the module
                                    && x.rbac.TenantsId == (int?)tenantId // The rbac permission belongs to the tenant
                                    && x.groups.TenantsId == (int?)tenantId // The group belongs to the tenant
                                    && x.userGroups.TenantsId == (int?)tenantId // The user group belongs to the tenant
                                    && x.groups.Activated == true
                                    )
                )
                .Select(result => result.model)
                .Distinct();
        // The query is still deferred and runs only when the caller enumerates it.
        return query;
    }
}
