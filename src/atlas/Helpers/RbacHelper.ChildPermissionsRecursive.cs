/*
 * Builds a tree of active RBAC rows under a given parent. The three public overloads all call
 * GetChildRecursiveAsync, which applies the caller's rbac, tenant and role filters to the first
 * level only. The descendants of each clickable row are then loaded by
 * GetSearchChildRecursiveAsync, which filters by role alone. Every level is ordered by
 * displayOrder and then label. Each row costs one existence query plus one recursive query, and
 * all of them are awaited one after another on the shared context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    /// <summary>
    /// Helper class for Role-Based Access Control (RBAC) operations
    /// </summary>
    public static partial class RbacHelper
    {
        /// <summary>
        /// Recursively gets all child permissions for a parent RBAC permission
        /// </summary>
        public static async Task<List<RbacGroups>> GetChildPermissionsRecursiveAsync(
            int intParentId,
            ATLASDbContext context)
        {
            // Passes zero for every filter and false for isAdmin, so the non-admin branch runs
            // with sessionRoleId 0 and keeps only rows whose roleId or dropdownRoleId is 0.
            return await GetChildRecursiveAsync(intParentId, 0, 0, 0, false, "", context);
        }

        /// <summary>
        /// Recursively gets all child permissions with filtering for a parent RBAC permission
        /// </summary>
        public static async Task<List<RbacGroups>> GetChildPermissionsRecursiveAsync(
            int intParentId,
            int intRbacId,
            int intTenantId,
            bool isAdmin,
            string strSessionUserId,
            ATLASDbContext context)
        {
            // sessionRoleId is fixed at 0 here. With isAdmin true, no role filter applies at any
            // level; with isAdmin false, the zero-role rule of the non-admin branch applies.
            return await GetChildRecursiveAsync(intParentId, intRbacId, intTenantId, 0, isAdmin, strSessionUserId, context);
        }

        /// <summary>
        /// Recursively gets all search child permissions for a parent RBAC permission
        /// </summary>
        public static async Task<List<RbacGroups>> GetSearchChildPermissionsRecursiveAsync(
            int intParentId,
            int sessionRoleId,
            ATLASDbContext context)
        {
            // Runs the non-admin branch, so a nonzero sessionRoleId returns only rows whose roleId
            // equals it, at this level and at every nested level.
            return await GetChildRecursiveAsync(intParentId, 0, 0, sessionRoleId, false, "", context);
        }

        /// <summary>
        /// Internal recursive method to build RBAC permission tree
        /// </summary>
        private static async Task<List<RbacGroups>> GetChildRecursiveAsync(
            int intParentId,
            int intRbacId,
            int intTenantId,
            int sessionRoleId,
            bool isAdmin,
            string strSessionUserId,
            ATLASDbContext context)
        {
            // Each filter set to 0 means "no restriction".
            var children = new List<RbacGroups>();

            // The two branches differ only in the role/dropdown clause of the first-level query
            // and in the IsAdmin value they set on first-level nodes.
            if (isAdmin)
            {
                // Query for admin user - simpler filtering
                var rbacItems = await context.rbacs
                    .Where(r => (r.isActive.Trim() == "Y")
                             && r.pageId != 0
                             && r.parentId == intParentId
                             && (intRbacId == 0 || r.rbacId == intRbacId)
                             && (intTenantId == 0 || r.tenantId == intTenantId)
                             && (sessionRoleId == 0 || r.roleId == sessionRoleId))
                    .OrderBy(r => r.displayOrder)
                    .ThenBy(r => r.label)
                    .ToListAsync();

                // Queries are awaited one at a time because a single DbContext instance does not
                // support concurrent operations.
                foreach (var item in rbacItems)
                {
                    // Check if this item has children
                    var hasChildren = await context.rbacs
                        .AnyAsync(r => r.isActive == "Y"
                                    && r.parentId == item.rbacId
                                    && (sessionRoleId == 0 || r.roleId == sessionRoleId));

                    // HasChild looks for rows whose parentId equals this row's rbacId, while
                    // Children recurses with pageId as the parent key, so the two can disagree.
                    // The Children test compares isActive without trimming, so a row stored as "Y
                    // " is listed but gets an empty Children list. A null pageId becomes 0 in both
                    // RbacId and the recursive call.
                    children.Add(new RbacGroups
                    {
                        Name = item.label,
                        Content = "",
                        RbacId = item.pageId ?? 0,
                        ParentId = item.parentId,
                        Roleid = item.roleId,
                        AllRbacId = item.rbacId,
                        IsAdmin = isAdmin,
                        HasChild = hasChildren,
                        Children = item.isActive == "Y" && item.clickable == "Y"
                            ? await GetSearchChildRecursiveAsync(item.pageId ?? 0, sessionRoleId, context)
                            : new List<RbacGroups>()
                    });
                }
            }
            else
            {
                // Query for non-admin user - includes dropdown role check
                var rbacItems = await context.rbacs
                    .Where(r => r.isActive.Trim() == "Y"
                             && r.pageId != 0
                             && r.parentId == intParentId
                             && (intRbacId == 0 || r.rbacId == intRbacId)
                             && (intTenantId == 0 || r.tenantId == intTenantId)
                             && (sessionRoleId == 0 || r.roleId == sessionRoleId)
                             && (r.roleId == sessionRoleId || r.dropdownRoleId == sessionRoleId))
                    .OrderBy(r => r.displayOrder)
                    .ThenBy(r => r.label)
                    .ToListAsync();

                // When sessionRoleId is nonzero, the earlier clause already requires roleId to
                // match, so the role/dropdown clause narrows results only when sessionRoleId is 0.
                // For example, sessionRoleId 3 keeps only rows with roleId 3, whatever their
                // dropdownRoleId.
                foreach (var item in rbacItems)
                {
                    // Check if this item has children
                    var hasChildren = await context.rbacs
                        .AnyAsync(r => r.isActive == "Y"
                                    && r.parentId == item.rbacId
                                    && (sessionRoleId == 0 || r.roleId == sessionRoleId));

                    // Nested levels drop the rbac and tenant filters and the dropdown clause, and
                    // only sessionRoleId carries down. A first-level row filtered by tenant can
                    // therefore gain children from any tenant.
                    children.Add(new RbacGroups
                    {
                        Name = item.label,
                        Content = "",
                        RbacId = item.pageId ?? 0,
                        ParentId = item.parentId,
                        Roleid = item.roleId,
                        AllRbacId = item.rbacId,
                        IsAdmin = isAdmin,
                        HasChild = hasChildren,
                        Children = item.isActive == "Y" && item.clickable == "Y"
                            ? await GetSearchChildRecursiveAsync(item.pageId ?? 0, sessionRoleId, context)
                            : new List<RbacGroups>()
                    });
                }
            }

            // Returns an empty list, not null, when no active row matches.
            return children;
        }

        /// <summary>
        /// Internal recursive method for search-optimized RBAC tree
        /// </summary>
        private static async Task<List<RbacGroups>> GetSearchChildRecursiveAsync(
            int intParentId,
            int sessionRoleId,
            ATLASDbContext context)
        {
            // Recursion ends when a level returns no rows or when none of its rows is clickable.
            var children = new List<RbacGroups>();

            // With sessionRoleId 0 this query has no role restriction, unlike the non-admin first
            // level, which then requires a zero roleId or dropdownRoleId.
            var rbacItems = await context.rbacs
                .Where(r => r.isActive.Trim() == "Y"
                         && r.pageId != 0
                         && r.parentId == intParentId
                         && (sessionRoleId == 0 || r.roleId == sessionRoleId))
                .OrderBy(r => r.displayOrder)
                .ThenBy(r => r.label)
                .ToListAsync();

            foreach (var item in rbacItems)
            {
                // Check if this item has children
                var hasChildren = await context.rbacs
                    .AnyAsync(r => r.isActive == "Y"
                                && r.parentId == item.rbacId
                                && (sessionRoleId == 0 || r.roleId == sessionRoleId));

                // Nodes built here always carry IsAdmin false, even beneath an admin first level.
                children.Add(new RbacGroups
                {
                    Name = item.label,
                    Content = "",
                    RbacId = item.pageId ?? 0,
                    ParentId = item.parentId,
                    Roleid = item.roleId,
                    AllRbacId = item.rbacId,
                    IsAdmin = false,
                    HasChild = hasChildren,
                    Children = item.isActive == "Y" && item.clickable == "Y"
                        ? await GetSearchChildRecursiveAsync(item.pageId ?? 0, sessionRoleId, context)
                        : new List<RbacGroups>()
                });
            }

            // Each level is fully loaded before the caller attaches it as the Children of its
            // parent node.
            return children;
        }
    }
}
