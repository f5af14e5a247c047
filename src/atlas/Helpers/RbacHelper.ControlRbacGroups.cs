/*
 * Lists the distinct group permissions attached to one control implementation record, scoped to a
 * module and tenant, for a session user who may see them. It joins the record to its Rbac entries
 * and their activated groups, and keeps rows only when the user is an admin, created the record,
 * or belongs to the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Fetch the distinct Rbac group permissions of a record.
        /// </summary>
        /// <param name="intModuleId">The module Id.</param>
        /// <param name="intParentId">The parent record Id.</param>
        /// <param name="intTenantId">The tenant Id.</param>
        /// <param name="isAdmin">Whether the session user is an admin.</param>
        /// <param name="strSessionUserId">The session user Id.</param>
        /// <param name="context">The database context.</param>
        /// <returns>The rbac list.</returns>
        public static async Task<List<RbacGroups>?> getRbacPermissions(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // The left join keeps groups that have no members, and a user's membership of any one
            // group is enough to pass the check. Each member adds a row, so a group with three
            // members seen by an admin yields three identical rows, which Distinct reduces to one.
            return await (from model in context.ControlImplementation
                          join rback in context.Rbac on model.Id equals rback.ParentId
                          join groups in context.Groups on rback.GroupsId equals groups.Id
                          join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroupsGroup
                          from userGroups in userGroupsGroup.DefaultIfEmpty()
                          where (rback.ModuleId == intModuleId
                              && rback.ParentId == intParentId
                              && groups.Activated == true
                              && groups.TenantsId == intTenantId
                              && rback.TenantsId == intTenantId)
                              && (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                          select new RbacGroups
                          {
                              // No user columns are projected, which is what lets Distinct
                              // collapse the rows made by each member.
                              RbacId = rback.Id,
                              GroupsId = groups.Id,
                              ModuleId = rback.ModuleId,
                              ParentId = rback.ParentId,
                              GroupName = groups.Name,
                              PermissionsType = rback.PermissionsType
                          })
                                          .Distinct()
                                          .ToListAsync();
        }
    }
}
