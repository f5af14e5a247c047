/*
 * Builds the RBAC group entries for a record found by parent reference id, RBAC id and tenant.
 * GetUserRbacGroups checks the parent id, GetUserLinkRbacGroups looks up the matching rbac row,
 * and GetRbacGroups gathers the entries. Null comes back when the parent id is not positive or no
 * rbac row matches.
 */
using Microsoft.EntityFrameworkCore;
using EntityModels = Atlas.Entities.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<Models.RbacGroups>> GetUserRbacGroups(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, Models.ATLASDbContext context)
        {
            // A parent id of zero or less skips the database and yields null, not an empty list,
            // so callers must handle null.
            if (intParentId > 0)
            {
                return await GetUserLinkRbacGroups(intParentId, intRbacId, intTenantId, isAdmin, strSessionUserId, context);
            }
            else
            {
                return null;
            }
        }

        private static async Task<List<Models.RbacGroups>> GetUserLinkRbacGroups(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, Models.ATLASDbContext context)
        {
            // FirstOrDefaultAsync returns the first row matching all three keys, or null when none
            // match.
            var rbac = await context.rbacs.Where(r => (r.intReferenceId == intParentId && r.intRbacId == intRbacId && r.intTenantId == intTenantId)).FirstOrDefaultAsync();

            if (rbac != null && intTenantId == rbac.intTenantId)
            {
                return await GetRbacGroups(rbac.intRbacId, intTenantId, isAdmin, strSessionUserId, context);
            }
            else
            {
                return null;
            }
        }

        public static async Task<List<Models.RbacGroups>> GetRbacGroups(int intRBACId, int intTenantId, bool isAdmin, string strSessionUserId, Models.ATLASDbContext context)
        {
            List<Models.RbacGroups> rbacGroups = new List<Models.RbacGroups>();

            // Each group-user row for this RBAC id becomes one entry through its RbacGroup()
            // conversion.
            var RBACGroupUsers = context.rbacgroupusers.Where(rg => rg.intRbacId == intRBACId);

            foreach (Models.rbacgroupuser item in RBACGroupUsers)
            {
                rbacGroups.Add(item.RbacGroup());
            }

            // Admins also get one entry per group of this RBAC id in the tenant, with its member
            // count and the session user's membership.
            if (isAdmin == true)
            {
                var RBACGroups = context.rbacgroups.Where(rg => rg.intRbacId == intRBACId && rg.intTenantId == intTenantId);

                foreach (EntityModels.rbacgroup item in RBACGroups)
                {
                    Guid group = Guid.Parse(item.uniGroupId.ToString());

                    // Runs a separate count query for each group.
                    var totalGroupMembers = context.rbacgroupusers.Where(rg => rg.intRbacId == intRBACId && rg.intRbacGroupId == item.intRbacGroupId && rg.intTenantId == intTenantId).Count();

                    bool checkGroupMember = false;

                    var checkGroupMember1 = context.rbacgroupusers.Where(rg => rg.intRbacId == intRBACId && rg.intRbacGroupId == item.intRbacGroupId && rg.uniUserId == strSessionUserId && rg.intTenantId == intTenantId);

                    // Any() runs the query. A user with one matching row gets true and the
                    // "lbl_member" label; otherwise the label is empty.
                    if (checkGroupMember1 != null && checkGroupMember1.Any())
                    {
                        checkGroupMember = true;
                    }

                    if (checkGroupMember == true)
                    {
                        rbacGroups.Add(Models.RbacGroups.withGroup(group, item.memberType, true, false, Helper.getResource("lbl_member", context, strSessionUserId), totalGroupMembers));
                    }
                    else
                    {
                        rbacGroups.Add(Models.RbacGroups.withGroup(group, item.memberType, false, false, "", totalGroupMembers));
                    }
                }
            }

            return rbacGroups;

        }
    }
}
