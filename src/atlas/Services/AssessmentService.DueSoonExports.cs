/*
 * Builds two exports of open assessments for one tenant, as lists of title, lead assessor "Last,
 * First", lead assessor id, planned finish as DueDate, and id, ordered by DueDate. Row visibility
 * comes from the RBAC query for the request's identity, while the tenant comes from the given user
 * name.
 */
#region Using Directives

using atlas.Models;
using Atlas.ServiceContracts;

using Microsoft.EntityFrameworkCore;

#endregion

namespace atlas.Services;

public partial class AssessmentService : IAssessmentService
{
	public async
#pragma warning disable S3215
	Task<object> ExportAssessmentDueBettween30And60Days(string strUserName, CancellationToken cancellationToken)
#pragma warning restore S3215
	{
		// AsNoTracking suits this read-only projection.
		IQueryable<assessments> queryable = (_rbacService.FindByUser<assessments>(
										_httpContextAccessor.HttpContext?.User.Identity.Name,
										cancellationToken)).AsNoTracking();

		int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

		// Bounds are midnight values, so a finish at midnight today is excluded and one at
		// midnight 30 days ahead is included; ToList runs the query before returning.
		var model = queryable.Where(x => x.TenantsId == tenantId &&
									  x.PlannedFinish > DateTime.Today &&
									  x.PlannedFinish <= DateTime.Today.AddDays(30) &&
									  x.Status != "Complete" && x.Status != "Cancelled")
						 .Select(x => new
												{
														 x.Title,
														 LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
														 x.LeadAssessorId,
														 DueDate = x.PlannedFinish,
														 x.Id
												})
						 .OrderBy(x => x.DueDate).ToList();

		return model;
	}


	public async
#pragma warning disable S3215
	Task<object> ExportAssessmentDueBettween30And90Days(string strUserName, CancellationToken cancellationToken)
#pragma warning restore S3215
	{
		IQueryable<assessments> queryable = (_rbacService.FindByUser<assessments>(
										_httpContextAccessor.HttpContext?.User.Identity.Name,
										cancellationToken)).AsNoTracking();

		// The tenant is looked up from strUserName, not from the request identity used above.
		int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

		// There is no lower bound, so every open assessment whose finish is at or before the
		// current moment, time included, is returned.
		var model = queryable.Where(x => x.TenantsId == tenantId &&
									  x.PlannedFinish <= DateTime.Now &&
									  x.Status != "Complete" && x.Status != "Cancelled")
						 .Select(x => new
												{
														 x.Title,
														 LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
														 x.LeadAssessorId,
														 DueDate = x.PlannedFinish,
														 x.Id
												})
						 .OrderBy(x => x.DueDate).ToList();

		return model;
	}
}
