/*
 * Declares the asynchronous operations for reading and changing system security plans, their
 * control statements and assets, plan history, AIS views and archived plan imports. Most members
 * take a command or query object and a CancellationToken and return a typed response, a dynamic or
 * an object; a few take plain int ids instead. Because the interface is partial, other
 * declarations can add members to it.
 */
using atlas.Models;
using atlas.ViewModels;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Controllers;

public partial interface ISecurityPlanService
{
    Task<GetSSPQueryResponse> GetSSPAsync(GetSSPQuery getSSPQuery, CancellationToken cancellationToken);
    Task<GetSSPByTenantIdQueryResponse> GetSSPByTenantIdAsync(GetSSPByTenantIdQuery getSSPByTenantIdQuery, CancellationToken cancellationToken);
    Task<UpdateSSPCommandResponse> UpdateSecurityPlanAsync(UpdateSecurityPlanCommand updateSecurityPlanCommand, CancellationToken cancellationToken);
    /// <summary>
    /// GetSecurityPlanAsync is overloaded. This one takes a Search and returns a ListView page. The
    /// one further down takes a GetSystemInfoQuery. The compiler picks between them by the
    /// argument's type.
    /// </summary>
    Task<ListView<object>> GetSecurityPlanAsync(atlas.Models.Search search, CancellationToken cancellationToken);
    Task<AddSecurityPlanCommandResponse> AddSecurityPlanAsync(AddSecurityPlanCommand addSecurityPlanCommand, CancellationToken cancellationToken);
    Task<dynamic> GetSystemOverviewAsync(int id, CancellationToken cancellationToken);
    Task<GetSystemInfoQueryResponse> GetSecurityPlanAsync(GetSystemInfoQuery getSystemInfoQuery, CancellationToken cancellationToken);
    Task<dynamic> GetSecurityPlanByIdAsync(int id, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a single controlCategory rather than a collection. Unlike its neighbours, its name
    /// has no Async suffix, though it still returns a Task.
    /// </summary>
    Task<controlCategory> GetSecurityControlHierarchy(int pId, int sId, string prefix, CancellationToken cancellationToken);
    Task<UpdateContactsCommandResponse> UpdateContactsAsync(UpdateContactsCommand updateContactsCommand, CancellationToken cancellationToken);
    Task<controlCategory> GetControlFamilyEnhancementsStatementAsync(int fmId, int ssp, CancellationToken cancellationToken);
    /// <summary>
    /// The add and delete members take the same DTO type and both return a plain object.
    /// </summary>
    Task<object> AddControlImpementationStatementAssetAsync(controlImplementationStatementAssetDto implementationDto, CancellationToken cancellationToken);
    Task<object> DeleteControlImpementationStatementAssetAsync(controlImplementationStatementAssetDto implementationDto, CancellationToken cancellationToken);
    Task<dynamic> GetSspLevelOfEffort(GetSspLevelOfEffortQuery getSspLevelOfEffortQuery, CancellationToken cancellationToken);
    Task<FedRampCisCrmExportViewModel> GetFedRampCisCrmExportDataAsync(int intId, CancellationToken cancellationToken);
    /// <summary>
    /// Members that return a bare Task, here and for sort order and the history commands, report
    /// only completion or an exception and give no result.
    /// </summary>
    Task UpdateControlImplementationAttributesAsync(UpdateControlImplementationAttributesCommand updateControlImplementationAttributesCommand, CancellationToken cancellationToken);
    Task<dynamic> UpdateInheritsSSPAsync(UpdateInheritsSSPCommand updateInheritsSSPCommand, CancellationToken cancellationToken);
    Task UpdateSortOrderAsync(UpdateSSPSortOrderCommand updateSSPSortOrderCommand, CancellationToken cancellationToken);
    Task<dynamic> GetSSPHistoryAsync(GetSSPHistoryQuery getSSPHistoryQuery, CancellationToken cancellationToken);
    Task UpdateSSPHistoryAsync(UpdateSSPHistoryCommand updateSSPHistoryCommand, CancellationToken cancellationToken);
    Task AddSSPHistoryAsync(AddSSPHistoryCommand addSSPHistoryCommand, CancellationToken cancellationToken);
    Task CleanSSPHistoryAsync(CleanSSPHistoryCommand cleanSSPHistoryCommand, CancellationToken cancellationToken);
    Task<dynamic> GetAISInitiationAsync(GetAISInitiationQuery getAISInitiationQuery, CancellationToken cancellationToken);
    Task<dynamic> GetAISInitiationHistoryAsync(GetAISInitiationHistoryQuery getAISInitiationHistoryQuery, CancellationToken cancellationToken);
    Task<dynamic> GetAISDataManagementAsync(GetAISDataManagementQuery getAISDataManagementQuery, CancellationToken cancellationToken);
    Task<controlCategory> AddControlFamilyStatementAsync(AddControlFamilyStatementCommand addControlFamilyStatementCommand, CancellationToken cancellationToken);
    Task<dynamic> ArchiveSecurityPlanImportAsync(ArchiveSecurityPlanImportCommand archiveSecurityPlanImportCommand, CancellationToken cancellationToken);
    Task<dynamic> UnarchiveSecurityPlanImportAsync(UnarchiveSecurityPlanImportCommand unarchiveSecurityPlanImportCommand, CancellationToken cancellationToken);
    /// <summary>
    /// Takes a separate Search alongside the query object, so paging and filtering input is passed
    /// outside the query type.
    /// </summary>
    Task<dynamic> ArchiveSecurityPlanImportListViewAsync(ArchiveSecurityPlanImportListViewQuery archiveSecurityPlanImportListViewQuery, Search search, CancellationToken cancellationToken);
    Task<dynamic> GetArchiveSecurityPlanImportByIdAsync(GetArchiveSecurityPlanImportByIdQuery getArchiveSecurityPlanImportByIdQuery, CancellationToken cancellationToken);
    Task<dynamic> UpdateArchiveSecurityPlanImportAsync(UpdateArchiveSecurityPlanImportCommand updateArchiveSecurityPlanImportCommand, CancellationToken cancellationToken);
    Task<dynamic> DeleteArchiveSecurityPlanImportAsync(DeleteArchiveSecurityPlanImportCommand deleteArchiveSecurityPlanImportCommand, CancellationToken cancellationToken);
}
