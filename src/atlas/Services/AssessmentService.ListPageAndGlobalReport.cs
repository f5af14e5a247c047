/*
 * Both methods start from the assessments the current HTTP user may see through the RBAC service,
 * then keep only those in the tenant of the named user. LoadListPage matches a custom field name
 * and value and maps the hits to view models, while GenerateGlobalDashboardReport projects
 * overdue, soon-due or all tenant assessments into flat rows.
 */
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
	public partial class AssessmentService : IAssessmentService
	{
		public async Task<IEnumerable<ViewModels.AssessmentViewModel>> LoadListPage(
			string strUserName, string strFieldName, string strValue, CancellationToken cancellationToken)
		{
			// The visible set comes from the HTTP context user, but the tenant comes from
			// strUserName, so both filters apply.
			var assessmentsList = _rbacService.FindByUser<Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

			var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

			// Only field rows with moduleId 2 count, and an assessment matched by several field
			// rows appears once per row.
			var filteredResults =  await assessmentsList.AsNoTracking()
				.Join(_atlasDbContext.CustomFieldsData, ast => ast.Id, cfd => cfd.parentId, (ast, cfd) => new { ast, cfd })
				.Where(row => row.cfd.fieldName == strFieldName && row.cfd.fieldValue == strValue && row.cfd.moduleId == 2 && row.cfd.TenantsId == (int?)tenantId && row.ast.TenantsId == (int?)tenantId)
				.OrderBy(row => row.ast.Title)
				.Select(row => row.ast)
				.ToListAsync(cancellationToken);

			if (filteredResults.Count > 0)
			{
				var assessmentViewModels = _mapper.Map<List<ViewModels.AssessmentViewModel>>(filteredResults);
				return assessmentViewModels;
			}

			// Callers get null rather than an empty list when nothing matches.
			return null;
		}

		public async Task<object> GenerateGlobalDashboardReport(string strUserName, string strReport, CancellationToken cancellationToken)
		{
			var assessmentsList = _rbacService.FindByUser<Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

			var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

			var filteredData = assessmentsList.Include(x => x.LeadAssessor)
									.Include(x => x.Facility)
									.Include(x => x.Org)
									.AsNoTracking().Where(x => x.TenantsId == (int?)tenantId);

			// Any other report value keeps only the tenant filter, with no ordering.
			if (strReport == "Overdue")
				filteredData = filteredData.Where(x => (x.Status == "Scheduled" || x.Status == "In Progress") && x.PlannedFinish < DateTime.Today).OrderBy(x => x.PlannedFinish);
			else if (strReport == "30 Days")
				filteredData = filteredData.Where(x => (x.Status == "Scheduled" || x.Status == "In Progress") && x.PlannedFinish >= DateTime.Today && x.PlannedFinish <= DateTime.Today.AddDays(30)).OrderBy(x => x.PlannedFinish);

			// The lead assessor is formatted as "LastName, FirstName".
			var result = await filteredData
								 .Select(x => new
								 {
									 x.Id,
									 x.Title,
									 LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
									 x.LeadAssessorId,
									 x.AssessmentType,
									 x.PlannedFinish,
									 x.Status,
									 x.AssessmentResult,
									 x.ActualFinish
								 }).ToListAsync(cancellationToken);

			return result;
		}
	}
}
