/*
 * Removes one role-based access entry from a causal analysis record and returns the access entries
 * that remain visible to the caller. The method first finds the entry by parent record, entry id
 * and tenant, and marks it for removal only when the caller is an admin or created the record. It
 * then saves the changes. A second query over the same joins lists the record's remaining entries
 * with their group names, and this query also admits callers who belong to one of the listed
 * groups.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Saving happens whether or not an entry was found, so a call that matches nothing still
        /// returns the current list unchanged. Both queries only consider entries whose module id
        /// is the causal analysis module and whose group is activated, with both the group and the
        /// entry in the given tenant.
        /// </summary>
        public static async Task<List<RbacGroups>> DeleteRbacSettings(ATLASDbContext context, int? intParentId, int? intRbacId, int? intTenantId, bool isAdmin, string strSessionUserId)
        {
            // The left join to user groups does not narrow this lookup, because membership is
            // never tested here. It only repeats the same entry once per group member, and
            // FirstOrDefaultAsync keeps one of those copies. A caller who is neither admin nor
            // creator gets null, so nothing is removed.
            atlas.Models.rbac rbac = await context.CausalAnalysis
                               .Join(
                                   context.Rbac,
                                   causalAnalysis => causalAnalysis.Id,
                                   rbac => rbac.ParentId,
                                   (causalAnalysis, rbac) => new { causalAnalysis, rbac }
                               )
                               .Join(
                                   context.Groups,
                                   joined => joined.rbac.GroupsId,
                                   groups => groups.Id,
                                   (joined, groups) => new { joined.causalAnalysis, joined.rbac, groups }
                               )
                               .GroupJoin(
                                   context.UserGroups,
                                   joined => joined.groups.Id,
                                   userGroups => userGroups.GroupsId,
                                   (joined, userGroups) => new { joined.causalAnalysis, joined.rbac, joined.groups, userGroups }
                               )
                               .SelectMany(
                                   joined => joined.userGroups.DefaultIfEmpty(),
                                   (joined, userGroups) => new { joined.causalAnalysis, joined.rbac, joined.groups, userGroups }
                               )
                               .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis) 
                                                && joined.rbac.ParentId == intParentId && joined.rbac.Id == intRbacId 
                                                && joined.groups.Activated == true 
                                                && joined.groups.TenantsId == intTenantId 
                                                && joined.rbac.TenantsId == intTenantId 
                                                && (isAdmin || joined.causalAnalysis.CreatedById == strSessionUserId))
                               .Select(joined => joined.rbac)
                               .FirstOrDefaultAsync();

            // Remove the entity from the context
            if (rbac != null)
                context.Rbac.Remove(rbac);

            // Save changes to the database
            await context.SaveChangesAsync();

            // Perform the query
            List<RbacGroups> results = await context.CausalAnalysis
                .Join(
                    context.Rbac,
                    causalAnalysis => causalAnalysis.Id,
                    rbac => rbac.ParentId,
                    (causalAnalysis, rbac) => new { causalAnalysis, rbac }
                )
                .Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.causalAnalysis, joined.rbac, groups }
                )
                .GroupJoin(
                    context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.causalAnalysis, joined.rbac, joined.groups, userGroups }
                )
                .SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.causalAnalysis, joined.rbac, joined.groups, userGroups }
                )
                .Where(
                    joined =>
                        joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis) &&
                        joined.rbac.ParentId == intParentId &&
                        joined.groups.Activated == true &&
                        joined.groups.TenantsId == intTenantId &&
                        joined.rbac.TenantsId == intTenantId &&
                        (isAdmin || joined.causalAnalysis.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
                )
                .Select(
                    joined => new RbacGroups
                    {
                        RbacId = joined.rbac.Id,
                        GroupsId = joined.groups.Id,
                        ModuleId = joined.rbac.ModuleId,
                        ParentId = joined.rbac.ParentId,
                        GroupName = joined.groups.Name,
                        PermissionsType = joined.rbac.PermissionsType,
                    }
                )
                .Distinct()
                .ToListAsync();

            // The list is built after the save, so it no longer holds the removed entry. Distinct
            // is needed because the left join emits one row per group member: an entry whose group
            // has three members yields three identical projections, which collapse to one. A group
            // with no members still yields one row without a user, which only the admin or creator
            // conditions can admit.
            return results;
        }
    }
}
