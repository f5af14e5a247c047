/*
 * Builds a deferred query of the assessments a named user may see. Administrators get every
 * assessment. Other users get public assessments, ones they created, and ones linked through RBAC
 * rows for the assessments module to an activated group in their tenant that they belong to.
 */
using System.Linq.Expressions;
using System.Security.Claims;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace atlas.Helpers;

public static partial class RbacHelper
{
	public static async Task<IQueryable<assessments>> AssessmentByModuleIdAndGroupAndUser(
		ATLASDbContext context,
		IJsonDataService dataService,
		IUserService userService,
		ClaimsPrincipal? identity,
		string strUser,
		IConfiguration configuration,
		IHttpContextAccessor httpContextAccessor,
		IUserService userSvc)
	{
		var assessments = context.Assessments.AsQueryable();
		//make sure they are an administrator
		if (userSvc.IsUserInRole(identity, "Administrator"))
		{
			return assessments;
		}

		var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Assessments);
		var tenantId = await userSvc.GetUserTenantByUserName(strUser);
		var strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;

		// Left joins keep assessments with no RBAC or group rows, so public or self-created ones
		// still match. Distinct collapses duplicates when several groups grant the same
		// assessment.
		assessments = (
			from model in assessments
			join rbac in context.Rbac on model.Id equals rbac.ParentId into rbac_join
			from rbac in rbac_join.DefaultIfEmpty()
			join groups in context.Groups on rbac.GroupsId equals groups.Id into groups_join
			from groups in groups_join.DefaultIfEmpty()
			join userGroups in context.UserGroups on (int?)groups.Id equals userGroups.GroupsId into userGroups_join
			from userGroups in userGroups_join.DefaultIfEmpty()
			where model.IsPublic || model.CreatedById == strSessionUserId ||
				  userGroups.UserId == strSessionUserId && (rbac.ModuleId == moduleId && rbac.TenantsId == (int?)
					  tenantId &&
					  groups.TenantsId == (int?)tenantId && userGroups.TenantsId == (int?)tenantId &&
					  groups.Activated == true)
			select model)
			.Distinct()
			.AsQueryable();
		// Nothing runs against the database until the caller enumerates the query.
		return assessments;
	}
}
