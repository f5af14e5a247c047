/*
 * Deletes one role-based access entry that links a group to a component, then returns the access
 * groups that remain on that component. Only an admin or the component's creator can delete an
 * entry, while members of a linked group can also see the list. Both queries are limited to the
 * tenant, to activated groups and to the Components module id.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> RemoveRbacGroups(ATLASDbContext context, int intParentId, int intTenantId, bool isAdmin, int intRbacId, string strSessionUserId)
        {
            // The left join to UserGroups yields one row per group member, so FirstOrDefaultAsync
            // picks any one of them. A wrong tenant, an inactive group or a non-creator without
            // admin rights gives null rather than an exception.
            var rbacEntry = await (from model in context.Components
                                   join rbac in context.Rbac
                                   on model.Id equals rbac.ParentId
                                   join groups in context.Groups
                                   on rbac.GroupsId equals groups.Id
                                   join userGroups in context.UserGroups
                                   on groups.Id equals userGroups.GroupsId into userGroupsJoin
                                   from userGroups in userGroupsJoin.DefaultIfEmpty()
                                   where (rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
                                      && (rbac.ParentId == intParentId)
                                      && (rbac.Id == intRbacId)
                                      && (groups.Activated == true)
                                      && (groups.TenantsId == intTenantId)
                                      && (rbac.TenantsId == intTenantId)
                                      && (isAdmin || model.CreatedById == strSessionUserId)
                                   select rbac).FirstOrDefaultAsync();

            // A missing or forbidden entry is skipped silently, and the caller still receives the
            // current list.
            if (rbacEntry != null)
            {
                context.Rbac.Remove(rbacEntry);
                // Saving before the second query matters, because that query reads the database
                // and would otherwise still return the removed row.
                await context.SaveChangesAsync();
            }

            // Distinct is needed because a group with three members yields three identical
            // projections, which collapse to one.
            return await (from model in context.Components
                                join rbac in context.Rbac
                                on model.Id equals rbac.ParentId
                                join groups in context.Groups
                                on rbac.GroupsId equals groups.Id
                                join userGroups in context.UserGroups
                                on groups.Id equals userGroups.GroupsId into userGroupsJoin
                                from userGroups in userGroupsJoin.DefaultIfEmpty()
                                where (rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
                                   && (rbac.ParentId == intParentId)
                                   && (groups.Activated == true)
                                   && (groups.TenantsId == intTenantId)
                                   && (rbac.TenantsId == intTenantId)
                                   && (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                                select new RbacGroups
                                {
                                    RbacId = rbac.Id,
                                    GroupsId = groups.Id,
                                    ModuleId = rbac.ModuleId,
                                    ParentId = rbac.ParentId,
                                    GroupName = groups.Name,
                                    PermissionsType = rbac.PermissionsType
                                }).Distinct().ToListAsync();
        }

    }
}
