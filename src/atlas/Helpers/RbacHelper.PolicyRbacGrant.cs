/*
 * Grants a group access to a policy and then lists the active groups that hold access rows for
 * that policy. The grant is written only when the caller can see the policy and no matching row
 * exists yet. It is saved before the query runs, so a new grant appears in the returned list.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using atlas.Models;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<List<RbacGroups>> GetUserGroupsUsingFluentAPI(
        this ATLASDbContext context, string? strSessionUserId, bool isAdmin,
        int intTenantId, int intParentId, int intGroupId, int intModuleId, int? intPermissionType)
    {
        // A count above zero means the policy exists in this tenant and either the caller created
        // it or the caller is an admin.
        var policyCount = await context.Policies.Where(x => (x.CreatedById == strSessionUserId
        || isAdmin == true)
        && x.TenantsId == intTenantId
        && x.Id == intParentId).CountAsync();
        // Checks for an existing row with the same group, policy, module and tenant, so the same
        // grant is not inserted twice.
        var rbacCount = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId).Where(x => x.ModuleId == intModuleId).Where(x => x.TenantsId == intTenantId).CountAsync();

        if ((policyCount > 0) && (rbacCount == 0) && (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies)))
        {
            // The (int) cast throws if intPermissionType is null, so callers must supply a value
            // whenever an insert can happen.
            await context.Rbac.AddAsync(new rbac { TenantsId = intTenantId, ModuleId = intModuleId, ParentId = intParentId, GroupsId = intGroupId, PermissionsType = (int)intPermissionType, CreatedById = strSessionUserId, DateCreated = DateTime.Now, LastUpdatedById = strSessionUserId, DateLastUpdated = DateTime.Now });
            await context.SaveChangesAsync();
        }
        // GroupJoin with DefaultIfEmpty acts as a left join, so a group with no members still
        // matches for admins or the policy's creator. Distinct removes the duplicate rows that a
        // group with several members would otherwise produce.
        return await context.Policies
            .Join(
                context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
            .Join(
                context.Groups,
                joined => joined.rbac.GroupsId,
                groups => groups.Id,
                (joined, groups) => new { joined.model, joined.rbac, groups })
            .GroupJoin(
                context.UserGroups,
                joined => joined.groups.Id,
                userGroups => userGroups.GroupsId,
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .SelectMany(
                joined => joined.userGroups.DefaultIfEmpty(),
                (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
            .Where(joined =>
                joined.rbac.ModuleId == (ModuleIdentification.GetModuleId(AtlasModules.Policies))
                && joined.rbac.ParentId == intParentId
                && joined.groups.Activated == true
                && joined.groups.TenantsId == intTenantId
                && joined.rbac.TenantsId == intTenantId
                && (isAdmin == true
                || (joined.model.CreatedById == strSessionUserId
                || joined.userGroups.UserId == strSessionUserId)))
            .Select(joined => new RbacGroups
            {
                RbacId = joined.rbac.Id,
                GroupsId = joined.groups.Id,
                ModuleId = joined.rbac.ModuleId,
                ParentId = joined.rbac.ParentId,
                GroupName = joined.groups.Name,
                PermissionsType = joined.rbac.PermissionsType
            })
            .Distinct()
            .ToListAsync();
    }
}
