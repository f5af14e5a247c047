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
    IQueryable UpdatePreview(Atlas.Application.Models.ReportBuilderConfigQueryModel config);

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
    Task<List<Dictionary<string, object>>> ApplySelectionToEntityList(IQueryable sourceQuery, List<string> selectedFields, string moduleName, List<ReportGroupingTypeModel> GroupingFields = null);
    Task<ReportSubscriptionResponseModel> CreateReportSubscription(ReportSubscriptionCreateModel model);
    Task<int> DeleteReportSubscription(int id);

    Task<List<ReportSubscriptionResponseModel>> GetReportSubscriptions(
        int reportConfigModelId);

    Task<bool> IsReportTitleUnique(string reportTitle);
}
