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
        /// Asynchronously ensures a group permission record exists for a supply chain record and returns the groups
        /// that hold permissions on it in the role-based access control (RBAC) system.
        /// </summary>
        /// <param name="intPermissionType">The permission type assigned when a new permission record is created.</param>
        /// <param name="strSessionUserId">The user ID of the session user.</param>
        /// <param name="intTenantId">The tenant ID of the session user.</param>
        /// <param name="intParentId">The parent ID of the module in the RBAC system.</param>
        /// <param name="intGroupId">The group ID to which the user belongs.</param>
        /// <param name="intModuleId">The module ID for which permission is being checked.</param>
        /// <param name="context">The application database context.</param>
        /// <param name="isAdmin">Indicates whether the user has admin privileges.</param>
        /// <returns>
        /// A task that represents the asynchronous operation. The task result contains a list of groups and module
        /// information for the specified supply chain record.
        /// </returns>
        /// <remarks>
        /// This method performs the following steps:
        /// 1. Retrieves the count of supply chain entries matching the specified criteria.
        /// 2. If the count is greater than zero and permission record does not exist, creates a new permission record for the group.
        /// 3. Finds all active groups with permissions on the supply chain record that are visible to the user.
        /// </remarks>
        public static async Task<List<RbacGroups>> HasPermissionAsync(int intPermissionType, string strSessionUserId, int intTenantId, int intParentId, int intGroupId, int intModuleId, ATLASDbContext context, bool isAdmin)
        {
            // Non-admins count only records they created; admins count any record with this id in
            // the tenant, so a zero count means the record is absent or not visible.
            var intSupplyChainRecords = context.SupplyChain
                .Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId)
                .CountAsync();
            var intCount = await intSupplyChainRecords;

            // The existence check and the insert are separate round trips, so two concurrent calls
            // can both see zero and each add an entry.
            var CheckgroupModuleRecord = context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId).Where(x => x.ModuleId == intModuleId).Where(x => x.TenantsId == intTenantId).CountAsync();
            var groupModuleRecord = await CheckgroupModuleRecord;

            // A new entry is only added when the user may see the supply-chain record and no entry
            // yet exists for this group, parent, module and tenant; otherwise nothing is written.
            if (intCount > 0 && groupModuleRecord == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain))
            {
                rbac rbc = new rbac()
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

                await context.Rbac.AddAsync(rbc);
                // Saved before the query below so the new entry is included in the returned list.
                await context.SaveChangesAsync();
            }

            // The join is filtered to the SupplyChain module id and intParentId, not to
            // intModuleId, so an entry created above under a different module id never appears
            // here.
            var retGroupsModules = context.SupplyChain
            .Join(
                context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .Join(
                context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain) &&
                joined.rbac.ParentId == intParentId &&
                joined.groups.Activated == true &&
                joined.groups.TenantsId == intTenantId &&
                joined.rbac.TenantsId == intTenantId &&
                (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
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

            return await retGroupsModules;
        }
    }
}
