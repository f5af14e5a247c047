/*
 * Decides whether a user may view a threat record and builds the per-group permission list for one
 * module item, reading only through the given ATLASDbContext. AuthorizeForView grants access in
 * turn to administrators, to the user who created the threat within their tenant, and to users
 * whose activated groups hold an RBAC row at or above ReadUpdate. RbacGroups loads the tenant's
 * groups, finds each group's highest PermissionsType from RBAC rows joined to group membership,
 * and returns the activated groups plus any group that has a matching row.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        // Authorize View
        public static async Task<bool> AuthorizeForView(IUserService userSvc, IIdentity identity,
            ATLASDbContext context, int intParentId, string strUserName)
        {
            bool blnAuthorized = false;
            if (userSvc.IsUserInRole(identity, "Administrator"))
            {
                blnAuthorized = true;
            }
            else
            {
                // The tenant and user are looked up by strUserName, while identity is used only
                // for the administrator role check.
                int intTenantId = await userSvc.GetUserTenantByUserName(strUserName, CancellationToken.None);
                atlasUser atlasUser = await userSvc.GetUserByUserName(strUserName, CancellationToken.None);
                string strSessionUserId = atlasUser.Id;

                // The count must be exactly one, so a threat from another tenant or by another
                // creator gives zero and falls through to the group-based check.
                bool blnExists = await context.Threats.Where(x => x.Id == intParentId && x.TenantsId == intTenantId && x.CreatedById == strSessionUserId).CountAsync() == 1;
                if (blnExists)
                {
                    return true;
                }

                int intModuleId = ModuleIdentification.GetModuleId(AtlasModules.Threats);
                // Stays 0 when no RBAC row matches, and the ReadUpdate comparison below then
                // decides the result.
                int intPermissionType = 0;

                // Single query: get all RBAC rows that match module/parent/tenant and user's activated groups,
                // then compute the max PermissionsType in memory.
                var joined = await context.Rbac
                    .Join(context.Groups,
                          rbac => rbac.GroupsId,
                          groups => groups.Id,
                          (rbac, groups) => new { rbac, groups })
                    .Join(context.UserGroups,
                          joinedGroups => (int?)joinedGroups.groups.Id,
                          userGroups => userGroups.GroupsId,
                          (joinedGroups, userGroups) => new { joinedGroups.rbac, joinedGroups.groups, userGroups })
                    .Where(joined =>
                        joined.rbac.ModuleId == intModuleId &&
                        joined.rbac.ParentId == intParentId &&
                        joined.groups.Activated &&
                        joined.groups.TenantsId == intTenantId &&
                        joined.rbac.TenantsId == intTenantId &&
                        joined.userGroups.UserId == strSessionUserId)
                    .Select(joined => joined.rbac)
                    .ToListAsync();

                // The join emits one row per matching membership, so a row can appear several
                // times; taking the maximum ignores repeats, e.g. rows with 1, 3 and 3 give 3.
                foreach (var item in joined)
                {
                    if (item.PermissionsType > intPermissionType)
                        intPermissionType = item.PermissionsType;
                }

                // The user's single highest permission across all their groups decides access;
                // lower levels are not combined.
                blnAuthorized = intPermissionType >= RbacPermissions.ReadUpdate;
            }
            return blnAuthorized;
        }

        // Get RBAC Groups
        public static async Task<List<RbacGroups>> RbacGroups(ATLASDbContext context, string strSessionUserId,
            bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
        {
            // Only Id and Activated are loaded, for every group in the tenant whether or not it
            // has RBAC rows.
            var groups = await context.Groups
                .Where(groups => groups.TenantsId == intTenantId)
                .Select(groups => new { groups.Id, groups.Activated })
                .ToListAsync();

            // This admin form keeps every RBAC row for the module, item and tenant whose group has
            // at least one membership row; rows of groups with no members are dropped by the inner
            // join.
            var rbacQuery = context.Rbac
                .Where(rbac => rbac.ModuleId == intModuleId &&
                               rbac.ParentId == intParentId &&
                               rbac.TenantsId == intTenantId)
                .Join(context.UserGroups,
                      rbac => (int?)rbac.GroupsId,
                      ug => ug.GroupsId,
                      (rbac, ug) => new { rbac, ug })
                .Select(x => x.rbac);

            // Non-admins get the same filter narrowed to their own memberships, so groups they
            // don't belong to get no entry in the lookup.
            if (!isAdmin)
            {
                // If not admin, only include rows the current user belongs to.
                rbacQuery = context.Rbac
                    .Where(rbac => rbac.ModuleId == intModuleId &&
                                   rbac.ParentId == intParentId &&
                                   rbac.TenantsId == intTenantId)
                    .Join(context.UserGroups,
                          rbac => (int?)rbac.GroupsId,
                          ug => ug.GroupsId,
                          (rbac, ug) => new { rbac, ug })
                    .Where(x => x.ug.UserId == strSessionUserId)
                    .Select(x => x.rbac);
            }

            var rbacList = await rbacQuery.ToListAsync();

            // Build a quick lookup: GroupsId → max PermissionsType
            var permissionLookup = new Dictionary<int, int>();
            // Keeps each group's highest value, e.g. rows for group 5 with 1 and 2 store 2.
            foreach (var rbac in rbacList)
            {
                int val = rbac.PermissionsType;
                if (!permissionLookup.ContainsKey(rbac.GroupsId) ||
                    permissionLookup[rbac.GroupsId] < val)
                {
                    permissionLookup[rbac.GroupsId] = val;
                }
            }

            List<RbacGroups> rbacGroups = new List<RbacGroups>();
            foreach (var group in groups)
            {
                // An inactive group is listed only when it has a matching row; an activated group
                // without rows is listed with PermissionsType 0.
                if (group.Activated || permissionLookup.ContainsKey(group.Id))
                {
                    rbacGroups.Add(new RbacGroups
                    {
                        ActiveDirectoryGroup = group.Activated,
                        PermissionsType = permissionLookup.ContainsKey(group.Id) ? permissionLookup[group.Id] : 0,
                        GroupsId = group.Id
                    });
                }
            }
            return rbacGroups;
        }
    }
}
