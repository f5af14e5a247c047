/*
 * Looks up which active groups have RBAC entries on a security plan, filtered by module and
 * tenant, and returns each entry with its group name and permission type. All three methods run
 * one LINQ query shape that EF Core translates to SQL. The query joins SecurityPlans to Rbac on
 * the plan Id, then to Groups, and left-joins UserGroups. The first two methods pick the plan by
 * parent Id and the third by reference GUID.
 */
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// Get list of groups for parent/child
    /// </summary>
    public static async Task<List<RbacGroups>> GetGroupsForParentAsync(ATLASDbContext context, int intModuleId, int intParentId, int intTenantId, bool isAdmin, string? strSessionUserId)
    {
        // Because UserGroups is left-joined, a group with no members still yields one row with no
        // UserId. That row passes the access check only through isAdmin or the plan creator. Other
        // callers see only rows for groups they belong to.
        var query = from security_plans in context.SecurityPlans
        join rbac in context.Rbac on security_plans.Id equals rbac.ParentId
        join groups in context.Groups on rbac.GroupsId equals groups.Id
        join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into ug
        from userGroups in ug.DefaultIfEmpty()
        where rbac.ModuleId == intModuleId 
        && rbac.ParentId == intParentId 
        && groups.Activated == true 
        && groups.TenantsId == intTenantId 
        && rbac.TenantsId == intTenantId
        && (isAdmin == true || security_plans.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
        select new RbacGroups
        {
            // Every projected value comes from rbac or groups, never from userGroups. Rows that
            // differ only by member therefore project to identical objects.
            RbacId = rbac.Id,
            GroupsId = groups.Id,
            ModuleId = rbac.ModuleId,
            ParentId = rbac.ParentId,
            GroupName = groups.Name,
            PermissionsType = rbac.PermissionsType,
        };
        // Distinct collapses the per-member duplicates. For example, a group with three members
        // would give three identical rows, which become one.
        return await query.Distinct().ToListAsync();
    }

    /// <summary>
    /// Get list of groups from selected questions
    /// </summary>
    public static async Task<List<RbacGroups>> GetGroupsForParentQuestionsAsync(ATLASDbContext context, int intModuleId, int intParentId, int intTenantId, bool isAdmin, string? strSessionUserId)
    {
        // Runs the same query and filters as GetGroupsForParentAsync, selecting the plan by
        // rbac.ParentId.
        var query = from security_plans in context.SecurityPlans
        join rbac in context.Rbac on security_plans.Id equals rbac.ParentId
        join groups in context.Groups on rbac.GroupsId equals groups.Id
        join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into ug
        from userGroups in ug.DefaultIfEmpty()
        where rbac.ModuleId == intModuleId 
        && rbac.ParentId == intParentId 
        && groups.Activated == true 
        && groups.TenantsId == intTenantId 
        && rbac.TenantsId == intTenantId
        && (isAdmin == true || security_plans.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
        select new RbacGroups
        {
            RbacId = rbac.Id,
            GroupsId = groups.Id,
            ModuleId = rbac.ModuleId,
            ParentId = rbac.ParentId,
            GroupName = groups.Name,
            PermissionsType = rbac.PermissionsType,
        };
        return await query.Distinct().ToListAsync();
    }

    /// <summary>
    /// Get list of groups for parent by reference guid and module id
    /// </summary>
    public static async Task<List<RbacGroups>> GetGroupsForReferenceGuidAsync(ATLASDbContext context, int intModuleId, string intParentId, int intTenantId, bool isAdmin, string? strSessionUserId)
    {
        // The plan is selected by matching its ReferenceGUID to intParentId rather than by
        // rbac.ParentId. Rbac rows are still joined on the plan's numeric Id.
        var query = from security_plans in context.SecurityPlans
                    join rbac in context.Rbac on security_plans.Id equals rbac.ParentId //security_plans = the actual data table for modules like questinaires and rbac = the rbac table for groups association for parent Id
                    join groups in context.Groups on rbac.GroupsId equals groups.Id
                    join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into ug
                    from userGroups in ug.DefaultIfEmpty()
                    where rbac.ModuleId == intModuleId
                    && security_plans.ReferenceGUID == intParentId
                    && groups.Activated == true
                    && groups.TenantsId == intTenantId
                    && rbac.TenantsId == intTenantId
                    && (isAdmin == true || security_plans.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                    select new RbacGroups
                    {
                        RbacId = rbac.Id,
                        GroupsId = groups.Id,
                        ModuleId = rbac.ModuleId,
                        ParentId = rbac.ParentId,
                        GroupName = groups.Name,
                        PermissionsType = rbac.PermissionsType,
                    };
        // Distinct removes duplicate rows from the member join here as well.
        return await query.Distinct().ToListAsync();
    }


}
