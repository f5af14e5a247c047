/*
 * Builds a query of the Categorization rows a user may see. Administrators get every row. Everyone
 * else gets rows that are public, rows they created, or rows granted to an activated group in
 * their tenant that they belong to, for the categorization module. Chained left joins link
 * categorizations to Rbac entries, groups and memberships before the filter runs.
 */
using Atlas.ServiceContracts;
using System.Security.Claims;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Identity.UI.Services;
using atlas.Models;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// Returns a deferred query, so nothing runs against the database until the caller enumerates
    /// the result.
    /// </summary>
    public static async Task<IQueryable<Categorization>> GetAllowedCategorizationsByModuleId(
        this IQueryable<Categorization> query,
        ATLASDbContext context,
        ClaimsPrincipal identity,
        string strUser,
        IUserService userSvc)
    {
        var categorizations = context.Categorization.AsQueryable();
        // The role check comes first, so administrators skip the tenant and user lookups.
        var isAdmin = userSvc.IsUserInRole(identity.Identity, "Administrator");
        if (isAdmin)
            return categorizations;
        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Categorization);
        var tenantId = await userSvc.GetUserTenantByUserName(strUser);
        var user = await userSvc.GetUserByUserName(strUser);
        // This id is matched against both the creator column and membership rows.
        var strSessionUserId = user.Id;

        // Each GroupJoin followed by SelectMany over DefaultIfEmpty acts as a left join. A
        // categorization with no Rbac row still yields a row, so public or owned items pass the
        // filter. Distinct then collapses a categorization reached through several groups or
        // members into one result.
        var result = categorizations.GroupJoin(context.Rbac,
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
            .Where(x =>
                x.model.IsPublic == true || x.model.CreatedById == strSessionUserId ||
                (x.userGroups.UserId == strSessionUserId && x.rbac.ModuleId == moduleId &&
                x.rbac.TenantsId == (int?)tenantId && x.groups.TenantsId == (int?)tenantId &&
                x.userGroups.TenantsId == (int?)tenantId && x.groups.Activated))
            .Select(result => result.model).Distinct();
        return result.AsQueryable();
    }
}
