/*
 * Grants a group a permission on one threat when the caller may see that threat and no such grant
 * exists yet, then returns the active groups that hold grants on it. The insert is saved before
 * the read, so a new grant appears in the returned list.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    /// <summary>
    /// Provides helper methods for role-based access control (RBAC) operations.
    /// </summary>
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetRbacGroups(DBContext context, string strSessionUserId, bool isAdmin,
                                                        int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
        {
            // The count is nonzero only when the threat exists in this tenant and the caller
            // created it or is an admin.
            int intCount = await context.Threats.Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId).CountAsync();
            // Permission type is not part of this duplicate check, so an existing grant with a
            // different type also blocks the insert.
            int groupCount = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId).Where(x => x.ModuleId == intModuleId).Where(x => x.TenantsId == intTenantId).CountAsync();

            // Calling again with the same inputs adds nothing and only returns the list.
            if (intCount > 0 && groupCount == 0)
            {
                var objRbac = new rbac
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
                await context.Rbac.AddAsync(objRbac);
                await context.SaveChangesAsync();
            }

            // GroupJoin with DefaultIfEmpty is a left join, so groups with no members still match;
            // their user-group row is null, so only admins or the threat's creator see them.
            // Distinct collapses the repeated rows produced when a group has several members.
            List<RbacGroups> rbacGroups = await context.Threats
                .Join(context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac })
                .Join(context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    joined => (int?)joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats) &&
                    joined.rbac.ParentId == intParentId &&
                    (joined.groups.Activated == true) &&
                    (joined.groups.TenantsId == intTenantId) &&
                    (joined.rbac.TenantsId == intTenantId) &&
                    (isAdmin ||
                    joined.model.CreatedById == strSessionUserId ||
                    joined.userGroups.UserId == strSessionUserId)
                ).Select(joined => new RbacGroups
                {
                    RbacId = joined.rbac.Id,
                    GroupsId = joined.groups.Id,
                    ModuleId = joined.rbac.ModuleId,
                    ParentId = joined.rbac.ParentId,
                    GroupName = joined.groups.Name,
                    PermissionsType = joined.rbac.PermissionsType
                }).Distinct().ToListAsync();
            // Returns an empty list when the caller has no access or no matching grants exist.
            return rbacGroups;
        }
    }
}
