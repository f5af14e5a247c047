/*
 * Builds a deferred query of the CausalAnalysis records a user may see. Administrators get the
 * unfiltered set. Other users get records that are public, that they created, or that are shared
 * through an RBAC entry. Such an entry must be for this module and tenant and link to an activated
 * group in the same tenant that the user belongs to. The caller runs the query, so no records are
 * loaded here.
 */
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.DocIO.DLS;
using Microsoft.AspNetCore.Mvc;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<CausalAnalysis>> CausalAnalysisRbac(ATLASDbContext context, atlasUser identity, string strUser, userService userSvc)
        {
            var causalAnalysisQuery = context.CausalAnalysis.AsQueryable();

            bool isAdmin = userSvc.IsUserInRole(identity, "Administrator");

            // The admin check comes before the tenant and user lookups, so administrators skip
            // both awaits.
            if (isAdmin)
            {
                return causalAnalysisQuery;
            }

            int moduleId = ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis);
            // The tenant and session user id come from strUser, not from identity.
            int tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;

            // Each GroupJoin with SelectMany and DefaultIfEmpty acts as a left join, so records
            // with no RBAC rows still reach the public or creator test. One record can match
            // several RBAC or membership rows, and Distinct collapses those duplicates.
            var result = causalAnalysisQuery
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
                        (joined, groups) => new { joined.model, joined.rbac, groups })
                    .SelectMany(
                        joined => joined.groups.DefaultIfEmpty(),
                        (joined, groups) => new { joined.model, joined.rbac, groups })
                    .GroupJoin(
                        context.UserGroups,
                        prevJoin => prevJoin.groups.Id,
                        userGroups => userGroups.GroupsId,
                        (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                    .SelectMany(
                        joined => joined.userGroups.DefaultIfEmpty(),
                        (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                    .Where(x =>
                        (x.model.IsPublic ||
                        x.model.CreatedById == strSessionUserId)
                        ||
                        (x.userGroups.UserId == strSessionUserId &&
                            x.rbac.ModuleId == moduleId &&
                            x.rbac.TenantsId == tenantId &&
                            x.groups.TenantsId == tenantId &&
                            x.userGroups.TenantsId == tenantId &&
                            x.groups.Activated == true)
                        )
                        .Select(result => result.model).Distinct().AsQueryable();
                // The result is still an IQueryable, so callers can add filters or paging before
                // it runs against the database.
                return result;
        }

    }
}
