/*
 * Returns the RBAC groups under a parent for one RBAC, using an admin or non-admin lookup, but
 * gives an empty list when the RBAC is missing or the parent's depth has reached the RBAC's level
 * limit.
 */
namespace atlas.Helpers
{
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using atlas.Models;
    using System.Threading.Tasks;
    using System.Linq;

    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetRbacsByParentId(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            var rbac = await context.Rbac.FirstOrDefaultAsync(item => item.Id == intRbacId);

            if (rbac == null)
            {
                return new List<RbacGroups>();
            }

            // A null MaximumNoOfLevels counts as 0, so any depth of 0 or more already meets the
            // limit.
            var intMaximumDepth = rbac.MaximumNoOfLevels ?? 0;
            var intCurrentDepth = await RecursiveRbacDepth(intParentId, context);

            // With a maximum of 3, a current depth of 3 returns empty here while a depth of 2 goes
            // on to the lookup.
            if (intCurrentDepth >= intMaximumDepth)
            {
                return new List<RbacGroups>();
            }

            // Retrieve groups based on intParentId and intRbacId
            var rbacGroups = !isAdmin
                ? await GetGroupsForNonAdmin(intParentId, intRbacId, strSessionUserId, context)
                : await GetGroupsForAdmin(intParentId, intRbacId, context);

            return rbacGroups;
        }
    }
}
