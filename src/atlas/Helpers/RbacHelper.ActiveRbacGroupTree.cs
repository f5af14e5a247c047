/*
 * Flattens the active groups of one RBAC set into a single list in tree order, starting below a
 * given parent. One query loads every group, then an in-memory recursion walks them by parent id.
 */
using atlas.Controllers;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Linq.Expressions;
using System.Security.Claims;
using static atlas.Templates.RbacReportTemplate;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetRbacGroupsAsync(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, atlas.Models.ATLASDbContext context)
        {
            // Load all folders for this clinic once
            List<RbacGroups> lstAllFolders = await context.rbacgroups.Where(f => f.intRbacId == intRbacId && f.chvStatusCode == "ACTIVE").AsNoTracking().OrderBy(f => f.intSortOrder).ToListAsync();

            // Depth-first walk that returns each child of the given parent followed by its whole
            // subtree. Example: parent 0 with A (sort 1) and B (sort 2), where A has child C,
            // yields A, C, B.
            async Task<List<RbacGroups>> GetGroupsAler(int intGroupsParentId)
            {
                List<RbacGroups> lstOrdered = [];

                // Get immediate children in correct order
                List<RbacGroups> lstFoldersAtThisLevel = [.. lstAllFolders.Where(c => c.intParentId == intGroupsParentId).OrderBy(f => f.intSortOrder)];

                foreach (RbacGroups folder in lstFoldersAtThisLevel)
                {
                    lstOrdered.Add(folder);

                    // Recursion stops at a group with no children, because the filter then yields
                    // an empty list.
                    List<RbacGroups> lstChildrenFolders = await GetGroupsAler(folder.intRbacGroupsId);

                    lstOrdered.AddRange(lstChildrenFolders);
                }

                return lstOrdered;
            }

            // If no loaded group has this parent id, the result is empty.
            List<RbacGroups> lstGrDropdown = await GetGroupsAler(intParentId);

            return lstGrDropdown;
        }
    }
}
