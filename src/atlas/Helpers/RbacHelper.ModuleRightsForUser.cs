/*
 * Builds the list of permission entries a session user gets for the modules under one parent
 * module, returning them as unsaved RbacGroups objects. Admins get one made-up entry per active
 * module. Other users get rows from a raw SQL union over the rbac table. Those rows are then kept
 * only if the user, group and child modules involved are active. The only shared state is the
 * passed ATLASDbContext, which is read but never written here.
 */
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace atlas.Helpers {
    public static partial class RbacHelper {
        /// <summary>
        /// Returns an empty list when a non-admin user matches no rbac rows. For admins the tenant,
        /// parent and user-based filtering is skipped, and the list depends only on which modules
        /// are active.
        /// </summary>
        public static async Task<List<RbacGroups>> RbacDataAsync(string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intPermissionType , int intModuleId, ATLASDbContext context) {
            List<RbacGroups> rbacList = new List<RbacGroups>();
            if (isAdmin) {
                // Admins are not limited by tenant or parent. Every active module is listed, in
                // ascending id order, so the output order is stable.
                var modules = await context.modules.AsNoTracking().Where(j => j.is_active == true)
                                .OrderBy(j => j.id).ToListAsync();

                foreach (var module in modules) {
                    rbac newRbacSuperadmin = new rbac();
                    // Type 3 modules get an entry with allow set but every action flag false. All
                    // other modules get full read, create, update, delete and export. In both
                    // cases the entry's permission_type is 1 and role_id is 1.
                    if (module.permission_type == 3) { //Form Read Write Delete Export - exclude.
                        newRbacSuperadmin.role_id = 1;
                        newRbacSuperadmin.permission_type = 1;
                        newRbacSuperadmin.module_id = module.id;                      
                        newRbacSuperadmin.deny = false;
                        newRbacSuperadmin.allow = true;
                        newRbacSuperadmin.read = false;
                        newRbacSuperadmin.create = false; 
                        newRbacSuperadmin.update = false;
                        newRbacSuperadmin.delete = false;
                        newRbacSuperadmin.export = false;                      
                        // The id is 0 because the entry is built in memory and does not come from
                        // a stored row. A group id of 0 falls back to 1, so 0 becomes 1 while 5
                        // stays 5.
                        rbacList.Add(new RbacGroups() {
                            id = 0,
                            group_id = intGroupId == 0 ? 1 : intGroupId,
                            module_id = module.id,
                            user_id = strSessionUserId,
                            permission_type = 1,
                            rbac = newRbacSuperadmin
                        });
                    } else { //Report & Modules
                        // This branch grants every action flag, unlike the type 3 branch above.
                        newRbacSuperadmin.role_id = 1;
                        newRbacSuperadmin.permission_type = 1;
                        newRbacSuperadmin.module_id = module.id;
                        newRbacSuperadmin.deny = false;
                        newRbacSuperadmin.allow = true;
                        newRbacSuperadmin.read = true;
                        newRbacSuperadmin.create = true;
                        newRbacSuperadmin.update = true;
                        newRbacSuperadmin.delete = true;
                        newRbacSuperadmin.export = true;
                        rbacList.Add(new RbacGroups() {
                            id = 0,
                            group_id = intGroupId == 0 ? 1 : intGroupId,
                            module_id = module.id,
                            user_id = strSessionUserId,
                            permission_type = 1,
                            rbac = newRbacSuperadmin
                        });
                    }
                }

            } else {

                // The union has three parts. The first is rows assigned directly to the user on
                // the parent module. The second is rows of any group the user belongs to on the
                // parent module. The third is the user's own rows on child modules of the parent
                // that are linked through rbac_groups to one of the user's groups. Every part
                // requires the tenant, permission type 1 or 3, and at least one true flag.
                // FromSqlInterpolated sends the interpolated values as query parameters. UNION
                // drops duplicate rows across the parts.
                var rbac = await context.rbac.FromSqlInterpolated($@"SELECT DISTINCT * FROM public.rbac WHERE tenant_id = {intTenantId} and permission_type in(1, 3) AND module_id = {intParentId} and user_id = {strSessionUserId}  and (allow = true or read = true or create = true or update = true or delete = true or export = true) 
                    UNION SELECT DISTINCT rbac.* FROM public.rbac INNER JOIN public.groups ON groups.id = rbac.group_id WHERE tenant_id = {intTenantId} and permission_type in (1, 3) AND module_id = {intParentId} and rbac.group_id in (select id from groups where id in (select group_id from rbac_groups where user_id ={strSessionUserId}))  AND (allow = true or read = true or create = true or update = true or delete = true or export = true) 
                    UNION SELECT DISTINCT * FROM public.rbac WHERE rbac.module_id in(SELECT DISTINCT modules.id FROM public.modules INNER JOIN public.rbac_groups ON modules.id = rbac_groups.module_id WHERE modules.parent_id = {intParentId} and rbac_groups.group_id in(SELECT DISTINCT group_id FROM public.rbac_groups WHERE user_id = {strSessionUserId})) and rbac.tenant_id = {intTenantId} and rbac.permission_type in(1, 3) and user_id = {strSessionUserId}  and (allow = true or read = true or create = true or update = true or delete = true or export = true)").ToListAsync();

                // With no matching rows, the non-admin path returns the empty list.
                if (rbac.Count > 0) {
                    //Groups made up of active users only
                    var userGroups = await context.rbac_groups.Where(rbg => rbg.group_id == intGroupId && rbg.user_id == strSessionUserId).ToListAsync();
                    // isActiveUser becomes true only if the user has an rbac_groups link to
                    // intGroupId and that user record is active. It stays false when there is no
                    // such link.
                    bool isActiveUser = false;
                    foreach (rbac_groups g in userGroups) {
                        // The loop stops at the first active match, because one is enough to set
                        // the flag.
                        var userGroupDetails = await context.user.AsNoTracking().Where(u => u.is_active && u.id == g.user_id).ToListAsync();
                        if (userGroupDetails.Count > 0) {
                            isActiveUser = true;
                            break;
                        }
                    }

                    // The SQL has no ORDER BY, so entries follow whatever row order the database
                    // returns. A null user_id marks a group-assigned row, and a non-null one marks
                    // a user-assigned row.
                    foreach (var rbac_rec in rbac) {
                        //Modules
                        if (rbac_rec.permission_type == 1) {
                            // A user row is kept when the session user is active and the parent
                            // has at least one active child module. For type 1 the row's own
                            // module is not required to be among those children.
                            if (rbac_rec.user_id != null) {
                                var users = await context.user.AsNoTracking().Where(j => j.is_active == true && j.id == strSessionUserId).ToListAsync();
                                var modules = await context.modules.AsNoTracking().Where(j => j.is_active == true && j.parent_id == intParentId).ToListAsync();
                                if (users.Count > 0) {
                                    if (modules.Count > 0) {
                                        // The group id here comes from the caller with the 0 to 1
                                        // fallback, not from the rbac row.
                                        rbacList.Add(new RbacGroups() {
                                            id = rbac_rec.id,
                                            group_id = intGroupId == 0 ? 1 : intGroupId,
                                            module_id = rbac_rec.module_id,
                                            user_id = strSessionUserId,
                                            permission_type = rbac_rec.permission_type,
                                            rbac = rbac_rec
                                        });
                                    }
                                }
                            } else {
                                //group blocked from view
                                var groups = await context.groups.AsNoTracking().Where(j => j.is_active == true && j.id == rbac_rec.group_id && isActiveUser == true).ToListAsync();
                                // The query also tests isActiveUser inside its filter. When the
                                // flag is false it returns nothing, so every group row is dropped.
                                if (groups.Count > 0) {
                                    var modules = await context.modules.AsNoTracking().Where(j => j.is_active == true && j.parent_id == intParentId).ToListAsync();
                                    if (modules.Count > 0) {
                                        // Group entries keep the row's own group_id and a null
                                        // user_id, which separates them from user entries.
                                        rbacList.Add(new RbacGroups() {
                                            id = rbac_rec.id,
                                            group_id = rbac_rec.group_id,
                                            module_id = rbac_rec.module_id,
                                            user_id = null,
                                            permission_type = rbac_rec.permission_type,
                                            rbac = rbac_rec
                                        });
                                    }
                                }
                            }
                        //Forms
                        } else if (rbac_rec.permission_type == 3) {
                            // Form rows follow the same split as module rows. The difference is
                            // that the module check below requires the row's own module to be an
                            // active child of the parent.
                            if (rbac_rec.user_id != null) {
                                var users = await context.user.AsNoTracking().Where(j => j.is_active == true && j.id == strSessionUserId).ToListAsync();
                                // Matching on both parent_id and id means a form row on a module
                                // outside this parent, or on an inactive module, is skipped.
                                var modules = await context.modules.AsNoTracking().Where(j => j.is_active == true && j.parent_id == intParentId && j.id == rbac_rec.module_id).ToListAsync();
                                if (users.Count > 0) {
                                    if (modules.Count > 0) {
                                        rbacList.Add(new RbacGroups() {
                                            id = rbac_rec.id,
                                            group_id = intGroupId == 0 ? 1 : intGroupId,
                                            module_id = rbac_rec.module_id,
                                            user_id = strSessionUserId,
                                            permission_type = rbac_rec.permission_type,
                                            rbac = rbac_rec
                                        });
                                    }
                                }
                            } else {
                                //group blocked from view
                                var groups = await context.groups.AsNoTracking().Where(j => j.is_active == true && j.id == rbac_rec.group_id && isActiveUser == true).ToListAsync();
                                // Group form rows need an active group and isActiveUser, as in the
                                // module branch.
                                if (groups.Count > 0) {
                                    // A group form row is kept only if its module is an active
                                    // child of the requested parent.
                                    var modules = await context.modules.AsNoTracking().Where(j => j.is_active == true && j.parent_id == intParentId && j.id == rbac_rec.module_id).ToListAsync();
                                    if (modules.Count > 0) {
                                        rbacList.Add(new RbacGroups() {
                                            id = rbac_rec.id,
                                            group_id = rbac_rec.group_id,
                                            module_id = rbac_rec.module_id,
                                            user_id = null,
                                            permission_type = rbac_rec.permission_type,
                                            rbac = rbac_rec
                                        });
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // Rows whose permission_type is neither 1 nor 3 cannot reach this point, because the
            // SQL filter excludes them.
            return rbacList;
        }
    }
}
