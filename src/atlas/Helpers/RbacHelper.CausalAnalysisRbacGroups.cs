/*
 * Lists the active group permission entries on one causal analysis record in a tenant, limited to
 * what the session user may see.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper {
	/// <summary>
	/// Admins and the record's creator see every matching entry; other users see only entries for
	/// groups they belong to.
	/// </summary>
	public static async Task<List<RbacGroups>> ListGroupRbac (
		int intModuleId,
		int intParentId,
		int intTenantId,
		bool isAdmin,
		string strSessionUserId,
		ATLASDbContext context
	) {
		// The left join keeps groups with no members, and Distinct merges the repeated rows that a
		// group's members produce.
		return await (
			from causalAnalysis in context.CausalAnalysis
			join rbac in context.Rbac
				on causalAnalysis.Id equals rbac.ParentId
			join groups in context.Groups
				on rbac.GroupsId equals groups.Id
			join userGroups in context.UserGroups
				on groups.Id equals userGroups.GroupsId
					into userGroupsGroup
			from userGroups in userGroupsGroup.DefaultIfEmpty()
			where rbac.ModuleId == intModuleId
				&& rbac.ParentId == intParentId
				&& groups.Activated == true
				&& groups.TenantsId == intTenantId
				&& rbac.TenantsId == intTenantId
				&& (
					isAdmin
						|| causalAnalysis.CreatedById == strSessionUserId
						|| userGroups.UserId == strSessionUserId
				)
			select new RbacGroups {
				RbacId = rbac.Id,
				GroupsId = groups.Id,
				ModuleId = rbac.ModuleId,
				ParentId = rbac.ParentId,
				GroupName = groups.Name,
				PermissionsType = rbac.PermissionsType
			}
		).Distinct().ToListAsync();
	}
}
