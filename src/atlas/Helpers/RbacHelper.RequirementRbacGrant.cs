/*
 * Ensures a group has a permission row for one requirement, then lists the permission groups
 * attached to that requirement. A single row is inserted into the Rbac table only when the session
 * user can see the requirement (as its creator or as an admin), the group has no row yet for that
 * requirement, module and tenant, and the module id is the Requirements module. The listing that
 * follows is built from the saved rows and runs after the insert is committed, so a newly added
 * grant is already in the result. The list covers every active group of the tenant linked to the
 * requirement, not only the group passed in.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetRbacGroups(
            ATLASDbContext context,
            string? strSessionUserId,
            bool isAdmin,
            int intTenantId,
            int intParentId,
            int intGroupId,
            int intModuleId,
            int intPermissionType)
        {
            // Nonzero only when the requirement exists in this tenant and the caller created it or
            // is an admin; otherwise no grant is created.
            var record = await context.Requirements
                .Where(x =>
                    (x.CreatedById == strSessionUserId || isAdmin)
                    && x.TenantsId == intTenantId && x.Id == intParentId).CountAsync();

            //Create records if not exist
            //Get the record count here
            int rbacRecordCount = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId).Where(x => x.ModuleId == intModuleId).Where(x => x.TenantsId == intTenantId).CountAsync();

            //If there is a parent and no records for groups and parent id then we need to create new records on the rbac table
            if (record > 0 && rbacRecordCount == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Requirements))
            {
                // The new row stores intPermissionType as given, with creator and last updater
                // both set to the session user.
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
                    DateLastUpdated = DateTime.Now,
                };

                // Saving right away lets a repeat call for the same group, parent, module and
                // tenant find one row and skip the insert.
                await context.Rbac.AddAsync(rbac);
                await context.SaveChangesAsync();
            }
            //Return all the user's groups and each group's permissions for this parent entity
            var groupPermissions = await (from model in context.Requirements
                                          join rbac in context.Rbac on model.Id equals rbac.ParentId
                                          join groups in context.Groups on rbac.GroupsId equals groups.Id
                                          join userGroupsJoin in context.UserGroups on groups.Id equals userGroupsJoin.GroupsId into userGroupsList
                                          from userGroups in userGroupsList.DefaultIfEmpty()
                                          where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Requirements)
                                                && rbac.ParentId == intParentId
                                                && groups.Activated == true
                                                && groups.TenantsId == intTenantId
                                                && rbac.TenantsId == intTenantId
                                                && (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                                          select new RbacGroups
                                          {
                                              // The left join yields one row per member of a
                                              // group, so Distinct collapses a group with several
                                              // members into a single entry.
                                              RbacId = rbac.Id,
                                              GroupsId = groups.Id,
                                              ModuleId = rbac.ModuleId,
                                              ParentId = rbac.ParentId,
                                              GroupName = groups.Name,
                                              PermissionsType = rbac.PermissionsType
                                          }).Distinct().ToListAsync();

            // The list is empty when the caller is not an admin, not the creator and not a member
            // of any linked active group.
            return groupPermissions;
        }
    }

    }
