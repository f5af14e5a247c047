/*
 * Removes one permission row that links a group to an interconnection, then returns the
 * permissions still attached to that interconnection. Both queries are limited to one tenant, to
 * activated groups of that tenant and to rows of the interconnections module. Only an admin or the
 * user who created the interconnection can delete a row. The returned list is also open to members
 * of the listed groups.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// When no row matches, nothing is deleted and the current list is still returned. This
        /// happens if the row is absent, belongs to another tenant, is tied to an inactive group,
        /// or the caller is neither admin nor creator.
        /// </summary>
        public static async Task<List<RbacGroups>> DeleteRbacEntry(this ATLASDbContext context, int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId)
        {
            // The left join to group members yields one row per member, or a single row when the
            // group has none, so the same rbac row can appear several times and
            // FirstOrDefaultAsync takes the first.
            var result = await (from interconnections in context.Interconnections
                                join rbac in context.Rbac on interconnections.Id equals rbac.ParentId
                                join groups in context.Groups on rbac.GroupsId equals groups.Id
                                join userGroups in context.UserGroups on (int?)groups.Id equals userGroups.GroupsId into userGroupsGroup
                                from userGroups in userGroupsGroup.DefaultIfEmpty()
                                where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections)
                                    && rbac.ParentId == intParentId
                                    && rbac.Id == intRbacId
                                    && groups.Activated == true
                                    && groups.TenantsId == intTenantId
                                    && rbac.TenantsId == intTenantId
                                    && (isAdmin || interconnections.CreatedById == strSessionUserId)
                                select rbac).FirstOrDefaultAsync();

            if (result != null)
            {
                context.Rbac.Remove(result);
                // Saving before the second query keeps the removed row out of the returned list.
                await context.SaveChangesAsync();
            }

            // The membership test applies to each row's own group, so a caller who is neither
            // admin nor creator sees only rows whose group includes them.
            var rbacGroups = await (from interconnections in context.Interconnections
                                    join rbac in context.Rbac on interconnections.Id equals rbac.ParentId
                                    join groups in context.Groups on rbac.GroupsId equals groups.Id
                                    join userGroups in context.UserGroups on (int?)groups.Id equals userGroups.GroupsId into userGroupsGroup
                                    from userGroups in userGroupsGroup.DefaultIfEmpty()
                                    where  rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections)
                                        && rbac.ParentId == intParentId
                                        && groups.Activated == true
                                        && groups.TenantsId == intTenantId
                                        && rbac.TenantsId == intTenantId
                                        && (isAdmin || interconnections.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                                    select new RbacGroups
                                    {
                                        // Distinct collapses the copies the member join creates; a
                                        // group with three members gives three identical
                                        // projections and one list entry.
                                        RbacId = rbac.Id,
                                        GroupsId = groups.Id,
                                        ModuleId = rbac.ModuleId,
                                        ParentId = rbac.ParentId,
                                        GroupName = groups.Name,
                                        PermissionsType = rbac.PermissionsType
                                    }).Distinct().ToListAsync();
            return rbacGroups;
        }
    }
}
