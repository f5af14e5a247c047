/*
 * Deletes one RBAC entry from a project and returns the project's remaining group permissions that
 * the caller may see. Both queries use the same join chain: project to its RBAC entries by
 * ParentId, entry to its group, then a left join to that group's members. The delete lookup
 * accepts only admins or the project's creator. The listing also accepts members of a matching
 * group. The delete is saved before the listing runs, so the returned list reflects it.
 */
namespace atlas.Helpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

public static partial class RbacHelper
{
    /// <summary>
    /// With an unknown id, or a caller who may not delete, nothing is removed and the current list
    /// is still returned.
    /// </summary>
    public static async Task<List<RbacGroups>> ModifyRbacGroups(
        ATLASDbContext context,
        int intParentId,
        int intRbacId,
        int? intTenantId,
        bool isAdmin,
        string strSessionUserId
    )
    {
        // Unlike the listing, this filter has no membership clause, so group members who did not
        // create the project cannot delete entries. The left join yields one row per member, but
        // every row for an entry carries the same rbac, so FirstOrDefault picks that entry either
        // way. An inactive group or a tenant mismatch on the group or entry makes the result null.
        rbac rbac = await context
            .Projects.Join(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
            .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new
                {
                    joined.model,
                    joined.rbac,
                    joined.groups,
                    userGroups,
                }
            )
            .SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new
                {
                    joined.model,
                    joined.rbac,
                    joined.groups,
                    userGroups,
                }
            )
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects)
                && joined.rbac.ParentId == intParentId
                && joined.rbac.Id == intRbacId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId
                && (isAdmin || joined.model.CreatedById == strSessionUserId)
            )
            .Select(joined => joined.rbac)
            .FirstOrDefaultAsync();

        // A null result is not treated as an error. The method silently skips the removal.
        if (rbac != null)
            context.Rbac.Remove(rbac);
        // This runs even when nothing was removed, in which case there is nothing to write. It
        // must come before the listing query, which reads from the database. An entry that was
        // removed but not yet saved would still appear in the returned list.
        await context.SaveChangesAsync();

        // A group matches when both the group's and the entry's tenant equal intTenantId. Rows
        // from memberless groups carry no UserId, so those groups are listed only for admins or
        // the owner. Distinct folds the per-member rows back into one RbacGroups per entry and
        // group, since no member column is selected.
        return await context
            .Projects.Join(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
            .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new
                {
                    joined.model,
                    joined.rbac,
                    joined.groups,
                    userGroups,
                }
            )
            .SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new
                {
                    joined.model,
                    joined.rbac,
                    joined.groups,
                    userGroups,
                }
            )
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects)
                && joined.rbac.ParentId == intParentId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId
                && (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
            )
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType,
            })
            .Distinct()
            .ToListAsync();
    }
}
