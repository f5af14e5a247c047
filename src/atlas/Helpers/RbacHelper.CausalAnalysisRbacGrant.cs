/*
 * Grants a group access to one causal analysis record when the session user may see that record
 * and the group has no access row yet, then returns the active groups that hold access to the
 * record. Two counts decide whether to insert. The first counts the record itself, limited to its
 * creator unless the user is an admin. The second counts existing access rows for this group,
 * record, module and tenant. Any new row is saved before the final query runs, so that query can
 * return it.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Adds Rbac If not exist and gets the groups using Rbac.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="intTenantId">The integer tenant identifier.</param>
        /// <param name="intModuleId">The integer module identifier.</param>
        /// <param name="intParentId">The integer parent identifier.</param>
        /// <param name="intGroupId">The integer group identifier.</param>
        /// <param name="strSessionUserId">The string session user identifier.</param>
        /// <param name="isAdmin">Whether the session user is an administrator.</param>
        /// <param name="intPermissionType">The integer permission type.</param>
        public static async Task<List<RbacGroups>> addRbacIfNotExist(ATLASDbContext context, int intTenantId, int intModuleId,
            int intParentId, int intGroupId, string strSessionUserId, bool isAdmin, int intPermissionType)
        {
            //check if causal analysis exist
            int intRbacExist = await context.CausalAnalysis.Where(x =>
                (x.CreatedById == strSessionUserId || isAdmin) &&
                x.TenantsId == intTenantId &&
                x.Id == intParentId
                ).CountAsync();

            //check if there is application access (viewer, editor, owner)
            int intManageReportUserType =
                 await context.Rbac
                .Where(x => x.GroupsId == intGroupId && x.ParentId == intParentId && x.ModuleId == intModuleId && x.TenantsId == intTenantId).CountAsync();
            // All three conditions must hold. For example, an admin, record 7 in tenant 3 and
            // group 5 with no row give counts of 1 and 0, so a row is created. A non-admin who did
            // not create the record gets a first count of 0, so nothing is inserted.
            if (intRbacExist > 0 && intManageReportUserType == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis))
            {
                //create access for file
                var causalAnalysis = new rbac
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
                await context.Rbac.AddAsync(causalAnalysis);
                // The row is saved here so that the database query below can include it in the
                // returned list.
                await context.SaveChangesAsync();
            }

            // The left join to user groups keeps groups that have no members. The last filter lets
            // admins and the record's creator see every group, while other users see only groups
            // they belong to. This query filters on the causal analysis module whatever
            // intModuleId was passed. A group with several members yields one row per member, and
            // Distinct collapses those identical projections.
            List<RbacGroups> groups = await context.CausalAnalysis.Join(context.Rbac,
              causalAnalysis => causalAnalysis.Id,
              rbac => rbac.ParentId,
              (causalAnalysis, rbac) => new { causalAnalysis, rbac })
               .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.causalAnalysis, joined.rbac, groups })
              .GroupJoin(context.UserGroups,
              joined => (int?)joined.groups.Id,
              userGroups => userGroups.GroupsId,
              (joined, userGroups) => new { joined.causalAnalysis, joined.rbac, joined.groups, userGroups })
              .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
              (joined, userGroups) =>
              new { joined.causalAnalysis, joined.rbac, joined.groups, userGroups }
                   )
              .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis) &&
                        joined.rbac.ParentId == intParentId &&
                        joined.groups.Activated == true &&
                        joined.groups.TenantsId == intTenantId &&
                        joined.rbac.TenantsId == intTenantId &&
                        (isAdmin || joined.causalAnalysis.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
                .Select(joined => new RbacGroups
                {
                    RbacId = joined.rbac.Id,
                    GroupsId = joined.groups.Id,
                    ModuleId = joined.rbac.ModuleId,
                    ParentId = joined.rbac.ParentId,
                    GroupName = joined.groups.Name,
                    PermissionsType = joined.rbac.PermissionsType
                }).Distinct().ToListAsync();

            // The list is empty when no active group in the tenant passes the filter.
            return groups;
        }
    }
}
