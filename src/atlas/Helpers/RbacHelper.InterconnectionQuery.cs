/*
 * Builds the set of interconnection records a user may see, as a deferred query on the database
 * context. Administrators get every record unfiltered; anyone else gets records that are public,
 * that they created, or that are granted through an rbac entry to an activated group they belong
 * to, all within their tenant.
 */
using Atlas.ServiceContracts;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task <IQueryable<Interconnections>> GetInterconnectionsAsync(this ATLASDbContext context, IUserService userSvc, string strUser, ClaimsPrincipal identity)
        {
            var interconnections = context.Interconnections.AsQueryable();
            // The role check runs before any lookup, so administrators skip the tenant and user
            // queries.
            if (userSvc.IsUserInRole(identity.Identity, "Administrator")) return interconnections;
            var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Interconnections);
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var user = await userSvc.GetUserByUserName(strUser);
            var strSessionUserId = user.Id;
            // The joins are left joins so public and self-created records survive with no rbac,
            // group or membership row.
            return interconnections
                .GroupJoin(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
                .SelectMany(joined => joined.rbac.DefaultIfEmpty(), (joined, rbac) => new { joined.model, rbac })
                .GroupJoin(context.Groups, prevJoin => prevJoin.rbac.GroupsId, groups => groups.Id, (prevJoin, groups) => new { prevJoin.model, prevJoin.rbac, groups })
                .SelectMany(joined => joined.groups.DefaultIfEmpty(), (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups, prevJoin => prevJoin.groups.Id, userGroups => userGroups.GroupsId, (prevJoin, userGroups) => new { prevJoin.model, prevJoin.rbac, prevJoin.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(x =>
                    x.model.IsPublic ||
                    x.model.CreatedById == strSessionUserId ||
                    (x.userGroups.UserId == strSessionUserId && x.rbac.ModuleId == moduleId && x.rbac.TenantsId == tenantId &&
                     x.groups.TenantsId == tenantId && x.userGroups.TenantsId == tenantId && x.groups.Activated == true)
                )
                .Select(result => result.model)
                .Distinct()
                .AsQueryable();
        }
    }
}
