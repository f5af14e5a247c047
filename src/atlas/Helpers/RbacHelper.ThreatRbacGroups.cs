/*
 * Builds the group permission entries attached to one threat record in a module, limited to one
 * tenant and to what the session user may see. Threats are joined to their RBAC rows and activated
 * groups, with group memberships left-joined, and the matches are projected into distinct
 * RbacGroups rows.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
        public static partial class RbacHelper
        {
        /// <summary>
        /// Admins see every matching row; other users see only rows where they created the threat
        /// or belong to the group.
        /// </summary>
        public async static Task<List<RbacGroups>> GetRBACGroups(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
                // The left join keeps groups with no members, which can still match through
                // isAdmin or the creator check. Each member adds a row, so an admin viewing a
                // three-member group gets three identical projections, which Distinct reduces to
                // one.
                var query = context.Threats
                .Join(context.Rbac, model => model.Id, rbac => rbac.ParentId, (model, rbac) => new { model, rbac })
                .Join(context.Groups, joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.model, joined.rbac, groups })
                .GroupJoin(context.UserGroups, joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
                .        Where
                (
                 joined => joined.rbac.ModuleId == intModuleId
                 && joined.rbac.ParentId == intParentId
                 && joined.groups.Activated == true
                 && joined.groups.TenantsId == intTenantId
                 && joined.rbac.TenantsId == intTenantId
                 && (isAdmin || joined.model.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
                     )
                        .Select(
                        joined => new RbacGroups
                        {
                            RbacId = joined.rbac.Id,
                            GroupsId = joined.groups.Id,
                            ModuleId = joined.rbac.ModuleId,
                            ParentId = joined.rbac.ParentId,
                            GroupName = joined.groups.Name,
                            PermissionsType = joined.rbac.PermissionsType
                        }
                    )
        .Distinct()
        .ToListAsync();
            return await query;
        }
    }
}
