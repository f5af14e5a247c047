/*
 * Checks whether a session user holds one of four RBAC permissions (view, edit, delete, manage) on
 * a tenant, parent, group and module, and returns the matching permission rows or throws an
 * unauthorized-access exception. An admin caller first has that permission flag switched on in its
 * existing rbac row, but only when that row already grants manage permission; the change is saved
 * before any read. The user's active roles then decide whether the admin read path or the general
 * read path runs. Both paths run the same query and apply the same flag check, so their results
 * differ only through the earlier write.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Fetches the permission details for a specific role, group, parent, tenant, and module.        
        /// If the user is an admin check whether the given user has the permission to manage the module.
        /// Must verify permission of the requested module
        /// </summary>
        public static async Task<List<RbacGroups>> IsUserIdHavePermission(string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, ATLASDbContext context, int intPermissionType)
        {
            // Overwritten by the general query near the end; its empty value is never returned.
            List<RbacGroups> lstGroup = new();
            // Only admins may change their own rbac row; non-admins go straight to the read-only
            // checks.
            if (isAdmin)
            {
                // Counts only non-archived rows matching all five keys, so an archived row counts
                // as no row.
                int intTenantCount = await context.atmtcrbac
                                             .Where(table => table.intTenantId == intTenantId
                                                          && table.intParentId == intParentId
                                                          && table.intModuleId == intModuleId
                                                          && table.strUserId == strSessionUserId
                                                          && table.intGroupId == intGroupId
                                                          && table.isArchived == false)
                                             .CountAsync();
                // blnAdd records whether objRbac is a fresh object (true) or a row loaded from the
                // context (false).
                rbac objRbac = new();
                bool blnAdd = true;
                // With no matching row, a full-rights object is built in memory, with every flag
                // set to true.
                if (intTenantCount == 0)
                {
                    objRbac.strUserId = strSessionUserId;
                    objRbac.intTenantId = intTenantId;
                    objRbac.intParentId = intParentId;
                    objRbac.intModuleId = intModuleId;
                    objRbac.intGroupId = intGroupId;
                    // Convert.ToInt32 throws a FormatException when the session user id is not
                    // numeric.
                    objRbac.intCreatedBy = Convert.ToInt32(strSessionUserId);
                    objRbac.dtmCreatedAt = DateTime.UtcNow;
                    objRbac.blnView = true;
                    objRbac.blnEdit = true;
                    objRbac.blnDelete = true;
                    objRbac.blnManagePermission = true;
                }
                else
                {
                    // Loads the first matching row, which the context then tracks, so flag changes
                    // below are written by SaveChangesAsync.
                    objRbac = context.atmtcrbac.Where(p => p.intTenantId == intTenantId
                                                          && p.intParentId == intParentId
                                                          && p.intModuleId == intModuleId
                                                          && p.strUserId == strSessionUserId
                                                          && p.intGroupId == intGroupId
                                                          && p.isArchived == false).FirstOrDefault();
                    // Once false, the write block below is allowed to run.
                    blnAdd = false;

                }

                // An admin can only raise its own flags when it already has manage permission on
                // this exact scope. For example, an existing row with blnManagePermission true and
                // intPermissionType 1 gets blnEdit set to true.
                if (!blnAdd && objRbac != null && objRbac.blnManagePermission)
                {
                // intPermissionType maps 0 to view, 1 to edit, 2 to delete and 3 to manage
                // permission; other values change nothing.
                switch (intPermissionType)
                {
                    case 0:
                        objRbac.blnView = true;
                        break;
                    case 1:
                        objRbac.blnEdit = true;
                        break;
                    case 2:
                        objRbac.blnDelete = true;
                        break;
                    case 3:
                        objRbac.blnManagePermission = true;
                        break;

                    default:
                        break;
                }

                if (blnAdd)
                    await context.atmtcrbac.AddAsync(objRbac);

                // Persists the changed flag before the permission queries below, so those queries
                // read the updated value.
                await context.SaveChangesAsync();
                }
            }
            // Collects the ids of the user's active, non-archived roles; Convert.ToInt32 has the
            // same numeric requirement as above.
            var strRole = from table in context.atmtwrole
                          where table.intUserId == Convert.ToInt32(strSessionUserId) 
                               && table.strRoleStatus == "Active" 
                               && table.isArchived == false
                          select table.intRoleId;
            int[] arrRoleId = strRole.ToArray();
            // Takes the first role id from the same filter; with no roles FirstOrDefault yields 0.
            var strSelectedRole = (from table in context.atmtwrole
                                   where table.intUserId == Convert.ToInt32(strSessionUserId) 
                                        && table.strRoleStatus == "Active" 
                                        && table.isArchived == false
                                   select table.intRoleId).FirstOrDefault();
            // The admin path needs at least one active role with a positive id; otherwise control
            // falls through to the general path.
            if (isAdmin && strSelectedRole > 0 && arrRoleId.Contains(strSelectedRole))
            {
                // Reads the permission rows for the exact scope and projects them into RbacGroups.
                // Scope values come from the parameters and flag and audit values come from the
                // row.
                var query = await (from table in context.atmtcrbac
                                   where table.intTenantId == intTenantId
                                   && table.intParentId == intParentId
                                   && table.intModuleId == intModuleId
                                   && table.strUserId == strSessionUserId
                                   && table.intGroupId == intGroupId
                                   && table.isArchived == false
                                   select new RbacGroups
                                   {
                                       // Hierarchy is ordered tenant, parent, group, module, which
                                       // is not the parameter order.
                                       UserId = strSessionUserId,
                                       TenantId = intTenantId,
                                       ParentId = intParentId,
                                       GroupId = intGroupId,
                                       ModuleId = intModuleId,
                                       View = table.blnView,
                                       Edit = table.blnEdit,
                                       Delete = table.blnDelete,
                                       ManagePermission = table.blnManagePermission,
                                       Hierarchy = new int[] { intTenantId, intParentId, intGroupId, intModuleId },
                                       Created_By = table.intCreatedBy,
                                       Created_At = table.dtmCreatedAt,
                                       Updated_By = table.intUpdatedBy,
                                       Updated_At = table.dtmUpdatedAt,
                                   }).ToListAsync();
                // No matching non-archived row means no access at all.
                if (query.Count == 0)
                {
                    throw new Exception(ErrorMessages.ExceptionMessages.ExUnauthorizedAccess.GetDescription());
                }
                else
                {
                    bool isAuthorized = false;
                    // Only the first row's flag decides the result. An unrecognised permission
                    // type leaves isAuthorized false, so it is rejected.
                    switch (intPermissionType)
                    {

                        case 0:
                            isAuthorized = query.Select(p => p.View).FirstOrDefault();
                            break;
                        case 1:
                            isAuthorized = query.Select(p => p.Edit).FirstOrDefault();
                            break;
                        case 2:
                            isAuthorized = query.Select(p => p.Delete).FirstOrDefault();
                            break;
                        case 3:
                            isAuthorized = query.Select(p => p.ManagePermission).FirstOrDefault();
                            break;
                    }
                    // On success, every matching row is returned, not just the one that was
                    // checked.
                    if (isAuthorized)
                    {
                        return query;
                    }
                    else
                    {
                        throw new Exception(ErrorMessages.ExceptionMessages.ExUnauthorizedAccess.GetDescription());
                    }
                }
            }
            // Reached by non-admins and by admins without a qualifying active role; this runs the
            // same scope query as the admin path.
            lstGroup = await (from table in context.atmtcrbac
                              where table.intTenantId == intTenantId
                              && table.intParentId == intParentId
                              && table.intModuleId == intModuleId
                              && table.strUserId == strSessionUserId
                              && table.intGroupId == intGroupId
                              && table.isArchived == false
                              select new RbacGroups
                              {
                                  UserId = strSessionUserId,
                                  TenantId = intTenantId,
                                  ParentId = intParentId,
                                  GroupId = intGroupId,
                                  ModuleId = intModuleId,
                                  View = table.blnView,
                                  Edit = table.blnEdit,
                                  Delete = table.blnDelete,
                                  ManagePermission = table.blnManagePermission,
                                  Hierarchy = new int[] { intTenantId, intParentId, intGroupId, intModuleId },
                                  Created_By = table.intCreatedBy,
                                  Created_At = table.dtmCreatedAt,
                                  Updated_By = table.intUpdatedBy,
                                  Updated_At = table.dtmUpdatedAt
                              }).ToListAsync();
            // An empty result is treated as unauthorized rather than returned as an empty list.
            if (lstGroup.Count == 0)
            {
                throw new Exception(ErrorMessages.ExceptionMessages.ExUnauthorizedAccess.GetDescription());
            }
            else
            {
                bool isAuthorized = false;
                // As above, the first row's flag for the requested type decides access. For
                // example, type 0 with View false on that row leads to the exception below.
                switch (intPermissionType)
                {
                    case 0:
                        isAuthorized = lstGroup.Select(p => p.View).FirstOrDefault();
                        break;
                    case 1:
                        isAuthorized = lstGroup.Select(p => p.Edit).FirstOrDefault();
                        break;
                    case 2:
                        isAuthorized = lstGroup.Select(p => p.Delete).FirstOrDefault();
                        break;
                    case 3:
                        isAuthorized = lstGroup.Select(p => p.ManagePermission).FirstOrDefault();
                        break;
                }
                // Any failure raises the same generic exception with the unauthorized-access
                // message, so callers cannot tell a missing row from a missing flag.
                if (isAuthorized)
                {
                    return lstGroup;
                }
                else
                {
                    throw new Exception(ErrorMessages.ExceptionMessages.ExUnauthorizedAccess.GetDescription());
                }
            }
        }
    }
}
