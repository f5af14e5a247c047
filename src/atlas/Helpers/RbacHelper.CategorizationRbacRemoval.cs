/*
 * Deletes one permission row that links a group to a categorization, then returns the parent's
 * remaining group permissions. The lookup matches the row by id, module, parent and tenant,
 * requires an activated group in the same tenant, and admits only admins or the categorization's
 * creator. After the delete is saved, a second query reloads the parent's permissions with a wider
 * access test that also admits members of a linked group. Both queries left-join group
 * memberships, so a group without members still matches.
 */
using Atlas.Models;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Microsoft.IdentityModel.JsonWebTokens;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        #region Delete Function

        /// <summary>
        /// Deletes the categorization permission entry and returns the remaining group permissions of the parent.
        /// </summary>
        public static async Task<List<RbacGroups>> DeleteData(ATLASDbContext context, int? intParentId, int? intRbacId, int? intTenantId, bool isAdmin,string? strSessionUserId)
        {
            // Get the data
            var categorizationData = await (from categorization in context.Categorization
                                            join rbac in context.Rbac on categorization.Id equals rbac.ParentId
                                            join groups in context.Groups on rbac.GroupsId equals groups.Id
                                            join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroups
                                            from userGroup in userGroups.DefaultIfEmpty()
                                            where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization)
                                                    && rbac.ParentId == intParentId
                                                    && rbac.Id == intRbacId
                                                    && groups.Activated == true
                                                    && groups.TenantsId == intTenantId
                                                    && rbac.TenantsId == intTenantId
                                                    && (isAdmin == true || categorization.CreatedById == strSessionUserId)
                                            select rbac).FirstOrDefaultAsync();

            // Stays empty when nothing was deleted, so callers get the same empty list for "not
            // found or not allowed" as for a parent with no permissions left.
            List<RbacGroups> updatedData = new List<RbacGroups>();

            // Null covers every failed filter: wrong ids, another tenant, an inactive group, or a
            // non-admin caller who did not create the categorization.
            if (categorizationData != null)
            {
                // Remove only marks the row; the save that follows must finish before the reload
                // so the deleted row is absent from the results.
                context.Rbac.Remove(categorizationData);

                // Save changes to the database
                await context.SaveChangesAsync();

                // Retrieve fresh data from the database
                updatedData = await (from categorization in context.Categorization
                                     join rbac in context.Rbac on categorization.Id equals rbac.ParentId
                                     join groups in context.Groups on rbac.GroupsId equals groups.Id
                                     join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroups
                                     from userGroup in userGroups.DefaultIfEmpty()
                                     where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization)
                                            && rbac.ParentId == intParentId
                                            && groups.Activated == true
                                            && groups.TenantsId == intTenantId
                                            && rbac.TenantsId == intTenantId
                                            && (isAdmin == true || categorization.CreatedById == strSessionUserId || userGroup.UserId == strSessionUserId)
                                     select new RbacGroups
                                     {
                                         // The membership join yields one row per group member, so
                                         // a group with three members projects three identical
                                         // entries; Distinct reduces them to one.
                                         RbacId = rbac.Id,
                                         GroupsId = groups.Id,
                                         ModuleId = rbac.ModuleId,
                                         ParentId = rbac.ParentId,
                                         GroupName = groups.Name,
                                         PermissionsType = rbac.PermissionsType,
                                     }).Distinct().ToListAsync();
            }
            // Holds either the fresh list or the empty list from the start.
            return updatedData;
        }
        #endregion
    }
}
