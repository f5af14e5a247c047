/*
 * Removes one group permission entry from an assessment and returns the entries that remain for
 * it. Both queries use the same context, so the removal is saved before the second query runs and
 * the removed entry cannot appear in the result. Both queries filter by module, assessment, tenant
 * and activated groups.
 */
namespace atlas.Helpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using atlas.Models;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Data.SqlClient;

    public static partial class RbacHelper
    {
        /// <summary>
        /// Deletion requires the caller to be an admin or the assessment's creator, while the
        /// returned list also admits members of the assigned groups.
        /// </summary>
        public async static Task<List<RbacGroups>> ModifyRbacAsync(ATLASDbContext context,int intRbacId,int intParentId,int intTenantId,bool isAdmin,string strSessionUserId)
        {
            // The left join to group members yields one row per member, or one row when there are
            // none, so FirstOrDefault just takes any matching row; member data plays no part in
            // this filter.
            var unwantedRbac = await (

                     from assessments in context.Assessments
                     join rbac in context.Rbac
                     on assessments.Id equals rbac.ParentId
                     join groups in context.Groups
                     on rbac.GroupsId equals groups.Id
                     join userGroups in context.UserGroups
                     on groups.Id equals userGroups.GroupsId into GroupRes from userGroups in GroupRes.DefaultIfEmpty()

                     where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments)
                            && rbac.ParentId == intParentId && rbac.Id == intRbacId && groups.Activated == true && groups.TenantsId == intTenantId
                            && rbac.TenantsId == intTenantId 
                            && (isAdmin || assessments.CreatedById == strSessionUserId)

                     select rbac
                    ).FirstOrDefaultAsync();

            ///Remove unwanted rbac
            if (unwantedRbac != null)
            {
                context.Rbac.Remove(unwantedRbac);
            }
            // Runs even when nothing matched, and saves any other changes the context is already
            // tracking.
            await context.SaveChangesAsync();

            // A group with three members gives three identical projected rows, which Distinct
            // folds into one; a group with no members only matches a caller who is an admin or the
            // creator.
            var assignedGroupRbac = await (

                                      from assessments in context.Assessments
                                      join rbac in context.Rbac
                                      on assessments.Id equals rbac.ParentId
                                      join groups in context.Groups
                                      on rbac.GroupsId equals groups.Id
                                      join userGroups in context.UserGroups
                                      on groups.Id equals userGroups.GroupsId into GroupRes
                                      from userGroups in GroupRes.DefaultIfEmpty()

                                      where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments)
                                             && rbac.ParentId == intParentId && groups.Activated == true && groups.TenantsId == intTenantId
                                             && rbac.TenantsId == intTenantId
                                             && (isAdmin || assessments.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)

                                      select new RbacGroups
                                      {
                                          RbacId = rbac.Id,
                                          GroupsId = groups.Id,
                                          ModuleId = rbac.ModuleId,
                                          ParentId = rbac.ParentId,
                                          GroupName = groups.Name,
                                          PermissionsType = rbac.PermissionsType
                                      }
                        ).Distinct().ToListAsync();

            // Empty when no groups remain or the caller can see none of them.
            return assignedGroupRbac;

        }

    }
}
