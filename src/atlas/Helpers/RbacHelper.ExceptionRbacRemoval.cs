/*
 * Removes one group permission entry from an exception and returns the group permissions still
 * attached to that exception. The first query checks that the entry belongs to the exceptions
 * module, the given parent and tenant, and an activated group in that tenant. It also requires the
 * caller to be an admin or the exception's creator. Only then is the entry deleted and saved,
 * after which a second query of the same shape lists what remains.
 */
using Microsoft.EntityFrameworkCore;
using atlas.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetChildNodes(
            ATLASDbContext context,
            int intRbacId,
            int intParentId,
            bool isAdmin,
            int intTenantId,
            string strSessionUserId
            )
        {
            // The left join to UserGroups keeps groups that have no members. FirstOrDefaultAsync
            // yields null when any condition fails, for example a tenant mismatch or a caller who
            // is neither admin nor creator.
            var rbacToRemove = await context.Exceptions.Join(context.Rbac, exceptions => exceptions.Id, rbac => rbac.ParentId, (exceptions, rbac) => new { exceptions, rbac })
                        .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.exceptions, joined.rbac, groups })
                        .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.exceptions, joined.rbac, joined.groups, userGroups })
                        .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.exceptions, joined.rbac, joined.groups, userGroups })
                        .Where(joined =>
                            joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions)
                            && joined.rbac.ParentId == intParentId
                            && joined.rbac.Id == intRbacId
                            && joined.groups.Activated == true
                            && joined.groups.TenantsId == (int?)intTenantId
                            && joined.rbac.TenantsId == (int?)intTenantId
                            && (isAdmin || joined.exceptions.CreatedById == strSessionUserId)
                        ).Select(joined => joined.rbac)
                        .FirstOrDefaultAsync();

            // When nothing matched, no deletion happens but the list is still returned, so the
            // result alone does not show whether removal occurred.
            if (rbacToRemove != null)
            {
                context.Rbac.Remove(rbacToRemove);
                // Saving before the listing query keeps the removed entry out of the returned
                // list.
                await context.SaveChangesAsync();
            }

            // Unlike the removal check, membership in the group also lets the caller see rows.
            // Each group member produces its own joined row, so Distinct reduces a group with
            // three members to one RbacGroups per rbac and group pair.
            return await context.Exceptions.Join(context.Rbac, exceptions => exceptions.Id, rbac => rbac.ParentId, (exceptions, rbac) => new { exceptions, rbac })
                        .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.exceptions, joined.rbac, groups })
                        .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.exceptions, joined.rbac, joined.groups, userGroups })
                        .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.exceptions, joined.rbac, joined.groups, userGroups })
                        .Where(joined =>
                            joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions)
                            && joined.rbac.ParentId == intParentId
                            && joined.groups.Activated == true
                            && joined.groups.TenantsId == (int?)intTenantId
                            && joined.rbac.TenantsId == (int?)intTenantId
                            && (isAdmin || joined.exceptions.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
                        ).Select(joined => new RbacGroups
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
        }
    }
}
