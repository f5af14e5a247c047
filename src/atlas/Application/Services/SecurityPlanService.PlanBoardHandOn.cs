using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using atlas.Helpers;

namespace Atlas.Application.Services;

/// <summary>
/// The plan lookups, boards, dashboards, related records and the plan aggregate (MegaApi) of
/// ISecurityPlanService that are written in atlas.Services.SecurityPlanService: this service hands
/// them on to it.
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
    public Task<IEnumerable<dynamic>> GetInheritableListForSecurityPlans(int intParentId, CancellationToken cancellationToken) => GetInheritableComponentsByParentIdAsync(intParentId, cancellationToken);
    public Task<IEnumerable<dynamic>> GetSimpleList(CancellationToken cancellationToken) => _planBoardService.GetRecent(null, cancellationToken);
    public async Task<dynamic> Graph(SearchModel s, CancellationToken cancellationToken) => await _planBoardService.Graph(s, cancellationToken);
    public async Task<dynamic> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken) => await _planBoardService.GraphByDate(strGroupBy, year, cancellationToken);
    public async Task<dynamic> UserOpenItemsDays(string strUserId, int intDays, CancellationToken cancellationToken = default) => await _planBoardService.UserOpenItemsDays(strUserId, intDays, cancellationToken);
    public Task<decimal> GetComplianceScore(CancellationToken cancellationToken = default) => _planBoardService.GetComplianceScore(cancellationToken);
    public Task<List<risks>> GetRelatedRisks(int sspId, CancellationToken cancellationToken = default) => _planBoardService.GetRelatedRisks(sspId, cancellationToken);
    public async Task<dynamic> GetAllCommentsBySecurityPlan(int intId, CancellationToken cancellationToken = default) => await _planBoardService.GetAllCommentsBySecurityPlan(intId, cancellationToken);
    public Task<IEnumerable<Cryptography>> GetCryptographyForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken = default) => _planBoardService.GetCryptographyForSecurityPlan(securtiyPlanId, cancellationToken);
    public async Task<dynamic> GetControlsByStatus(string status, CancellationToken cancellationToken = default) => await _planBoardService.GetControlsByStatus(status, cancellationToken);
    public Task<List<portsProtocols>> GetRelatedPPSMs(int sspId, CancellationToken cancellationToken = default) => _planBoardService.GetRelatedPPSMs(sspId, cancellationToken);
    public Task<SecurityPlanAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default) => _planBoardService.GetSecurityPlanAggregateAsync(intId, cancellationToken);

    /// <summary>
    /// The plan with its control implementations (and their controls) and those implementations'
    /// objectives, as the CIS/CRM workbook export reads them.
    /// </summary>
    public async Task<FedRampCisCrmExportViewModel> ExportFedrampCisCrmData(int intId, CancellationToken cancellationToken = default)
    {
        var plan = await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .FirstOrDefaultAsync(x => x.Id == intId, cancellationToken);
        var controls = await _atlasDataRepository.Read<controlImplementation>(null, cancellationToken)
            .Include(x => x.Control)
            .Where(x => x.ParentId == intId && x.ParentModule == "securityplans")
            .ToListAsync(cancellationToken);
        var controlIds = controls.Select(x => x.Id).ToList();

        return new FedRampCisCrmExportViewModel
        {
            SecurityPlan = plan,
            Controls = controls,
            Objectives = _atlasDataRepository.Read<ImplementationObjectives>(null, cancellationToken)
                .Where(x => controlIds.Contains(x.ImplementationId))
        };
    }

    /// <summary>
    /// The wayfinder headers, with the wayfinder instances of one plan (search.ssp_id) and their
    /// parent headers, or every instance when no plan (null or -1) is given.
    /// </summary>
    public async Task<object> GetWayfindersBySecurityPlan(SearchModel search, CancellationToken cancellationToken)
    {
        search.ssp_id ??= -1;
        var headers = await _atlasDataRepository.Read<Atlas.Models.WayfinderHeader>(null, cancellationToken).ToListAsync(cancellationToken);
        var instances = _atlasDataRepository.Read<Atlas.Models.WayfinderHeaderInstance>(null, cancellationToken);
        if (search.ssp_id != -1)
        {
            instances = instances.Where(t => t.ParentId == search.ssp_id).Include(t => t.ParentHeader);
        }

        return new { instances = await instances.ToListAsync(cancellationToken), headers = headers };
    }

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
