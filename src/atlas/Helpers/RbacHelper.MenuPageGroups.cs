/*
 * Builds a two-level menu tree of pages for a tenant and role from the rbac mapping table and the
 * pages table. RecurseGroupAsync first looks up the role's mapping row for the parent page, which
 * decides whether child entries keep their links and icons. It then reads the tenant's menu flag,
 * which decides whether icons are shown at all. Finally it loads the pages directly under the
 * parent together with their mapped child pages, matching rbacActive 2 when isAdmin is set and 1
 * otherwise, and drops duplicate parents before returning.
 */
using atlas.Controllers;
using atlas.Models;
using atlas.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static atlas.Constants.AtlasConstants;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {        
        /// <summary>
        /// Returns the direct children of intParentId, each with one nested level of sub pages; an
        /// intRbacId of 0 matches rows of every role. The method only reads from the context.
        /// </summary>
        public static async Task<List<RbacGroups>> RecurseGroupAsync(int intParentId, bool isAdmin, ATLASDbContext context, string strSessionUserId, int intRbacId, int intTenantId)
        {
            bool snInRoles = false;
            // The mapping row with a null rbacSubPages is taken as the role's entry for the parent
            // page itself; when none exists, snInRoles stays false.
            rbac snRacRoleMapping = await context.rbac.FirstOrDefaultAsync(x => x.rbacRoleId == intRbacId && x.rbacParentPages == intParentId && x.rbacSubPages == null);
            if (snRacRoleMapping != null)
            {
                int intRoleMappingId = snRacRoleMapping.rbacId;
                // snInRoles is true when at least one active row of the same role and parent has
                // rbacSubPages equal to that entry's rbacId. When it is false, every child gets a
                // null PageLink and is removed by the child filter, so each parent's Groups ends
                // up empty.
                snInRoles = await context.rbac.CountAsync(x => x.rbacRoleId == intRbacId && x.rbacParentPages == intParentId && x.rbacSubPages == intRoleMappingId && x.rbacActive == 1) > 0;
            }
            // The menu flag is read from the mapping row's tenant when one was found, and from the
            // tenant passed in otherwise.
            var intMenuTenantId = snRacRoleMapping != null ? snRacRoleMapping.tenantId : intTenantId;
            // If no tenant matches, FirstOrDefaultAsync yields the default 0, so forMenu is false
            // and every icon is blanked.
            bool forMenu = await context.tenants.Where(x => x.tenantId == intMenuTenantId).Select(x => x.isMenuEnabled).FirstOrDefaultAsync() == 1;
            List<RbacGroups> menuConfig;
            if (isAdmin)
            {

                // Only rows with rbacActive 2 count here. Each parent's Groups comes from a
                // correlated subquery over rbac rows whose rbacParentPages is that parent page and
                // whose rbacSubPages names the child page.
                var query = await context.pages
                    .Join(context.rbac.Where(usr => usr.tenantId == intTenantId && (usr.rbacRoleId == intRbacId || intRbacId == 0) && usr.rbacActive == 2),
                        page => page.pagesId,
                        userRole => userRole.rbacParentPages,
                        (page, userRole) => new { Page = page, Rbac = userRole })
                        .Where(joined => joined.Page.pagesParentId == intParentId && joined.Rbac.rbacActive == 2) // Apply parentId filter
                    .Select(parent => new RbacGroups
                    {
                        Id = parent.Page.pagesId,
                        PageValue = parent.Page.pagesName,
                        groupId = parent.Rbac.rbacId,
                        PageIcon = forMenu ? parent.Page.pagesIcon : "",
                        PageLink = parent.Page.pagesLink,
                        Groups = context.pages
                            .Join(context.rbac.Where(subUsr => subUsr.rbacActive == 2 && (subUsr.rbacRoleId == intRbacId || intRbacId == 0) && subUsr.tenantId == intTenantId && subUsr.rbacParentPages == parent.Page.pagesId),
                                child => child.pagesId,
                                subUserRole => subUserRole.rbacSubPages,
                                (child, subUserRole) => new RbacGroups
                                {
                                    Id = child.pagesId,
                                    PageValue = child.pagesName,
                                    PageIcon = snInRoles ? (forMenu ? child.pagesIcon : "") : "",
                                    PageLink = snInRoles ? child.pagesLink : null,
                                    groupId = subUserRole.rbacId,
                                    Groups = null
                                })
                            .Where(child => child.PageValue != null && child.PageLink != null && child.Id != parent.Page.pagesId && child.groupId != parent.groupId)
                            .ToList()
                    })
                    .OrderBy(parent => parent.Id) // Ordering of parent groups
                    .ToListAsync();
                // One page can join several rbac rows, for example one per role when intRbacId is
                // 0, which repeats the parent. Grouping by Id keeps only the first row of each
                // group, so a page mapped for roles 3 and 5 appears once, with a single groupId.
                var distinctRecords = query.GroupBy(x => x.Id).Select(y => y.First()).ToList();
                menuConfig = distinctRecords;
            }
            else
            {
                // Mirrors the admin query but matches rows with rbacActive 1, in both the parent
                // join and the child subquery.
                var query = await context.pages
                   .Join(context.rbac.Where(usr => usr.tenantId == intTenantId && (usr.rbacRoleId == intRbacId || intRbacId == 0) && usr.rbacActive == 1),
                       page => page.pagesId,
                       user => user.rbacParentPages,
                       (page, user) => new { Page = page, Rbac = user })
                       .Where(joined => joined.Page.pagesParentId == intParentId && joined.Rbac.rbacActive == 1) // Apply parentId filter
                   .Select(parent => new RbacGroups
                   {
                       Id = parent.Page.pagesId,
                       PageValue = parent.Page.pagesName,
                       PageIcon = forMenu ? parent.Page.pagesIcon : "",
                       PageLink = parent.Page.pagesLink,
                       groupId = parent.Rbac.rbacId,
                       Groups = context.pages
                           .Join(
                               context.rbac.Where(subUsr => subUsr.rbacActive == 1 && subUsr.tenantId == intTenantId && (subUsr.rbacRoleId == intRbacId || intRbacId == 0) && subUsr.rbacParentPages == parent.Page.pagesId),
                               child => child.pagesId,
                               subUserRole => subUserRole.rbacSubPages,
                               (child, subUserRole) => new RbacGroups
                               {
                                   Id = child.pagesId,
                                   PageValue = child.pagesName,
                                   PageIcon = snInRoles ? (forMenu ? child.pagesIcon : "") : "",
                                   PageLink = snInRoles ? child.pagesLink : null,
                                   groupId = subUserRole.rbacId,
                                   Groups = null
                               })
                           .Where(child => child.PageValue != null && child.PageLink != null && child.Id != parent.Page.pagesId && child.groupId != parent.groupId)
                           .ToList()
                   })
                   .OrderBy(parent => parent.Id) // Ordering of parent groups
                   .ToListAsync(); // Convert to a list
                // Applies the same de-duplication by page Id as the admin branch, keeping the
                // first row in each group.
                var distinctRecords = query.GroupBy(x => x.Id).Select(y => y.First()).ToList();
                menuConfig = distinctRecords;
            }
            // The list is never null; with no matching pages it is empty.
            return menuConfig;
        }
    }
}
