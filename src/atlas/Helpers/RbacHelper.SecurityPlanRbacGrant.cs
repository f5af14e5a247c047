/*
 * Grants a group a permission on one security plan and then lists the grants on that plan that the
 * caller may see. A grant row is inserted only when the caller owns the plan in the tenant or is
 * an admin, the group has no row yet for that plan, module and tenant, and the module is the
 * security-plans module. The new row is saved before the read, which joins plans, grants, groups
 * and group memberships.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GetRbacWithLastGroupName(string? strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, int intPermissionType, ATLASDbContext context)
        {
            // The count is above zero only when plan intParentId is in the tenant and was created
            // by the session user; isAdmin skips the creator check.
            int count = await context.SecurityPlans.Where(x => (x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == (int?)intTenantId && x.Id == intParentId).CountAsync();
            // A second call with the same group, plan, module and tenant inserts nothing, even
            // with a different intPermissionType; the existing row is left unchanged.
            int countGroup = await context.Rbac.Where(x => x.GroupsId == intGroupId).Where(x => x.ParentId == intParentId).Where(x => x.ModuleId == intModuleId).Where(x => x.TenantsId == (int?)intTenantId).CountAsync();
            if (count > 0 && countGroup == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans))
            {
                var rbac = new rbac
                {
                    TenantsId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = intParentId,
                    GroupsId = intGroupId,
                    PermissionsType = intPermissionType,
                    CreatedById = strSessionUserId,
                    DateCreated = DateTime.Now,
                    LastUpdatedById = strSessionUserId,
                    DateLastUpdated = DateTime.Now,
                };
                await context.Rbac.AddAsync(rbac);
                // Saving here makes the new row show up in the query below.
                await context.SaveChangesAsync();
            }
            // The GroupJoin followed by DefaultIfEmpty works as a left join, so a group with no
            // members still yields a row. Such a row can pass the filter only through isAdmin or
            // plan ownership, never through membership.
            var query = context.SecurityPlans
                        .Join(context.Rbac,
                            security_plans => security_plans.Id,
                            rbac => rbac.ParentId,
                            (security_plans, rbac) => new { security_plans, rbac })
                        .Join(context.Groups,
                            joined => joined.rbac.GroupsId,
                            groups => groups.Id,
                            (joined, groups) => new { joined.security_plans, joined.rbac, groups })
                        .GroupJoin(context.UserGroups,
                            joined => joined.groups.Id,
                            userGroups => userGroups.GroupsId,
                            (joined, userGroups) => new { joined.security_plans, joined.rbac, joined.groups, userGroups })
                        .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                            (joined, userGroups) => new { joined.security_plans, joined.rbac, joined.groups, userGroups })
                        .Where(joined => joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans) &&
                                         joined.rbac.ParentId == intParentId &&
                                         joined.groups.Activated == true &&
                                         joined.groups.TenantsId == (int?)intTenantId &&
                                         joined.rbac.TenantsId == (int?)intTenantId &&
                                         (isAdmin || joined.security_plans.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId))
                        .Select(joined => new RbacGroups
                        {
                            RbacId = joined.rbac.Id,
                            GroupsId = joined.groups.Id,
                            ModuleId = joined.rbac.ModuleId,
                            ParentId = joined.rbac.ParentId,
                            GroupName = joined.groups.Name,
                            PermissionsType = joined.rbac.PermissionsType
                        })
                        .Distinct();
            // A group with three members yields three joined rows with the same projected fields,
            // and Distinct reduces them to one.
            return await query.ToListAsync();
        }
    }
}
