/*
 * Loads an RBAC record and turns it into a list of RbacGroups. GetRbacGroupsAsync gathers the
 * record's filter expression, the count of attached tenants and whether the session user is a
 * tenant admin user, then hands them to BuildGroups. BuildGroups always builds an AND group and
 * adds an OR group only for admins who are not tenant admin users.
 */
#nullable enable
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> GetRbacGroupsAsync(
    int intParentId,
    int intRbacId,
    int intTenantId,
    bool isAdmin,
    string? strSessionUserId,
    ATLASDbContext context
    )
    {
        var rbac = await context.rbac.SingleOrDefaultAsync(x => x.intId == intRbacId);
        var tenantCount = await context.tenants_attached
            .CountAsync(x => x.intTenantsFK == intTenantId);

        bool isTrueAdmin = context.tenant_adminUsers
          .Any(x => x.strAdminUserId == strSessionUserId);

        // An unknown RBAC id returns an empty list, though the count and admin queries above have
        // already run.
        if (rbac == null)
            return new List<RbacGroups>();

      // The stored JSON expression is used when present; otherwise the raw where clause goes
      // through ReplaceParameters.
      string strExpression =
          rbac.strWhereClauseJson ?? ReplaceParameters(rbac.strWhereClause, isAdmin);

        return await BuildGroups(
            intParentId,
            strExpression,
            intRbacId,
            intTenantId,
            tenantCount,
            isTrueAdmin,
            isAdmin,
            context);
    }
    public static async Task<List<RbacGroups>> BuildGroups(
     int intParentId,
     string? strExpression,
     int intRbacId,
     int intTenantId,
     int tenantCount,
        bool isTrueAdmin,
        bool isAdmin,
     ATLASDbContext context
     )
    {

        var tasks = new List<Task<RbacGroups>>();



        // Build the AND group
        var andTask = BuildAndGroup(
            intRbacId,
            intTenantId,
            tenantCount,
            context, isTrueAdmin);

        tasks.Add(andTask);

        // Build the OR group only for admins who are not tenant administrators
        if (!isTrueAdmin && isAdmin)
        {

            var orTask = BuildOrGroup(
                strExpression,
                intRbacId,
                intTenantId,
                tenantCount,
                context, isTrueAdmin);

            tasks.Add(orTask);
        }

        // Task.WhenAll returns results in the order the tasks were added, so the AND group always
        // comes first.
        var groups = await Task.WhenAll(tasks);

        return groups.ToList();
    }
}
