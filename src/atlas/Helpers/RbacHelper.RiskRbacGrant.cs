/*
 * Grants a group a permission on one risk and returns the risk's group permissions that the
 * session user may see. An insert happens only when the user may act on the risk; the read
 * afterwards runs whether or not a row was added, so it doubles as a plain lookup.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> UpdateRbacData(ATLASDbContext context, string? strSessionUserId,
            bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType)
        {
            // Nonzero only if the risk exists in this tenant and the user either created it or is
            // admin.
            var intCount = await context.Risks.CountAsync(x =>
                (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId);

            // Detects an existing grant for this group, parent and module; unlike the risk check
            // it does not filter on tenant.
            var countRbac = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId)
                .Where(x => x.ModuleId == intModuleId).CountAsync();

            // All three conditions must hold; a duplicate grant or a non-risk module leaves the
            // data unchanged without error.
            if (intCount > 0 && countRbac == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks))
            {
                await context.Rbac.AddAsync(new rbac
                {
                    TenantsId = intTenantId, ModuleId = intModuleId, ParentId = intParentId, GroupsId = intGroupId,
                    PermissionsType = intPermissionType,
                    CreatedById = strSessionUserId, DateCreated = DateTime.Now, LastUpdatedById = strSessionUserId,
                    DateLastUpdated = DateTime.Now
                });
                await context.SaveChangesAsync();
            }

            // Left-joins user groups so groups with no members still appear, then shows a row to
            // admins, the risk's creator or a member of that group.
            return await context.Risks
                .Join(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
                .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups }).GroupJoin(context.UserGroups,
                    joined => joined.groups.Id, userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new
                        { joined.model, joined.rbac, joined.groups, userGroups }).Where(joined =>
                    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks) &&
                    joined.rbac.ParentId == intParentId && joined.groups.Activated == true &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId && (isAdmin ||
                                                             joined.model.CreatedById == strSessionUserId ||
                                                             joined.userGroups.UserId == strSessionUserId))
                .Select(joined => new RbacGroups
                {
                    RbacId = joined.rbac.Id,
                    GroupsId = joined.groups.Id,
                    ModuleId = joined.rbac.ModuleId,
                    ParentId = joined.rbac.ParentId,
                    GroupName = joined.groups.Name,
                    PermissionsType = joined.rbac.PermissionsType
                }).Distinct().ToListAsync();
        }
    }
}
