/*
 * Contract for user-defined reports: finding modules and their fields, turning a
 * ReportBuilderConfigQueryModel into a preview, page, aggregate or CSV export, storing and sharing
 * report configs, and managing their email subscriptions. Each query method reads the module name
 * from the config.
 */
using System.Linq;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IReportBuilderService
{
    Task<List<string>> GetActiveModuleList();
    List<ReportFieldNameWithTypeModel> GetFieldsForModule(string moduleName);
    Task<List<Atlas.Models.Module>> GetModulesWithFormFields();
    Task<byte[]> ExportAllReportData(Atlas.Application.Models.ReportBuilderConfigQueryModel config);
    /// <summary>
    /// The returned IQueryable is untyped because its element type depends on the config's module;
    /// the shown implementation caps it at 10 rows.
    /// </summary>
    IQueryable UpdatePreview(Atlas.Application.Models.ReportBuilderConfigQueryModel config);

    /// <summary>
    /// The count is taken before paging, so it covers every filtered row; page 1 skips zero rows.
    /// </summary>
    public Task<(IQueryable query, int totalCount)> BuildReportQuery(
        Atlas.Application.Models.ReportBuilderConfigQueryModel config);

    Task<List<Dictionary<string, object>>> AggregateReport(
        Atlas.Application.Models.ReportBuilderConfigQueryModel config);

    Task<ReportBuilderConfigResponseModel> Create(ReportBuilderConfigCreateModel model);
    Task<List<ReportSummaryResponseModel>> GetReportList();
    Task<ReportBuilderConfigResponseModel> Update(ReportBuilderConfigUpdateModel model);
    Task<bool> Delete(int id);
    Task<bool> ShareReportWithUser(ReportShareWithUserModel model);
    Task<bool> ShareReportWithGroup(ReportShareWithGroupModel model);

    Task<ReportBuilderConfigResponseModel> GetReportBuilderConfig(int id);
    /// <summary>
    /// selectedFields may be extended in place with grouping aggregate fields.
    /// </summary>
    Task<List<Dictionary<string, object>>> ApplySelectionToEntityList(IQueryable sourceQuery, List<string> selectedFields, string moduleName, List<ReportGroupingTypeModel> GroupingFields = null);
    Task<ReportSubscriptionResponseModel> CreateReportSubscription(ReportSubscriptionCreateModel model);
    Task<int> DeleteReportSubscription(int id);

    Task<List<ReportSubscriptionResponseModel>> GetReportSubscriptions(
        int reportConfigModelId);

    /// <summary>
    /// The comparison ignores case, so "Risk Report" and "risk report" clash.
    /// </summary>
    Task<bool> IsReportTitleUnique(string reportTitle);
}
