/*
 * Fetches the RBAC group bindings of one incident for the incident permission screens, limited to
 * the tenant and to what the session user may see.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Returns the active RBAC groups of the tenant that are bound to the given incident.
        /// Non-admin users only get groups for incidents they created or groups they belong to.
        /// </summary>
        public static async Task<List<RbacGroups>> GetIncidentsRbacGroups(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // Membership is a left join so that admins and incident creators still see groups with
            // no members; for other users a null membership row never matches the user id, so such
            // groups drop out.
            return await (from incidents in context.Incidents
                          join rbac in context.Rbac on incidents.Id equals rbac.ParentId
                          join groups in context.Groups on rbac.GroupsId equals groups.Id
                          join userGroupsJoin in context.UserGroups on (int?)groups.Id equals userGroupsJoin.GroupsId into userGroupsList
                          from userGroups in userGroupsList.DefaultIfEmpty()
                          where rbac.ModuleId == intModuleId
                                && rbac.ParentId == intParentId
                                && groups.Activated == true
                                && groups.TenantsId == intTenantId
                                && rbac.TenantsId == intTenantId
                                && (isAdmin || incidents.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                          select new RbacGroups
                          {
                              // The projection leaves out membership columns, so Distinct folds
                              // member rows back into one per binding; for example, a group with
                              // three members gives three joined rows but one result for an admin.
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
