/*
 * Grants a group a permission on one data call when no such grant exists yet, then returns the
 * active groups holding permissions on that data call. The insert happens only if the session user
 * created the data call in the tenant or is an admin, no rbac row already matches the group,
 * parent, module and tenant, and the module is the data-calls module. The new row is saved before
 * the lookup query runs, so a grant made in this call appears in the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Runtime.CompilerServices;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// intParentId is matched against DataCalls.Id and Rbac.ParentId. The same query runs
        /// whether or not a row was inserted.
        /// </summary>
        public static async Task<List<RbacGroups>> InitializeRbacGroups(ATLASDbContext context, string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
        {

            // Using Entity Framework Core to count records
            int recordCount = await context.DataCalls
                .Where(datacalls => (datacalls.CreatedById == strSessionUserId ||
                                    isAdmin) && datacalls.TenantsId == intTenantId &&
                                    datacalls.Id == intParentId)
                .CountAsync();

            // Using Entity Framework Core to count records
            int rbacRecordCount = await context.Rbac.Where(x => x.GroupsId == intGroupId)
                .Where(x => x.ParentId == intParentId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.TenantsId == intTenantId)
                .CountAsync();


            // Example: a second call with the same group, parent, module and tenant finds
            // rbacRecordCount of 1 and skips the insert, so repeating the call adds no second row.
            if (recordCount > 0 && rbacRecordCount == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls))
            {
                // Insert data using Entity Framework Core
                var newRbac = new rbac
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

                await context.Rbac.AddAsync(newRbac);

                // Saving here writes the row to the database before the query below reads it back.
                await context.SaveChangesAsync();
            }



            // GroupJoin with DefaultIfEmpty keeps groups that have no members, so userGroups can
            // be null. Those rows pass only through isAdmin or the creator check. A group with
            // three members yields three joined rows for each grant. Distinct folds these into one
            // RbacGroups per grant and group.
            var result = await context.DataCalls
                 .Join(
                     context.Rbac,
                     datacalls => datacalls.Id,
                     rbac => rbac.ParentId,
                     (datacalls, rbac) => new { datacalls, rbac }
                 )
            .Join(
                context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.datacalls, joined.rbac, groups }
            )
             .GroupJoin( // Use GroupJoin for left join
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroupsCollection) => new
                {
                    joined.datacalls,
                    joined.rbac,
                    joined.groups,
                    userGroupsCollection
                }
            )
            .SelectMany(
                joined => joined.userGroupsCollection.DefaultIfEmpty(), // Left join on UserGroups
                (joined, userGroups) => new { joined.datacalls, joined.rbac, joined.groups, userGroups }
            )
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls) &&
                joined.rbac.ParentId == intParentId &&
                joined.groups.Activated == true &&
                joined.groups.TenantsId == intTenantId &&
                joined.rbac.TenantsId == intTenantId &&
                (isAdmin || joined.datacalls.CreatedById == strSessionUserId ||
                joined.userGroups.UserId == strSessionUserId)
            )
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType
            })
            .Distinct()
            .ToListAsync();


            // The list is empty when no active tenant group holds a data-calls grant on this
            // parent that the user can see.
            return result;
        }

    }
}
