/*
 * Grants a group a permission on one incident, then returns the incident's group permissions that
 * the caller may see. A row is written only when the caller can see the incident, the group has no
 * row yet for that incident, module and tenant, and the module is Incidents. In every other case
 * nothing is written. Either way, the method then reads back the incident's permission rows,
 * joined to their groups and group memberships.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// intPermissionType is stored as given. The returned list covers every activated group on
        /// the incident, not only intGroupId.
        /// </summary>
        public static async Task<List<RbacGroups>> AddRouteRbac(bool isAdmin, string strSessionUserId, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType, ATLASDbContext context)
        {
            // A count above zero means the incident exists in this tenant and either the caller
            // created it or isAdmin is true.
            var checkParentExsist = await context.Incidents.Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId).CountAsync();

            // This check stops a second call with the same group, incident, module and tenant from
            // adding another row, even if the permission type differs.
            var checkParentGroupModuleRbac = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId).Where(x => x.ModuleId == intModuleId).Where(x => x.TenantsId == intTenantId).CountAsync();

            // Any module other than Incidents skips the insert, but the listing below still runs.
            if (checkParentExsist > 0 && checkParentGroupModuleRbac == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Incidents))
            {
                // The caller is recorded as both creator and last updater, with the same local
                // time.
                var rbac = new rbac
                {
                    TenantsId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = intParentId,
                    GroupsId = intGroupId,
                    PermissionsType = intPermissionType,
                    CreatedById = strSessionUserId,
                    DateCreated = DateTime.Now,
                    LastUpdatedById = strSessionUserId,
                    DateLastUpdated = DateTime.Now
                };

                await context.Rbac.AddAsync(rbac);
                // Saving before the query makes the new row appear in the returned list.
                await context.SaveChangesAsync();
            }

            // The left join on memberships keeps groups that have no members. A non-admin sees a
            // row only if they created the incident or belong to that group. For example, one
            // group with three members gives three joined rows, and Distinct folds them into one
            // entry because the projection leaves out the user.
            return await context.Incidents
            .Join(
                context.Rbac,
                incidents => incidents.Id,
                rbac => rbac.ParentId,
                (incidents, rbac) => new
                {
                    incidents,
                    rbac
                })
                 .Join(
                    context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new
                    {
                        joined.incidents,
                        joined.rbac,
                        groups
                    })
                 .GroupJoin(
                    context.UserGroups,
                    joined => (int?)joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new
                    {
                        joined.incidents,
                        joined.rbac,
                        joined.groups,
                        userGroups
                    })
                   .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new
                   {
                       joined.incidents,
                       joined.rbac,
                       joined.groups,
                       userGroups
                   })
                   .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Incidents) && joined.rbac.ParentId == intParentId && joined.groups.Activated == true && joined.groups.TenantsId == intTenantId && joined.rbac.TenantsId == intTenantId && (isAdmin ||
                   joined.incidents.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
                   .Select(joined => new RbacGroups
                   {
                       RbacId = joined.rbac.Id,
                       GroupsId = joined.groups.Id,
                       ModuleId = joined.rbac.ModuleId,
                       ParentId = joined.rbac.ParentId,
                       GroupName = joined.groups.Name,
                       PermissionsType = joined.rbac.PermissionsType
                   })
                   .Distinct().ToListAsync();
        }
    }
}
