/*
 * Returns the active groups granted permissions on one task record within a tenant, as RbacGroups
 * rows, limited to what the session user may see.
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
		/// Admins see every matching row; other callers see rows only if they created the task or
		/// belong to the group.
		/// </summary>
		public static async Task<List<RbacGroups>> GetModuleRbacGroupsAsync(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
		{
			// The left join keeps groups with no members, and Distinct removes duplicates when a
			// group has several members.
			return await (from model in context.Tasks
							 join rbac in context.Rbac on model.Id equals rbac.ParentId
							 join groups in context.Groups on rbac.GroupsId equals groups.Id
							 join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into userGroupsResult
							 from userRolesGroup in userGroupsResult.DefaultIfEmpty()
							 where rbac.ModuleId == intModuleId && rbac.ParentId == intParentId && groups.Activated == true &&
							 groups.TenantsId == intTenantId && rbac.TenantsId == intTenantId && (isAdmin || model.CreatedById == strSessionUserId || userRolesGroup.UserId == strSessionUserId)
							 select new RbacGroups
							 {
								 // Each row identifies one rbac entry, its group's name and its
								 // permission type.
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
