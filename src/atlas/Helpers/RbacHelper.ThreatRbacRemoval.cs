/*
 * Removes one permission entry from a threat and returns the entries that are still visible to the
 * caller. Two queries run in order against the same context. The first query finds the entry to
 * delete, and the change is saved. The second query then reads back the threat's remaining
 * entries, so the returned list never includes the deleted row. Both queries walk threat → Rbac →
 * Groups, with a left join to UserGroups, and are limited to the Threats module and the given
 * tenant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Returns the remaining RbacGroups of threat intParentId. The list is returned even when
        /// nothing was deleted, for example when intRbacId does not match or the caller lacks
        /// rights, so callers cannot use its length to tell whether the delete happened.
        /// </summary>
        public static async Task<List<RbacGroups>> DeleteRbacData(ATLASDbContext context, int intParentId, int intRbacId, int? intTenantId, bool isAdmin, string? strSessionUserId)
        {
            
            // Only an admin or the threat's creator may delete; group membership is not enough
            // here. Because of the left join, an entry whose group has no members still matches.
            // An entry that matches several memberships yields several identical Rbac rows, and
            // FirstOrDefault keeps one. The group must be activated and belong to the same tenant
            // as the entry.
            var rbac = await context.Threats
                    .Join(
                        context.Rbac,
                        model => model.Id,
                        rbac => rbac.ParentId,
                        (model, rbac) => new
                        {
                            model,
                            rbac
                        }
                    )
                    .Join(
                        context.Groups,
                        joined => joined.rbac.GroupsId,
                        groups => groups.Id,
                        (joined, groups) => new
                        {
                            joined.model,
                            joined.rbac,
                            groups
                        }
                    )
                    .GroupJoin(
                        context.UserGroups,
                        joined => joined.groups.Id,
                        userGroups => userGroups.GroupsId,
                        (joined, userGroups) => new
                        {
                            joined.model,
                            joined.rbac,
                            joined.groups,
                            userGroups
                        }
                    )
                    .SelectMany(
                        joined => joined.userGroups.DefaultIfEmpty(),
                        (joined, userGroups) => new
                        {
                            joined.model,
                            joined.rbac,
                            joined.groups,
                            userGroups
                        }
                    )
                    .Where(joined =>
                        joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats) &&
                        joined.rbac.ParentId == intParentId &&
                        joined.rbac.Id == intRbacId &&
                        joined.groups.Activated == true &&
                        joined.groups.TenantsId == intTenantId &&
                        joined.rbac.TenantsId == intTenantId &&
                        (isAdmin || joined.model.CreatedById == strSessionUserId)
                    )
                    .Select(joined => joined.rbac)
                    .FirstOrDefaultAsync();

                // A null result means nothing matched, so nothing is removed and no save happens.
                if (rbac != null)
                {
                    // The delete is saved before the next query. The listing query reads from the
                    // database, so it must see the entry already gone.
                    context.Rbac.Remove(rbac);
                    await context.SaveChangesAsync();
                }

            // Visibility here is wider than for the delete: a member of one of the threat's groups
            // also passes. The membership side of the left join can be empty for a group with no
            // members. Such rows pass only through the admin or creator checks. Each membership
            // produces its own row, so Distinct is needed. For example, entry 7 on threat 42 whose
            // group has three members gives three identical RbacGroups, and Distinct collapses
            // them into one.
            var rbacGroupsResult = await context.Threats
                    .Join(
                        context.Rbac,
                        model => model.Id,
                        rbac => rbac.ParentId,
                        (model, rbac) => new
                        {
                            model,
                            rbac
                        }
                    )
                    .Join(
                        context.Groups,
                        joined => joined.rbac.GroupsId,
                        groups => groups.Id,
                        (joined, groups) => new
                        {
                            joined.model,
                            joined.rbac,
                            groups
                        }
                    )
                    .GroupJoin(
                        context.UserGroups,
                        joined => joined.groups.Id,
                        userGroups => userGroups.GroupsId,
                        (joined, userGroups) => new
                        {
                            joined.model,
                            joined.rbac,
                            joined.groups,
                            userGroups
                        }
                    )
                    .SelectMany(
                        joined => joined.userGroups.DefaultIfEmpty(),
                        (joined, userGroups) => new
                        {
                            joined.model,
                            joined.rbac,
                            joined.groups,
                            userGroups
                        }
                    )
                    .Where(joined =>
                        joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats) &&
                        joined.rbac.ParentId == intParentId &&
                        joined.groups.Activated == true &&
                        joined.groups.TenantsId == intTenantId &&
                        joined.rbac.TenantsId == intTenantId &&
                        (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
                    )
                    .Select(joined => new RbacGroups
                    {
                        RbacId = joined.rbac.Id,
                        GroupsId = joined.groups.Id,
                        ModuleId = joined.rbac.ModuleId,
                        ParentId = joined.rbac.ParentId,
                        GroupName = joined.groups.Name,
                        PermissionsType = joined.rbac.PermissionsType
                    }).Distinct().ToListAsync();

            // Holds the deduplicated entries; the list is empty when the threat has none left that
            // the caller may see.
            return rbacGroupsResult;
        }
    }
}
