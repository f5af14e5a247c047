/*
 * Builds the query of supply chain records a user may see. Administrators get the whole set
 * unfiltered. For anyone else, records are left-joined through Rbac, Groups and UserGroups and
 * kept when public, created by the user, or granted to an activated group in the user's tenant
 * that holds an Rbac entry for the supply chain module.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;
using Microsoft.Extensions.Logging;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<IQueryable<SupplyChain>> GetRbacSupplyChain(ATLASDbContext context, IUserService userSvc, IIdentity identity, string strUser)
    {
        var query = context.SupplyChain.AsQueryable();

        // Returning here skips both user lookups and all the joins.
        if (userSvc.IsUserInRole(identity, "Administrator"))
        {
            return query;
        }

        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.SupplyChain);
        var tenantId = await userSvc.GetUserTenantByUserName(strUser, default);
        var user = await userSvc.GetUserByUserName(strUser, default);
        var strSessionUserId = user.Id;

        // Each GroupJoin followed by SelectMany over DefaultIfEmpty is a left join. Records with
        // no Rbac rows therefore stay in the set and can still pass on IsPublic or CreatedById.
        query = query
            .GroupJoin(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
            .SelectMany(joined => joined.rbac.DefaultIfEmpty(), (joined, rbac) => new { joined.model, rbac })
            .GroupJoin(context.Groups, prevJoin => prevJoin.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.model, joined.rbac, groups })
            .SelectMany(joined => joined.groups.DefaultIfEmpty(), (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(context.UserGroups, prevJoin => (int?)prevJoin.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(x => x.model.IsPublic
                        || x.model.CreatedById == strSessionUserId
                        || (x.userGroups.UserId == strSessionUserId
                            && x.rbac.ModuleId == moduleId
                            && x.rbac.TenantsId == tenantId
                            && x.groups.TenantsId == tenantId
                            && x.userGroups.TenantsId == tenantId
                            && x.groups.Activated == true))
            .Select(result => result.model)
            .Distinct()
            .AsQueryable();

        return query;
    }
}
