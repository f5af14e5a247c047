using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using atlas.Helpers;

namespace Atlas.Application.Services;

/// <summary>
/// The plan lookups, boards and dashboards of ISecurityPlanService that are written in
/// atlas.Services.SecurityPlanService: this service hands them on to it.
/// </summary>
public sealed partial class SecurityPlanService : ISecurityPlanService
{
    public Task<security_plans> Get(int intId, CancellationToken cancellationToken = default) => _planBoardService.Get(intId, cancellationToken);
    public Task<IEnumerable<security_plans>> FindByJira(string strName, CancellationToken cancellationToken = default) => _planBoardService.FindByJira(strName, cancellationToken);
    public async Task<IEnumerable<dynamic>> GanttChart(int intId, CancellationToken cancellationToken = default) => await _planBoardService.GanttChart(intId, cancellationToken);
    public async Task<IEnumerable<dynamic>> GetList(CancellationToken cancellationToken = default) => await _planBoardService.GetSecurityPlanGridItems(cancellationToken);
    public async Task<dynamic> Dashboard(string strGroupBy, CancellationToken cancellationToken = default) => await _planBoardService.Dashboard(strGroupBy, cancellationToken);
    public async Task<dynamic> Report(string strReport, CancellationToken cancellationToken = default) => await _planBoardService.GetListBySearchParamsAndDataReport(strReport, cancellationToken);
    public async Task<dynamic> Schedule(int year, string dvar, CancellationToken cancellationToken = default) => await _planBoardService.POAMsPerSecurityPlan(year, dvar, false, cancellationToken);
    public async Task<dynamic> GraphStatusByMonth(int year, CancellationToken cancellationToken = default) => await _planBoardService.GetStatsSecPlanYear(year, cancellationToken);
    public async Task<dynamic> MainDashboard(int intYear, CancellationToken cancellationToken) => await GetModelForLandingPageAsync(intYear, cancellationToken);
    public Task<ListView<dynamic>> StatusBoard(int intID, string strSearch, int intPage, int pageSize, CancellationToken cancellationToken = default) => _planBoardService.StatusBoard(intID, strSearch, intPage, pageSize, cancellationToken);
    public Task<IEnumerable<SecurityPlanViewModel>> QueryByCustomField(string strFieldName, string strValue, CancellationToken cancellationToken) => _planBoardService.GetSecurityPlanAggregateByCustomFieldDataAsync(strFieldName, strValue, cancellationToken);
    public Task<IEnumerable<dynamic>> GetInheritableList(CancellationToken cancellationToken) => GetInheritableSecurityPlansAsync(cancellationToken);
    public async Task<dynamic> Graph(SearchModel s, CancellationToken cancellationToken) => await _planBoardService.Graph(s, cancellationToken);
    public async Task<dynamic> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken) => await _planBoardService.GraphByDate(strGroupBy, year, cancellationToken);
    public async Task<dynamic> UserOpenItemsDays(string strUserId, int intDays, CancellationToken cancellationToken = default) => await _planBoardService.UserOpenItemsDays(strUserId, intDays, cancellationToken);
    public Task<decimal> GetComplianceScore(CancellationToken cancellationToken = default) => _planBoardService.GetComplianceScore(cancellationToken);
    public Task<List<risks>> GetRelatedRisks(int sspId, CancellationToken cancellationToken = default) => _planBoardService.GetRelatedRisks(sspId, cancellationToken);

    /// <summary>
    /// One page of the tenant's plans for the search, the way the other module lists filter: base
    /// query, saved-query parameters, then sort and page over the matching ids.
    /// </summary>
    public async Task<ListView<dynamic>> Filter(SearchModel search, CancellationToken cancellationToken)
    {
        var query = QueryHelper.SecurityPlanBaseQuery(_atlasDataRepository.Read<security_plans>(), search);
        var (ids, total) = await QueryHelper.ExecuteParamSearch(query, search, _atlasDataRepository, "securityplans");
        query = _atlasDataRepository.Read<security_plans>()
            .Include(x => x.SystemOwner)
            .Where(x => ids.Contains(x.Id));
        return new ListView<dynamic>
        {
            TotalItems = total,
            Items = await QueryHelper.SortAndPageQuery(query, search)
                .Select(x => new
                {
                    x.Id,
                    x.SystemName,
                    SystemOwner = x.SystemOwner.LastName + ", " + x.SystemOwner.FirstName,
                    x.Status,
                    x.SystemType,
                    x.OverallCategorization,
                    x.ExpirationDate
                }).ToListAsync<dynamic>(cancellationToken)
        };
    }
}
