/*
 * Grants a group a permission on one case when the session user may see that case and the group
 * has no grant on it yet. It then lists the activated groups that hold grants on that case. The
 * insert runs before the query, so a grant just added can show up in the returned list.
 */
using atlas.Data;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
	public static partial class RbacHelper
	{
		public static async Task<List<RbacGroups>> RbacGroups(
			ApplicationDbContext context,
			string strSessionUserId, bool isAdmin,
			int intTenantId, int intParentId, int intPermissionType,
			int intGroupId, int intModuleId)
		{
			// The count is above zero only when the case exists in this tenant and the user either
			// created it or is an admin.
			var intEntityNumber = await context.Cases
				.CountAsync(x => 
					((x.CreatedById == strSessionUserId || isAdmin) && x.TenantsId == intTenantId && x.Id == intParentId));

			// If a grant already exists for this group, case and module, the count is one or more
			// and nothing is inserted.
			var intRbacEntityNumber = await context.Rbac
				.Where(x => x.GroupsId == intGroupId)
				.Where(x => x.ParentId == intParentId)
				.Where(x => x.ModuleId == intModuleId)
				.CountAsync(x => x.TenantsId == intTenantId);
			
			// Only the cases module gets a grant here. Any other module id skips straight to the
			// query.
			if (intEntityNumber > 0 && intRbacEntityNumber == 0 && intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases))
			{
				var rbac = new rbac()
				{
					TenantsId = intTenantId,
					ModuleId = intModuleId,
					ParentId = intParentId,
					GroupsId = intGroupId,
					PermissionsType = intPermissionType,
					CreatedById = strSessionUserId,
					DateCreated = DateTime.Now,
					LastUpdatedById = strSessionUserId,
					DateLastUpdated = DateTime.Now
				};

				await context.Rbac.AddAsync(rbac);

				await context.SaveChangesAsync();
			}

			// The left join keeps groups with no members but adds one row per member. Distinct
			// folds these rows into one per grant. Users who are not admins and did not create the
			// case see only the groups they belong to.
			return await (from cases in context.Cases
				join rbac in context.Rbac on cases.Id equals rbac.ParentId
				join groups in context.Groups on rbac.GroupsId equals groups.Id
				join userGroups in context.UserGroups on groups.Id
					equals userGroups.GroupsId into userGroupsList
				from userGroups in userGroupsList.DefaultIfEmpty()
				where rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases) && rbac.ParentId == intParentId &&
				      (groups.Activated == true) &&
				      (groups.TenantsId == intTenantId) &&
				      (rbac.TenantsId == intTenantId) &&
				      (isAdmin || (cases.CreatedById == strSessionUserId) ||
				       (userGroups.UserId == strSessionUserId))
				select new RbacGroups
				{
					RbacId = rbac.Id,
					GroupsId = @groups.Id,
					ModuleId = @rbac.ModuleId,
					ParentId = @rbac.ParentId,
					GroupName = groups.Name,
					PermissionsType = rbac.PermissionsType
				}).Distinct().ToListAsync();

		}
	}
}
