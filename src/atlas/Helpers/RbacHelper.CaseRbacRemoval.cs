/*
 * Removes one RBAC entry from a case and returns the entries that remain on it. Both steps use the
 * same query: Cases joined to Rbac and Groups, then left-joined to UserGroups. Only admins or the
 * case creator can remove an entry. The listing also shows entries to members of the linked
 * groups. The change is saved before the listing runs, so a removed entry is not in the returned
 * list.
 */
using Microsoft.EntityFrameworkCore;
using atlas.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// intParentId is the case id. The list is returned even when nothing was removed.
        /// </summary>
        public static async Task<List<RbacGroups>> DeleteCaseRbac(ATLASDbContext context, int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId)
        {
            // Group membership is not checked here, so a member alone cannot delete. The left join
            // can repeat the same rbac row once per member, and FirstOrDefaultAsync just takes one
            // of them.
            rbac rbacToRemove = await context.Cases
                .Join(context.Rbac, cases => cases.Id, rbac => rbac.ParentId, (cases, rbac) => new { cases, rbac })
                .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.cases, joined.rbac, groups })
                .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.cases, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.cases, joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases) &&
                           joined.rbac.ParentId == intParentId &&
                           joined.rbac.Id == intRbacId &&
                           joined.groups.Activated == true &&
                           joined.groups.TenantsId == intTenantId &&
                           joined.rbac.TenantsId == intTenantId &&
                           (isAdmin || joined.cases.CreatedById == strSessionUserId))
                .Select(joined => joined.rbac)
                .FirstOrDefaultAsync();

            // A wrong id, another tenant, an inactive group or a non-creator caller all leave this
            // null, and nothing is removed.
            if (rbacToRemove != null)
            {
                context.Rbac.Remove(rbacToRemove);
            }
            // This runs even when nothing was marked for removal.
            await context.SaveChangesAsync();

            // Distinct merges the repeated rows from the member join. For example, a group with
            // three members gives three identical entries, which become one. A group with no
            // members matches only through the admin or creator checks.
            return await context.Cases
                .Join(context.Rbac, cases => cases.Id, rbac => rbac.ParentId, (cases, rbac) => new { cases, rbac })
                .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.cases, joined.rbac, groups })
                .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.cases, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.cases, joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases) &&
                           joined.rbac.ParentId == intParentId &&
                           joined.groups.Activated == true &&
                           joined.groups.TenantsId == intTenantId &&
                           joined.rbac.TenantsId == intTenantId &&
                           (isAdmin || joined.cases.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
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
