/*
 * Grants a group one permission on a control implementation record and then returns the group
 * grants on that record that the session user may see. The first two counts decide whether a new
 * rbac row is inserted and saved. The final query reads all grants for the record, restricted to
 * the Controls module and to activated groups of the tenant.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> UpdateRbacGroups(ATLASDbContext context, string strSessionUserId,
            bool isAdmin, int intTenantId, int intPermissionType, int intParentId, int intGroupId, int intModuleId)
        {
            // Non-zero only when the parent record exists in this tenant and either the caller
            // created it or isAdmin is true.
            var count = await context.ControlImplementation.Where(x => (x.CreatedById == strSessionUserId || isAdmin) &&
                                                           x.TenantsId == intTenantId &&
                                                           x.Id == intParentId)
                .CountAsync();

            // Counts grants that already exist for this exact group, parent, module and tenant, so
            // a repeated call adds no duplicate.
            var items = await (from details in context.Rbac
                where details.GroupsId == intGroupId
                where details.ParentId == intParentId
                where details.ModuleId == intModuleId
                where details.TenantsId == intTenantId
                select details).CountAsync();

            // When a grant already exists, its PermissionsType is left unchanged and nothing is
            // reported; the method just returns the list.
            if (count > 0 && items == 0)
            {
                var models = new rbac
                {
                    TenantsId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = intParentId,
                    GroupsId = intGroupId,
                    PermissionsType = intPermissionType,
                    CreatedById = strSessionUserId,
                    DateCreated = System.DateTime.Now,
                    LastUpdatedById = strSessionUserId,
                    DateLastUpdated = System.DateTime.Now
                };

                await context.Rbac.AddAsync(models);
                // Saved before the query below so that the new grant shows up in the returned
                // list.
                await context.SaveChangesAsync();
            }

            // The left join on UserGroups keeps groups with no members, which admins and creators
            // can still see. Because that join yields one row per member, Distinct removes the
            // repeated grants.
            return await (from model in context.ControlImplementation
                join rbac in context.Rbac on model.Id equals rbac.ParentId
                join groups in context.Groups on rbac.GroupsId equals groups.Id
                join userGroupsJoin in context.UserGroups on (int?)groups.Id equals userGroupsJoin.GroupsId into userGroupsList
                from userGroups in userGroupsList.DefaultIfEmpty()
                where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls)
                      && rbac.ParentId == intParentId
                      && groups.Activated == true
                      && groups.TenantsId == intTenantId
                      && rbac.TenantsId == intTenantId
                      && (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                select new RbacGroups
                {
                    RbacId = rbac.Id,
                    GroupsId = groups.Id,
                    ModuleId = rbac.ModuleId,
                    ParentId = rbac.ParentId,
                    GroupName = groups.Name,
                    PermissionsType = rbac.PermissionsType
                }).Distinct().ToListAsync();
        }
    }
}
