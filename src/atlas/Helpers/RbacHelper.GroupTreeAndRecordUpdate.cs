/*
 * Builds the tree of access groups shown to a user and writes the per-user grant rows behind it.
 * GetRbacGroupsAsync takes one of two query paths. Admins read straight from rbac_groups. Other
 * users read through enabled rbac_permission rows and their own rbac grants. Both paths return
 * roots with up to two levels of children, then relabel group_type from level in memory.
 * UpdateRbacRecordsAsync inserts, updates or soft-deletes the live rbac row for one user and group
 * and saves at once. The two methods share no state and work only through the context passed in.
 */
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using atlas.ViewModels;
namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// The returned tree is at most three deep (root, child, grandchild), and deeper
        /// descendants are not loaded. intPermissionType decides which branch can set
        /// IsRecordSelected: 1 for the admin branch, 2 for the other. Any other value leaves every
        /// node unselected. intParentId narrows only the admin branch.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroupsAsync(string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, ATLASDbContext context, int intPermissionType)
        {
            // int.Parse throws on a null or non-numeric session id before any query runs. The
            // parsed id is read only by the non-admin branch.
            int intUserId = int.Parse(strSessionUserId);

            // Both branches assign this list, so the method never returns null. An empty list
            // means no root row matched.
            List<RbacGroups> groups;
            if (isAdmin)
            {
                // For Admin users: fetch all RBAC groups
                int intAdminFinalLoopSequence = await (from r in context.rbac_groups where r.is_deleted == false && r.tenant_id == intTenantId select r.final_loop_sequence).MaxAsync();
                // Root rows are the non-deleted group matching this parent, group, tenant and
                // module; Children and grandchildren are narrowed to this tenant and module.
                groups = await context.rbac_groups
                    .Where(rg => rg.is_deleted == false && (
                        rg.parent_id == intParentId && rg.group_id == intGroupId && rg.tenant_id == intTenantId && rg.module_id == intModuleId
                    ))
                    .Select(rg => new RbacGroups
                    {
                        group_id = rg.group_id,
                        group_name = rg.group_name,
                        group_sequence = rg.group_sequence,
                        group_type = rg.group_type,
                        level = rg.level,
                        final_loop_sequence = intAdminFinalLoopSequence,
                        IsRecordSelected = (rg.module_id == intModuleId && (
                                    rg.group_id == intGroupId ||
                                    rg.parent_id == intGroupId ||
                                    rg.child_id == intGroupId) && intPermissionType == 1),
                        Children = rg.children.Where(c => c.is_deleted == false && (c.tenant_id == intTenantId) && c.module_id == intModuleId).Select(c => new RbacGroups { group_id = c.group_id, group_name = c.group_name, group_sequence = c.group_sequence, group_type = c.group_type, level = c.level, final_loop_sequence = intAdminFinalLoopSequence, IsRecordSelected = rg.module_id == intModuleId && (c.group_id == intGroupId || rg.group_id == intGroupId || c.parent_id == intGroupId || c.child_id == intGroupId) && intPermissionType == 1, Children = c.children.Where(gc => gc.is_deleted == false && (gc.tenant_id == intTenantId) && gc.module_id == intModuleId).Select(gc => new RbacGroups { group_id = gc.group_id, group_name = gc.group_name, group_sequence = gc.group_sequence, group_type = gc.group_type, level = gc.level, final_loop_sequence = intAdminFinalLoopSequence, IsRecordSelected = gc.module_id == intModuleId && (gc.group_id == intGroupId || c.group_id == intGroupId || rg.group_id == intGroupId || gc.parent_id == intGroupId || gc.child_id == intGroupId) && intPermissionType == 1, }).ToList() }).ToList()
                    }).ToListAsync();

                // This runs in memory after the query. group_type read from the database is
                // replaced by a label derived from level: 3 gives major, 2 gives sub, 1 gives
                // other. Any other level keeps the stored value.
                foreach (var module in groups)
                {
                    // Example: a root with level 2 leaves with group_type "sub", whatever the
                    // column held.
                    if (module.level == 3)
                        module.group_type = "major";
                    else if (module.level == 2)
                        module.group_type = "sub";
                    else if (module.level == 1)
                        module.group_type = "other";

                    // The ?? [] fallback lets a null Children list be skipped instead of throwing.
                    foreach (var menu in module.Children ?? [])
                    {
                        // This is the same level-to-label rule, applied to the second depth.
                        if (menu.level == 3)
                            menu.group_type = "major";
                        else if (menu.level == 2)
                            menu.group_type = "sub";
                        else if (menu.level == 1)
                            menu.group_type = "other";

                        // Grandchildren have no Children projected, so the walk stops at this
                        // depth.
                        foreach (var subMenu in menu.Children ?? [])
                        {
                            // This is the same level-to-label rule, applied to the third depth.
                            if (subMenu.level == 3)
                                subMenu.group_type = "major";
                            else if (subMenu.level == 2)
                                subMenu.group_type = "sub";
                            else if (subMenu.level == 1)
                                subMenu.group_type = "other";
                        }
                    }
                }
            }
            else
            {
                // For non-admins the maximum covers only groups the user holds live rbac rows on
                // in this tenant. A user with no such rows makes Max throw
                // InvalidOperationException.
                int intFinalLoopSequence = await (from r in context.rbac where r.is_deleted == false && r.tenant_id == intTenantId && r.user_id == intUserId select r.@group.final_loop_sequence).MaxAsync();

                // Each of these four lines is its own synchronous round trip. It checks whether
                // the user holds a live rbac row on intGroupId with that flag equal to 1. The
                // result is the label or an empty string. Example: r_create 1 and r_delete 0 yield
                // "Create" and "". Any value other than 1 counts as not granted.
                string strRRcreate = context.rbac.Any(r => r.is_deleted == false && r.tenant_id == intTenantId && r.user_id == intUserId && r.group.group_id == intGroupId && r.r_create == 1) ? "Create" : "";
                string strRRread = context.rbac.Any(r => r.is_deleted == false && r.tenant_id == intTenantId && r.user_id == intUserId && r.group.group_id == intGroupId && r.r_view == 1) ? "Read" : "";
                string strRRedit = context.rbac.Any(r => r.is_deleted == false && r.tenant_id == intTenantId && r.user_id == intUserId && r.group.group_id == intGroupId && r.r_edit == 1) ? "Edit" : "";
                // Only root nodes receive these four labels. Children and grandchildren keep the
                // property defaults.
                string strRRdelete = context.rbac.Any(r => r.is_deleted == false && r.tenant_id == intTenantId && r.user_id == intUserId && r.group.group_id == intGroupId && r.r_delete == 1) ? "Delete" : "";



                // Roots come from live, enabled rbac_permission rows for the module and group.
                // Unlike the admin branch, the root has no tenant or parent filter. So two
                // matching permission rows produce two roots, each with its own copy of the
                // subtree. Children and grandchildren are narrowed by tenant and module, as in the
                // admin branch.
                groups = await (
                    from rp in context.rbac_permission
                    where rp.module_id == intModuleId && rp.group_id == intGroupId && rp.is_deleted == false && rp.is_enabled == true
                    select new RbacGroups
                    {
                        // On a root, IsRecordSelected needs only that the user holds some live
                        // rbac row on intGroupId in the tenant and that intPermissionType is 2;
                        // the row's flags are not consulted. Each Is*Permission value is an
                        // existence check. It is true when some live permission row for the same
                        // module and the node's own group_id has that enable flag set. That row's
                        // group must also be intGroupId or have intGroupId as parent_id or
                        // child_id. Children and grandchildren repeat these checks, so one root
                        // issues many subqueries.
                        group_id = rp.group_id,
                        group_name = rp.@group.group_name,
                        group_sequence = rp.@group.group_sequence,
                        group_type = rp.@group.group_type,
                        level = rp.@group.level,
                        final_loop_sequence = intFinalLoopSequence,
                        IsRecordSelected = context.rbac.Any(r => r.is_deleted == false && r.tenant_id == intTenantId && r.user_id == intUserId && r.@group.group_id == intGroupId) && intPermissionType == 2,
                        IsCreatePermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == rp.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_create_enabled == true),
                        IsReadPermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == rp.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_view_enabled == true),
                        IsEditPermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == rp.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_edit_enabled == true),
                        IsDeletePermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == rp.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_delete_enabled == true),
                        StrRRcreate = strRRcreate,
                        StrRRread = strRRread,
                        StrRRedit = strRRedit,
                        StrRRdelete = strRRdelete,
                        Children = rp.@group.children.Where(c => c.is_deleted == false && c.tenant_id == intTenantId && c.module_id == intModuleId)
                            .Select(c => new RbacGroups
                            {
                                group_id = c.group_id,
                                group_name = c.group_name,
                                group_sequence = c.group_sequence,
                                group_type = c.group_type,
                                level = c.level,
                                final_loop_sequence = intFinalLoopSequence,
                                IsCreatePermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == c.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_create_enabled == true),
                                IsReadPermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == c.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_view_enabled == true),
                                IsEditPermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == c.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_edit_enabled == true),
                                IsDeletePermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == c.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_delete_enabled == true),
                                IsRecordSelected = rp.@group.module_id == intModuleId && (c.group_id == intGroupId || rp.@group.group_id == intGroupId || c.parent_id == intGroupId || c.child_id == intGroupId) && intPermissionType == 2,
                                Children = c.children.Where(gc => gc.is_deleted == false && gc.tenant_id == intTenantId && gc.module_id == intModuleId)
                                    .Select(gc => new RbacGroups
                                    {
                                        group_id = gc.group_id,
                                        group_name = gc.group_name,
                                        group_sequence = gc.group_sequence,
                                        group_type = gc.group_type,
                                        level = gc.level,
                                        final_loop_sequence = intFinalLoopSequence,
                                        IsCreatePermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == gc.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_create_enabled == true),
                                        IsReadPermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == gc.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_view_enabled == true),
                                        IsEditPermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == gc.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_edit_enabled == true),
                                        IsDeletePermission = context.rbac_permission.Any(ag => ag.module_id == rp.module_id && ag.group_id == gc.group_id && ag.is_deleted == false && (ag.@group.group_id == intGroupId || ag.@group.parent_id == intGroupId || ag.@group.child_id == intGroupId) && ag.is_delete_enabled == true),
                                        IsRecordSelected = rp.@group.module_id == intModuleId && (gc.group_id == intGroupId || rp.@group.group_id == intGroupId || c.group_id == intGroupId || gc.parent_id == intGroupId || gc.child_id == intGroupId) && intPermissionType == 2,
                                    }).ToList()
                            }).ToList()
                    }).ToListAsync();

                // Non-admin results get the same in-memory relabelling from level as admin
                // results.
                foreach (var group in groups)
                {
                    // Level 3, 2 and 1 map to major, sub and other. Other levels keep the stored
                    // group_type.
                    if (group.level == 3)
                        group.group_type = "major";
                    else if (group.level == 2)
                        group.group_type = "sub";
                    else if (group.level == 1)
                        group.group_type = "other";

                    // The ?? [] fallback skips a null child list.
                    foreach (var subGroup in group.Children ?? [])
                    {
                        if (subGroup.level == 3)
                            subGroup.group_type = "major";
                        else if (subGroup.level == 2)
                            subGroup.group_type = "sub";
                        else if (subGroup.level == 1)
                            subGroup.group_type = "other";

                        // Grandchildren are the deepest level loaded, so no further loop is
                        // needed.
                        foreach (var child in subGroup.Children ?? [])
                        {
                            if (child.level == 3)
                                child.group_type = "major";
                            else if (child.level == 2)
                                child.group_type = "sub";
                            else if (child.level == 1)
                                child.group_type = "other";
                        }
                    }
                }
            }


            // The list holds projected RbacGroups objects rather than tracked entities. Changing
            // them does not alter anything the context will save.
            return groups;
        }
        /// <summary>
        /// This method is to update rbac records.
        /// </summary>
        /// <param name="user_id">User id</param>
        /// <param name="group_id">group id</param>
        /// <param name="isCheckAdd">is check</param>
        /// <param name="isCreateEnabled">Is create enabled</param>
        /// <param name="isViewEnabled">is view enabled</param>
        /// <param name="isEditEnabled">Is edit enabled</param>
        /// <param name="isDeleteEnabled">Is delete enabled</param>
        /// <param name="context">ATLAS Database context</param>
        #region UpdateRbacRecords
        public static async Task UpdateRbacRecordsAsync(int user_id, int group_id, bool isCheckAdd, int isCreateEnabled, int isViewEnabled, int isEditEnabled, int isDeleteEnabled, ATLASDbContext context)
        {
            // Only live rows are considered. A soft-deleted row for the same user and group is
            // ignored, so adding again inserts a new row instead of reviving the old one. If
            // several live rows exist, FirstOrDefault picks one without an ordering, and only that
            // row changes.
            var rbacItem = await context.rbac.FirstOrDefaultAsync(r => r.user_id == user_id && r.group_id == group_id && r.is_deleted == false);

            // There are four outcomes. No row and add: insert. Row and add: overwrite the flags.
            // Row and not add: soft delete. No row and not add: nothing happens and nothing is
            // saved.
            if (rbacItem == null && isCheckAdd == true)
            {
                try
                {
                    // The flags are stored exactly as passed, while readers treat only 1 as
                    // granted. user_id fills both the owner column and the audit columns. Both
                    // timestamps come from local DateTime.Now.
                    rbac ins_rbac = new()
                    {
                        user_id = user_id,
                        group_id = group_id,
                        r_create = isCreateEnabled,
                        r_view = isViewEnabled,
                        r_edit = isEditEnabled,
                        r_delete = isDeleteEnabled,
                        created_by = user_id,
                        created_on = DateTime.Now,
                        modified_by = user_id,
                        modified_on = DateTime.Now,
                        is_deleted = false
                    };

                    // AddAsync only starts tracking the row; nothing reaches the database until
                    // the save below.
                    await context.rbac.AddAsync(ins_rbac);
                    // The save commits on each call. Any other pending changes tracked by the same
                    // context are written with it.
                    await context.SaveChangesAsync();
                }
                catch (Exception e)
                {
                    // A plain Exception replaces the original. Its message carries the user id and
                    // the original message text, so callers cannot catch the original exception
                    // type here.
                    throw new Exception("Error while inserting Rbac for UserId: " + user_id + ". Error :" + e.Message);
                }
            }
            else if (rbacItem != null)
            {
                // Removal is soft. The row stays, with is_deleted set and its permission flags
                // unchanged.
                if (isCheckAdd == false)
                {
                    rbacItem.is_deleted = true;
                }
                else
                {
                    // All four flags are overwritten together, so a caller must pass every flag,
                    // not only the one that changed.
                    rbacItem.r_create = isCreateEnabled;
                    rbacItem.r_view = isViewEnabled;
                    rbacItem.r_edit = isEditEnabled;
                    rbacItem.r_delete = isDeleteEnabled;
                }

                // The audit stamp applies to both the soft delete and the flag update.
                rbacItem.modified_by = user_id;
                rbacItem.modified_on = DateTime.Now;
                // Update marks every property of the tracked row as modified, so all columns are
                // written rather than only the changed ones.
                context.rbac.Update(rbacItem);
                // The save happens per call, so a caller updating many groups pays one round trip
                // each.
                await context.SaveChangesAsync();
            }
        }
        #endregion
    }
}
