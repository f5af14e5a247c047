/*
 * Declares the report builder: module and field discovery, and create, update, read and delete of
 * report configs. It also covers query building and previews, projection of query rows into
 * dictionaries, aggregation, export to bytes, sharing with users or groups, subscriptions and a
 * title-uniqueness check. BuildReportQuery yields both a query and a count, and its untyped
 * IQueryable matches the source parameter of ApplySelectionToEntityList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Module = Atlas.Models.Module;

namespace Atlas.Application.Interfaces;

public interface IReportBuilderService
{
    Task<List<string>> GetActiveModuleList();
    /// <summary>
    /// Synchronous, unlike the other module lookups, and returns each field together with its type.
    /// </summary>
    List<ReportFieldNameWithTypeModel> GetFieldsForModule(string moduleName);
    Task<List<Module>> GetModulesWithFormFields();

    Task<ReportBuilderConfigResponseModel> Create(ReportBuilderConfigCreateModel model);

    Task<ReportBuilderConfigResponseModel?> Update(ReportBuilderConfigUpdateModel model);
    Task<bool> Delete(int id);
    Task<ReportBuilderConfigResponseModel?> GetReportBuilderConfig(int id);

    IQueryable UpdatePreview(ReportBuilderConfigQueryModel config);
    Task<(IQueryable Query, int Count)> BuildReportQuery(ReportBuilderConfigQueryModel config);

    /// <summary>
    /// groupingFields is optional and defaults to null.
    /// </summary>
    Task<List<Dictionary<string, object>>> ApplySelectionToEntityList(IQueryable sourceQuery,
       List<string> selectedFields, string moduleName, List<ReportGroupingTypeModel>? groupingFields = null);

    Task<List<ReportSummaryResponseModel>> GetReportList();
    Task<bool> ShareReportWithUser(ReportShareWithUserModel model);
    Task<bool> ShareReportWithGroup(ReportShareWithGroupModel model);
    Task<byte[]> ExportAllReportData(ReportBuilderConfigQueryModel config);
    Task<List<Dictionary<string, object>>> AggregateReport(ReportBuilderConfigQueryModel config);
    Task<List<ReportSubscriptionResponseModel>> GetReportSubscriptions(int reportConfigModelId);
    Task<ReportSubscriptionResponseModel> CreateReportSubscription(ReportSubscriptionCreateModel model);
    Task<int> DeleteReportSubscription(int id);
    Task<bool> IsReportTitleUnique(string reportTitle);
}
