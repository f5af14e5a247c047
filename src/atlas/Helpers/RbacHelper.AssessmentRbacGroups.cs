/*
 * Fetches the permission groups attached to one assessment within a module and tenant, trimmed to
 * what the session user may see. A single database query joins assessments to their RBAC rows,
 * those rows to activated groups of the same tenant, and left-joins group memberships. It then
 * filters, projects each match to an RbacGroups record and removes duplicates.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Gets RBAC groups based on module, parent, tenant, and user permissions.
        /// </summary>
        /// <param name="intModuleId">Module ID to filter by</param>
        /// <param name="intParentId">Parent ID to filter by</param>
        /// <param name="intTenantId">Tenant ID to filter by</param>
        /// <param name="isAdmin">Whether the user is an admin</param>
        /// <param name="strSessionUserId">Current user's ID</param>
        /// <param name="context">Database context</param>
        /// <returns>List of RBAC groups that match the criteria</returns>
        public static async Task<List<RbacGroups>> GetRbacGroupsAsync(
            int intModuleId,
            int intParentId,
            int intTenantId,
            bool isAdmin,
            string strSessionUserId,
            ATLASDbContext context)
        {
            // Because rbac.ParentId equals the assessment Id through the join, filtering on
            // intParentId limits results to that one assessment. The GroupJoin with SelectMany and
            // DefaultIfEmpty is a left join, so a group with no member rows still appears for
            // admins or for the assessment's creator. Other users see only groups they belong to.
            // Each membership produces its own row, so a group with three members yields three
            // identical projections; Distinct collapses them. No match gives an empty list.
            return await context.Assessments
                .Join(context.Rbac,
                    assessments => assessments.Id,
                    rbac => rbac.ParentId,
                    (assessments, rbac) => new { assessments, rbac })
                .Join(context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.assessments, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.assessments, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.assessments, joined.rbac, joined.groups, userGroups })
                .Where(joined =>
                    joined.rbac.ModuleId == intModuleId &&
                    joined.rbac.ParentId == intParentId &&
                    joined.groups.Activated == true &&
                    joined.groups.TenantsId == intTenantId &&
                    joined.rbac.TenantsId == intTenantId &&
                    (isAdmin == true || (joined.assessments.CreatedById == strSessionUserId ||
                                         joined.userGroups.UserId == strSessionUserId)))
                .Select(joined => new RbacGroups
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
