/*
 * Lists the role permission rows in one tenant and module whose role number is above a threshold
 * and which lack a chosen permission. For a non-admin session user with a matching active row, the
 * threshold becomes that user's own role number; otherwise the passed parent id is used.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetSubOrdinateDetails(string strSessionUserId,bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, ATLASDbContext context, int intPermissionType)
        {
            {
                // Only active rows (StateId above zero) for this user count; with none,
                // intParentId keeps its passed value.
                if (await context.rbac.CountAsync(r => r.Priority.TenantId == intTenantId && r.Priority.UserId == strSessionUserId && r.Priority.ModuleId == intModuleId && r.StateId > 0) > 0)
                {
                    // If the user has rows in the module but none in intGroupId,
                    // FirstOrDefaultAsync yields 0, so every positive role passes the filter
                    // below.
                    if (isAdmin == false)
                        intParentId = await context.rbac.Where(r => r.Priority.TenantId == intTenantId && r.Priority.GroupId == intGroupId && r.Priority.UserId == strSessionUserId && r.Priority.ModuleId == intModuleId && r.StateId > 0).Select(r => r.Priority.RoleId).FirstOrDefaultAsync();
                }

                // A permission type of 0 keeps rows without View and any other value keeps rows
                // without Create; with intParentId 3, role 4 qualifies and role 3 does not.
                return await (from r in context.rbac
                              where r.Priority.ModuleId == intModuleId && r.Priority.TenantId == intTenantId && r.StateId > 0 && r.Priority.RoleId > intParentId && (intPermissionType == 0 ? r.View == false : r.Create == false)
                              orderby r.Priority.GroupId,
                              r.Priority.RoleId
                              select new RbacGroups()
                              {
                                  // The result is ordered by group, then role.
                                  intGroupId = r.Priority.GroupId,
                                  intRoleId = r.Priority.RoleId,
                                  intModuleId = r.Priority.ModuleId,
                                  bitCreate = r.Create,
                                  bitView = r.View
                              }).ToListAsync();
            }
        }
    }
}
