using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Removes the RBAC Group based on the RBAC Id, parent Id, tenant Id, and session user Id.
        /// </summary>
        /// <param name="context">The object context.</param>
        /// <param name="intRbacId">The RBAC Id.</param>
        /// <param name="intParentId">The parent Id.</param>
        /// <param name="intTenantId">The tenant Id.</param>
        /// <param name="strSessionUserId">The session user Id.</param>
        /// <param name="isAdmin">Boolean value indicating if the user is an admin.</param>
        public static async Task<List<RbacGroups>> RemoveRbacGroup(ATLASDbContext context, int intRbacId, int intParentId, int intTenantId, string strSessionUserId, bool isAdmin)
        {
            // The left join to user groups keeps groups with no members, and the creator-or-admin
            // check means a plain group member cannot match. An entry from another tenant, an
            // inactive group or another module also yields null.
            rbac? rbacEntry = await (from datacalls in context.DataCalls
                                join rbac in context.Rbac on datacalls.Id equals rbac.ParentId
                                join groups in context.Groups on rbac.GroupsId equals groups.Id
                                join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into joined
                                from userGroups in joined.DefaultIfEmpty()
                                where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls) && rbac.ParentId == intParentId && rbac.Id == intRbacId && groups.Activated == true && groups.TenantsId == intTenantId && rbac.TenantsId == intTenantId && (isAdmin || datacalls.CreatedById == strSessionUserId)
                                select rbac).FirstOrDefaultAsync();

            // Remove runs only when the lookup found an entry.
            if (rbacEntry != null)
            {
                context.Rbac.Remove(rbacEntry);
                await context.SaveChangesAsync();
            }

            // Builds the response list after the delete, so the removed entry is gone. Unlike the
            // lookup, a plain member of a group on this data call also passes, so a non-admin
            // creator sees every group while a member sees only rows visible through membership.
            return await (from datacalls in context.DataCalls
                          join rbac in context.Rbac on datacalls.Id equals rbac.ParentId
                          join groups in context.Groups on rbac.GroupsId equals groups.Id
                          join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into joined
                          from userGroups in joined.DefaultIfEmpty()
                          where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls) && rbac.ParentId == intParentId && groups.Activated == true && groups.TenantsId == intTenantId && rbac.TenantsId == intTenantId && (isAdmin || datacalls.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                          select new RbacGroups
                          {
                              // One row per user group would repeat each group, so Distinct
                              // collapses them.
                              RbacId = rbac.Id,
                              GroupsId = groups.Id,
                              ModuleId = rbac.ModuleId,
                              ParentId = rbac.ParentId,
                              GroupName = groups.Name,
                              PermissionsType = rbac.PermissionsType
                          }).Distinct().ToListAsync();
        }
    }
}
