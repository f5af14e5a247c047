/*
 * Grants a group access to one interconnection by adding an rbac row when none exists, then lists
 * every active group with a matching rbac row for that interconnection. The insert happens only if
 * the caller passes the ownership check below; the returned list is filtered separately by the
 * user's rights.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
	public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetnInsertRbacGroupsAsync(ATLASDbContext context, string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intPermissionType, int intGroupId, int intModuleId)
        {
            // A count above zero means the interconnection exists in this tenant and the user
            // either created it or is an admin.
            var intFromRbacGroups = await context.Interconnections
				.Where(x => (x.CreatedById == strSessionUserId || 
							isAdmin) && 
                            x.TenantsId == intTenantId && 						
                            x.Id == intParentId)
				.CountAsync();

            // A count above zero means this group already has a row for this interconnection,
            // module and tenant, so no new row is added.
            var intRbacGroups = await context.Rbac
                .Where(x => x.GroupsId == intGroupId)
                .Where(x => x.ParentId == intParentId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.TenantsId == intTenantId)
                .CountAsync();

            // All three conditions must hold to insert; with any other module id nothing is
            // written, but the lookup still runs and returns a list.
            if(intFromRbacGroups > 0 && intRbacGroups == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections))
            {
                // The creator and last updater are both the session user, and both dates are the
                // same local time.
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
                    DateLastUpdated = DateTime.Now
                };
                await context.Rbac.AddAsync(rbac);
                // The row is saved before the query so that the new grant appears in the returned
                // list.
                await context.SaveChangesAsync();
            }

            // The left join to user groups gives one row per group member, or one row with no user
            // for a group without members. A non-admin sees a row only if they created the
            // interconnection or belong to its group. The projection leaves out the user, so
            // Distinct folds the repeats: a group with three members yields three equal rows and
            // returns one.
            return await context.Interconnections
                .Join(context.Rbac,
                    interconnections => interconnections.Id,
                    rbac => rbac.ParentId,
                    (interconnections, rbac) => new { interconnections, rbac })
                .Join(context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.interconnections, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.interconnections, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.interconnections, joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections))
				.Where(joined => joined.rbac.ParentId == intParentId)
				.Where(joined => joined.groups.Activated == true)
				.Where(joined => joined.groups.TenantsId == intTenantId)
				.Where(joined => joined.rbac.TenantsId == intTenantId && (isAdmin || joined.interconnections.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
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
