using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using atlas.Models;

namespace atlas.Helpers
{
    /// <summary>
    /// Both queries require the Controls module, an activated group, and group and rbac rows in the
    /// same tenant.
    /// </summary>
    public static partial class RbacHelper
    {
        // Create parent and write child information in RBAC table
        public static async Task<List<RbacGroups>> GetUserParentRbacPermissions(ATLASDbContext context, int intRbacId, int intTenantId, string strSessionUserId, int intParentId, bool isAdmin)
        {
            // The first query matches only the row intRbacId under intParentId, and only for an
            // administrator or the control's creator; group membership does not qualify here. The
            // left join on UserGroups can repeat a row per member, so FirstOrDefaultAsync takes
            // just one.
            var results = await context.ControlImplementation
                .Join(context.Rbac,
                    model => model.Id,
                    rbac => rbac.ParentId,
                    (model, rbac) => new { model, rbac })
                .Join(context.Groups,
                    joined => joined.rbac.GroupsId,
                    groups => groups.Id,
                    (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups,
                    joined => joined.groups.Id,
                    userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .Where(joined => 
                    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls) && // Create parent row
                    joined.rbac.ParentId == intParentId && // Does not have parent
                    joined.rbac.Id == intRbacId &&  // Verifies resource
                    joined.groups.Activated == true && // Groups is active
                    joined.groups.TenantsId == intTenantId && // Groups is in same tenant
                    joined.rbac.TenantsId == intTenantId && // rbac is in same tenant
                    (isAdmin || joined.model.CreatedById == strSessionUserId)) // Is rbac entitled or created by
                .Select(joined => joined.rbac) // Resource table
                .FirstOrDefaultAsync(); // Return

            // The above returns a resource that is a parent. Delete that parent from the rbac rows because the child below also has the
            // same parent, only one parent is enough to be in the rbac table. The child will be written later.
            //Then it deletes the same resource which is is in the table.
            if (results != null)
            {
                // Only one matched row is removed per call; a null result leaves the table
                // unchanged.
                context.Rbac.Remove(results);
            }
            // Changes are saved even when no row matched, so any other pending changes tracked on
            // this context are committed here as well.
            await context.SaveChangesAsync();

            // The second query drops the rbac-id filter and adds the user-group check, so it reads
            // every remaining active group row under intParentId that the caller can see. It runs
            // after SaveChangesAsync, so the removed row is not in the result.
            var entities = await context.ControlImplementation
            .Join(context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .Join(context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(joined =>
                joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls) && // Create parent row respective to the module
                joined.rbac.ParentId == intParentId && // Does not have parent
                joined.groups.Activated == true && // Groups is active
                joined.groups.TenantsId == intTenantId && // Groups is in same tenant
                joined.rbac.TenantsId == intTenantId && // rbac is in same tenant
                (isAdmin || joined.model.CreatedById == strSessionUserId || // Is rbac entitled or created by
                joined.userGroups.UserId == strSessionUserId)) // The context user is assigned the resource AT any level INCLUDING children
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
            // Distinct collapses the duplicates produced by one row per group member; the list is
            // empty when nothing qualifies.
            return entities;
        }
    }
}
