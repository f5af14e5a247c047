/*
 * Returns one page of assessment summaries plus the total match count. Rows come from the RBAC
 * service's view for the HTTP context user, are narrowed to the tenant of strUserName, then pass
 * through the shared base and filter queries. Counting happens before sorting and paging, so
 * TotalItems covers every match rather than just the page.
 */
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.Extensions.Logging;
using atlas.Models;
using Atlas.ResponseModels;
using atlas.Helpers;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using AutoMapper.QueryableExtensions;

namespace atlas.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        public async Task<ListView<object>> ListAsync(SearchModel search, string strUserName, CancellationToken cancellationToken = default)
        {
            // Visibility uses the request's user, while the tenant filter below uses strUserName,
            // and the two names are not compared.
            var data = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // Rows are only read here, so change tracking is turned off.
            var query = data.AsNoTracking()
                .Include(x => x.LeadAssessor)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId)
                .AsSplitQuery();

            query = QueryHelper.AssessmentBaseQuery(query, search);
            query = QueryHelper.FilterQuery(query, search); 
            var list = new ListView<object>();
            list.TotalItems = await query.CountAsync(cancellationToken);
            query = QueryHelper.SortAndPageQuery(query, search);
            // The lead assessor is built as last name, comma, first name, so Diaz and Ana give
            // "Diaz, Ana".
            var items = await query
                .Select(x => new {
                    x.Id,
                    x.OtherIdentifier,
                    x.Title,
                    LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
                    x.LeadAssessorId,
                    x.AssessmentType,
                    x.PlannedFinish,
                    x.Status,
                    x.AssessmentResult,
                    x.ActualFinish,
                    x.PlannedStart
                })
                .ToListAsync(cancellationToken);
            list.Items = items;
            return list;
        }
    }
}
