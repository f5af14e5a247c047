/*
 * Reads and deletes access-control entries that tie Risks records to user groups, all within one
 * tenant. Both methods build the same join: risk to its Rbac rows by ParentId, each row to its
 * group, then a left join to the group's membership rows, so a group with no members still yields
 * a row. The first method lists a single entry the session user may see. The second deletes that
 * entry when the same conditions without the membership test allow it, then returns the entries
 * that remain for the risk.
 */
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Xml.Linq;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using atlas.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers

{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Returns one row per matching membership row, since nothing in the projection comes from
        /// UserGroups. For example, if the session user owns a group with three members, that entry
        /// comes back three times with identical values. If nothing matches, the list is empty.
        /// </summary>
        public static async Task<List<RbacGroups>> GetGroupsPermissionsForModuleListingById(int intParentId, int intRbacId, int? intTenantId, bool isAdmin, string strSessionUserId, EntitiesAlias context)
        {
            // The caller must be an admin or the risk's creator, and must also belong to the group
            // or own it. Both conditions must hold.
            List<RbacGroups> groupsIds = await
               context.Risks
               .Join(context.Rbac,
                 model => model.Id,
                 rbac => rbac.ParentId,
                 (model, rbac) => new { model, rbac })
               .Join(context.Groups,
                 joined => joined.rbac.GroupsId,
                 groups => groups.Id,
                 (joined, groups) => new { joined.model, joined.rbac, groups })
               .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }
                )
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new
                {
                    joined.model,
                    joined.rbac,
                    joined.groups,
                    userGroups
                })
                .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks) &&
                joined.rbac.ParentId == intParentId &&
                joined.rbac.Id == intRbacId &&
                joined.groups.Activated == true &&
                (joined.groups.TenantsId == intTenantId) &&
                (joined.rbac.TenantsId == intTenantId) &&
                (isAdmin || joined.model.CreatedById == strSessionUserId) &&
                (joined.userGroups.UserId == strSessionUserId || joined.groups.OwnerId == strSessionUserId))
                 .Select(joined => new RbacGroups
                 {
                     RbacId = joined.rbac.Id,
                     GroupsId = joined.groups.Id,
                     ModuleId = joined.rbac.ModuleId,
                     ParentId = joined.rbac.ParentId,
                     GroupName = joined.groups.Name,
                     PermissionsType = joined.rbac.PermissionsType
                 }).ToListAsync();
            // The result holds at most one distinct entry, because the filter fixes both the risk
            // id and the Rbac id.
            return groupsIds;
        }

        /// <summary>
        /// Deletes only when the lookup finds a row. Whether or not anything was deleted, it then
        /// re-reads the risk's entries and returns them.
        /// </summary>
        public static async Task<List<RbacGroups>> RemoveRbacRecordByIdAndRerunsPermissions(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, EntitiesAlias context)
        {
            // This lookup leaves out the membership and ownership test of the listing method, so
            // an admin or the risk's creator can remove an entry even when they are not in its
            // group. FirstOrDefaultAsync returns a single Rbac row, or null if none matches.
            var rbac = await context.Risks
                .Join(context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }
            )
             .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
             .Where(joined =>
                    (joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks)) &&
                    (joined.rbac.ParentId == intParentId) &&
                    (joined.rbac.Id == intRbacId) &&
                    (joined.groups.Activated == true) &&
                    (joined.groups.TenantsId == intTenantId) &&
                    (joined.rbac.TenantsId == intTenantId) &&
                    ((isAdmin || joined.model.CreatedById == strSessionUserId))
            ).Select(joined => joined.rbac).FirstOrDefaultAsync();

            // A null here means no entry matched the id, tenant and rights conditions. In that
            // case nothing is removed and no save is made.
            if (rbac != null)
            {
                context.Rbac.Remove(rbac);
                // The delete is saved before the re-query below, so the returned list no longer
                // contains the removed entry.
                await context.SaveChangesAsync();
            }

            // The Rbac id filter is dropped here, so this returns every entry for the risk.
            // Visibility is wider than in the lookup: admin, creator, or a member of the entry's
            // group.
            List<RbacGroups> RbacRecorFindFromDB = await context.Risks
            .Join(context.Rbac,
             model => model.Id,
             rbac => rbac.ParentId,
             (model, rbac) => new { model, rbac })
             .Join(context.Groups,
             joined => joined.rbac.GroupsId,
             groups => groups.Id,
             (joined, groups) => new { joined.model, joined.rbac, groups })
             .GroupJoin(
                context.UserGroups,
            joined => joined.groups.Id,
            userGroups => userGroups.GroupsId,
            (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }
                )
             .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    (joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks)) &&
                    (joined.rbac.ParentId == intParentId) &&
                    (joined.groups.Activated == true) &&
                    (joined.groups.TenantsId == intTenantId) &&
                    (joined.rbac.TenantsId == intTenantId) &&
                    ((isAdmin || joined.model.CreatedById == strSessionUserId) ||
                     (joined.userGroups.UserId == strSessionUserId))
                ).Select(joined => new RbacGroups
                {
                    RbacId = joined.rbac.Id,
                    GroupsId = joined.groups.Id,
                    ModuleId = joined.rbac.ModuleId,
                    ParentId = joined.rbac.ParentId,
                    GroupName = joined.groups.Name,
                    PermissionsType = joined.rbac.PermissionsType
                }).Distinct().ToListAsync();

            // Distinct collapses the identical rows that the membership join produces. For
            // example, three members in a group that matches give one row, not three.
            return RbacRecorFindFromDB;
        }
    }
}
