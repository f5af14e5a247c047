/*
 * Builds a deferred query of the projects a user may see. Administrators get the whole table. For
 * others, projects are left-joined through Rbac rows, groups and group memberships. A project is
 * kept when it is public, created by the user, or shared with an activated group of the user in
 * the user's tenant for the projects module.
 */
using System.Security.Claims;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

namespace atlas.Helpers;

public static partial class RbacHelper
{ 
    public static async Task<IQueryable<projects>> GetUsersProjects(ATLASDbContext context, IUserService userSvc,
        System.Security.Principal.IIdentity? identity, string strUser)
    {
        var projects = context.Projects.AsQueryable();

        if (userSvc.IsUserInRole(identity, "Administrator")) // checks if user is Administrator. If yes then they can view all projects. All other users will go to else.
        {
            return projects;
        }

        // The module id, tenant and user id found here feed the filter below; they are fetched
        // only for non-administrators.
        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Projects);
        var tenantId = Convert.ToInt32(await userSvc.GetUserTenantByUserName(strUser));
        var user = await userSvc.GetUserByUserName(strUser);
        var strSessionUserId = user.Id;

        // Left joins keep projects with no matching rows, so the public and creator tests still
        // apply. Because && binds tighter than ||, the tenant, module and activation checks guard
        // only the group path. Distinct drops repeats when several rows match.
        projects = projects
            .GroupJoin(context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .SelectMany(joined => joined.rbac.DefaultIfEmpty(), (joined, rbac) => new { joined.model, rbac })
            .GroupJoin(context.Groups,
                prevJoin => prevJoin.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .SelectMany(joined => joined.groups.DefaultIfEmpty(), (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                prevJoin => prevJoin.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(x => x.model.IsPublic || x.model.CreatedById == strSessionUserId || x.userGroups.UserId == strSessionUserId && x.rbac.ModuleId == moduleId && x.rbac.TenantsId == tenantId && x.groups.TenantsId == tenantId && x.userGroups.TenantsId == tenantId && x.groups.Activated == true)
            .Select(result => result.model)
            .Distinct()
            .AsQueryable();

        // The query runs when the caller enumerates it.
        return projects;
    }
}
