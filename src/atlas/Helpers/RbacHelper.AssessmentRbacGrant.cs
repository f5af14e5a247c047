/*
 * Grants a group a permission on one assessment and returns the group grants for that assessment
 * that the caller can see. It first counts whether the assessment exists in the tenant and the
 * caller created it or is an admin. It then checks whether a grant for that group, assessment and
 * module already exists. A new rbac row is inserted and saved only when the assessment matched, no
 * grant exists and the module is the assessments module. The grant query runs in every case, so a
 * call that inserts nothing still returns the current grants.
 */
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// When an insert happens, intPermissionType must be non-null, because the (int) cast
        /// throws on a null value.
        /// </summary>
        public static async Task<List<RbacGroups>> AddRbac(string? strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int? intModuleId, int? intPermissionType, ATLASDbContext context)
        {
            // An admin skips only the creator check; the tenant and the assessment id must still
            // match, so a count of 0 blocks the insert.
            var intRbac = await context.Assessments
                        .Where(assessments =>
                            (assessments.CreatedById == strSessionUserId || isAdmin)
                            &&
                            assessments.TenantsId == intTenantId
                            &&
                            assessments.Id == intParentId
                        )
                        .CountAsync();

            // The duplicate check ignores PermissionsType, so an existing grant with another
            // permission type blocks the insert and is not updated.
            var intRbacExist = await context.Rbac
                        .Where(x => x.GroupsId == intGroupId)
                        .Where(x => x.ParentId == intParentId)
                        .Where(x => x.ModuleId == intModuleId)
                        .Where(x => x.TenantsId == intTenantId)
                        .CountAsync();

            // A null intModuleId compares unequal here, so the (int) cast below never sees null.
            if (intRbac > 0 && intRbacExist == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments))
            {
                var insert = new rbac
                {
                    TenantsId = intTenantId,
                    ModuleId = (int)intModuleId,
                    ParentId = intParentId,
                    GroupsId = intGroupId,
                    PermissionsType = (int)intPermissionType,

                    CreatedById = strSessionUserId,
                    DateCreated = DateTime.Now,
                    LastUpdatedById = strSessionUserId,
                    DateLastUpdated = DateTime.Now
                };
                // DateTime.Now above stores local server time in both the created and last-updated
                // fields.
                await context.Rbac.AddAsync(insert);
                // Saving before the query lets the new row show up in the returned list.
                await context.SaveChangesAsync();
            }

            // The GroupJoin and DefaultIfEmpty form a left join, so groups with no members still
            // appear for admins and creators. Other callers see only grants for groups they belong
            // to. Distinct merges the rows that each member adds: a group with three members gives
            // three identical projections, which become one.
            return await context.Assessments
                        .Join(context.Rbac,
                            assessments => assessments.Id,
                            rbac => rbac.ParentId,
                            (assessments, rbac) => new { assessments, rbac }
                        )
                        .Join(context.Groups,
                            joined => joined.rbac.GroupsId,
                            groups => groups.Id,
                            (joined, groups) => new { joined.assessments, joined.rbac, groups }
                        )
                        .GroupJoin(
                            context.UserGroups,
                            joined => joined.groups.Id,
                            userGroups => userGroups.GroupsId,
                            (joined, userGroups) => new { joined.assessments, joined.rbac, joined.groups, userGroups }
                        )
                        .SelectMany(
                            joined => joined.userGroups.DefaultIfEmpty(),
                            (joined, userGroups) => new { joined.assessments, joined.rbac, joined.groups, userGroups }
                        )
                        .Where(joined =>
                            joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments) &&
                            joined.rbac.ParentId == intParentId &&
                            joined.groups.Activated == true &&
                            joined.groups.TenantsId == intTenantId &&
                            joined.rbac.TenantsId == intTenantId &&
                            (isAdmin || joined.assessments.CreatedById == strSessionUserId || joined.userGroups.UserId == strSessionUserId)
                        )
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
}
