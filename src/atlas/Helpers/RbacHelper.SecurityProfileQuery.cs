/*
 * Builds the profiles query a user may see. Administrators get every profile; others get public
 * profiles, their own, or ones granted through an activated group they belong to in their tenant.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace atlas.Helpers;
public static partial class RbacHelper
{
    public static async Task<IQueryable<profiles>> GetUserQuery(string strUser, ATLASDbContext context, IUserService userSvc, ClaimsIdentity identity)
    {
        IQueryable<profiles> query = context.Profiles.AsQueryable();
        if (userSvc.IsUserInRole(identity, "Administrator"))
            return query;
        int moduleId = ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles);
        int tenantId = await userSvc.GetUserTenantByUserName(strUser);
        // The session user's Id is compared with both the profile creator and group membership
        // below.
        string? strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;
        // Each GroupJoin followed by SelectMany over DefaultIfEmpty acts as a left join, so public
        // or self-created profiles without rbac, group or membership rows still reach the filter.
        return query.GroupJoin(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
            .SelectMany(joined => joined.rbac.DefaultIfEmpty(), (model, rbac) => new { model.model, rbac })
            .GroupJoin(context.Groups, prevJoin => prevJoin.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.model, joined.rbac, groups })
            .SelectMany(joined => joined.groups.DefaultIfEmpty(), (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(context.UserGroups, prevJoin => prevJoin.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(x =>
            x.model.IsPublic || x.model.CreatedById == strSessionUserId
            || (x.userGroups.UserId == strSessionUserId
            && x.rbac.ModuleId == moduleId
            && x.rbac.TenantsId == tenantId
            && x.groups.TenantsId == tenantId
            && x.userGroups.TenantsId == tenantId
            && x.groups.Activated == true))
            .Select(result => result.model).Distinct().AsQueryable();
    }
}
