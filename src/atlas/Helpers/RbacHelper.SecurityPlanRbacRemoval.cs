/*
 * Deletes one role-based access entry tied to a security plan, then returns the access entries
 * still attached to that plan. Both steps use the same join chain from security plans through
 * access entries and groups, with a left join to group members. Both are limited to the tenant's
 * activated groups in the security plans module. The delete is saved before the list query runs,
 * so the returned list no longer holds the removed entry.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Removal needs admin rights or authorship of the plan, while listing also admits users
        /// who belong to one of the listed groups.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroups(
            ATLASDbContext context,
            int intTenantId,
            bool isAdmin,
            string strSessionUserId,
            int intRbacId,
            int intParentId)
        {
            // Matches on intRbacId as well as intParentId, so at most one entry is taken.
            // FirstOrDefaultAsync gives null when the entry is absent, belongs to another tenant
            // or plan, has an inactive group, or the caller lacks rights.
            var rbacGroups = await context.SecurityPlans
                .Join(context.Rbac, security_plans => security_plans.Id, rbac => rbac.ParentId, (security_plans, rbac) => new { security_plans = security_plans, rbac = rbac })
                .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { security_plans = joined.security_plans, rbac = joined.rbac, groups = groups })
                .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { security_plans = joined.security_plans, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { security_plans = joined.security_plans, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups })
                .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans) &&
                joined.rbac.ParentId == intParentId &&
                joined.rbac.Id == intRbacId &&
                joined.groups.Activated == true &&
                joined.groups.TenantsId == intTenantId &&
                joined.rbac.TenantsId == intTenantId &&
                (isAdmin || joined.security_plans.CreatedById == strSessionUserId))
                .Select(joined => joined.rbac)
                .FirstOrDefaultAsync();
            if (rbacGroups != null)
                context.Rbac.Remove(rbacGroups);
            // Runs whether or not an entry was found; with nothing removed it only saves changes
            // already tracked on the context.
            await context.SaveChangesAsync();

        // The left join yields one row per group member, or a single memberless row for an empty
        // group. A group with three members gives three identical projected rows, which Distinct
        // folds into one.
        var rbacGroupsList = await context.SecurityPlans
            .Join(context.Rbac, security_plans => security_plans.Id, rbac => rbac.ParentId, (security_plans, rbac) => new { security_plans = security_plans, rbac = rbac })
            .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { security_plans = joined.security_plans, rbac = joined.rbac, groups = groups })
            .GroupJoin(context.UserGroups, joined => (int?)joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { security_plans = joined.security_plans, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { security_plans = joined.security_plans, rbac = joined.rbac, groups = joined.groups, userGroups = userGroups })
            .Where(joined =>
            joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans) &&
            joined.rbac.ParentId == intParentId &&
            joined.groups.Activated == true &&
            joined.groups.TenantsId == intTenantId &&
            joined.rbac.TenantsId == intTenantId &&
            (isAdmin || joined.security_plans.CreatedById == strSessionUserId ||
            joined.userGroups.UserId == strSessionUserId))
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType
            })
            .Distinct().ToListAsync();

            // Empty when no entry remains under the plan or none is visible to the caller.
            return rbacGroupsList;
        }
    }
}
