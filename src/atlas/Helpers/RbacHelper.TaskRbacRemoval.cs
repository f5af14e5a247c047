/*
 * Deletes one group permission entry attached to a task, then returns the task's remaining group
 * permissions that the session user can see. Both queries join tasks to their permission rows,
 * then to active groups, then left-join group members, all limited to the tasks module and one
 * tenant.
 */
using atlas.Models;
using AutoMapper.Features;
using AutoMapper.Internal;
using HotChocolate;
using HotChocolate.Resolvers;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Returns the refreshed list even when nothing matched, so callers always get the current
        /// state for intParentId.
        /// </summary>
        public static async Task<List<RbacGroups>> RemoveRbac(context.ATLASDbContext context, int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId)
        {
            // Deletion requires admin rights or authorship of the task; group membership alone is
            // not enough here. Each group member yields its own row, so FirstOrDefaultAsync picks
            // any one and they all share the same permission entry.
            var rbac = await context.Tasks.Join(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac }).Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups }).GroupJoin(
                    context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }).SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }).Where(
                    joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks) && joined.rbac.ParentId == intParentId && joined.rbac.Id == intRbacId
                        && joined.groups.Activated == true && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId && (isAdmin || joined.model.CreatedById == strSessionUserId)).Select(joined => joined.rbac).FirstOrDefaultAsync();
            // A null result, from a wrong id, another tenant, an inactive group or no rights,
            // removes nothing and raises no error.
            if (rbac != null)
            {
                context.Rbac.Remove(rbac);
            }
            // Runs even when nothing was removed, in which case there are no pending changes.
            await context.SaveChangesAsync();
            
            // Unlike the removal query, group members also see the list. Distinct collapses
            // per-member rows: a group with three members gives three identical projections and
            // one result.
            return await context.Tasks.Join(
                    context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac }).Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups }).GroupJoin(
                    context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }).SelectMany(
                    joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }).Where(
                    joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks) && joined.rbac.ParentId == intParentId 
                        && joined.groups.Activated == true && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId && (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)).Select(joined => new RbacGroups { RbacId = joined.rbac.Id, GroupsId = joined.groups.Id, ModuleId = joined.rbac.ModuleId, ParentId = joined.rbac.ParentId, GroupName = joined.groups.Name, PermissionsType = joined.rbac.PermissionsType }).Distinct().ToListAsync();
        }
    }
}
