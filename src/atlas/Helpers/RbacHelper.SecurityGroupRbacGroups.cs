/*
 * Looks up the security group of one Rbac row for a tenant and returns it as RbacGroups items. The
 * Rbac row is joined to RbacExtension on h_id and then to SecurityGroups, keeping only rows whose
 * a_id and d_id match the given ids. Admins get every match; other users only get matches whose
 * extension group is among the groups tied to their own Rbac row.
 */
using Atlas;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        static public async Task<List<RbacGroups>> GetGroups(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            var rbacRow = await context.Rbac.Where(c => c.a_id == intRbacId).FirstOrDefaultAsync();
            // Convert.ToInt32 throws FormatException on a non-numeric session id and gives 0 for
            // null.
            var intUserId = Convert.ToInt32(strSessionUserId); ;
            // The user's Rbac row is found by c_id. If there is none, the int default 0 is used,
            // so the role lookup below keys on d_id 0.
            var intDefaultSessionUser = await context.Rbac.Where(c => c.c_id == intUserId)
                                      .Select(q => q.a_id)
                                      .FirstOrDefaultAsync();
            // Runs at once with ToList, so the later query gets a fixed list and turns Contains
            // into an IN filter. An empty list makes non-admin calls return nothing.
            var roles = context.RbacExtension.Where(c => c.d_id == intDefaultSessionUser).Select(c => c.SecurityGroup).ToList();

            if (isAdmin)
            {

                // Inner joins drop rows with no tenant extension or no matching SecurityGroups
                // entry. Each remaining extension row yields one item, so repeats can occur.
                return await (from atlasRbac in context.Rbac
                              join rbacExten in context.RbacExtension on atlasRbac.a_id equals rbacExten.h_id
                              join atlasSG in context.SecurityGroups on rbacExten.SecurityGroup equals atlasSG.SecurityGroup1
                              where rbacExten.TenantId == intTenantId && (atlasRbac.d_id == intParentId && atlasRbac.a_id == intRbacId)
                              select new RbacGroups
                              {
                                  // Taken from the Rbac row, not from the extension's group.
                                  SecurityGroup = atlasRbac.a_security_group
                              }).ToListAsync();

            }
            else
            {

                return await (from atlasRbac in context.Rbac
                              join rbacExten in context.RbacExtension on atlasRbac.a_id equals rbacExten.h_id
                              join atlasSG in context.SecurityGroups on rbacExten.SecurityGroup equals atlasSG.SecurityGroup1
                              where rbacExten.TenantId == intTenantId && (atlasRbac.d_id == intParentId && atlasRbac.a_id == intRbacId) && roles.Contains(rbacExten.SecurityGroup)
                              select new RbacGroups
                              {
                                  SecurityGroup = atlasRbac.a_security_group
                              }).ToListAsync();

            }


        }
    }
}
