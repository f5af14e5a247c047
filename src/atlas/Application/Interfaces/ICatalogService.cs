/*
 * Declares catalog operations in the groups marked by its comments. These cover counts, filtering
 * and graphs, CRUD, control detail lookups, import and export, registry catalogs named RenlaRen,
 * update checks, UCF authority documents, mapping and gap reports, and CMMC catalogs. Every method
 * except the three synchronous UCF helpers returns a Task. Filter and the UCF API calls take
 * IOptions<CoreSettings> per call instead of holding settings.
 */
using System.Collections;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.Launcher;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;

namespace Atlas.Application.Interfaces;

public interface ICatalogService
{
    // Basic CRUD
    Task<int> GetCount(CancellationToken cancellationToken);
    /// <summary>
    /// Core settings are supplied by the caller on each call.
    /// </summary>
    Task<CatalogListResponseModel> Filter(SearchModel searchCriteria, IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken);
    Task<IEnumerable<CatalogGraphResponseModel>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken);
    Task<catalogues> Create(CatalogCreationModel catalogToCreate, CancellationToken cancellationToken);
    Task<catalogues> Update(int id, CatalogUpdateModel updatedCatalog, CancellationToken cancellationToken);
    Task<bool> Delete(int recordId, CancellationToken cancellationToken);

    // Catalog
    Task<catalogues> GetCatalog(int id, CancellationToken cancellationToken = default);
    Task<List<CatalogControlStatusByFamilyAndCatalogResponseModel>> GetControlStatusByFamilyAndCatalog(int catalogId, CancellationToken cancellationToken);
    Task<CatalogControlsResponseModel> GetSecurityControlsForCatalog(int id, CancellationToken cancellationToken);
    /// <summary>
    /// The parameter, option, objective and mapping lookups each take a list of control ids and
    /// return one combined sequence.
    /// </summary>
    Task<IEnumerable<ControlParameter>> GetSecurityControlParameters(List<int> controlIds, CancellationToken cancellationToken);
    Task<IEnumerable<ImplementationOption>> GetSecurityControlImplementationOptions(List<int> controlIds, CancellationToken cancellationToken);
    Task<IEnumerable<ControlObjective>> GetSecurityControlObjectives(List<int> controlIds, CancellationToken cancellationToken);
    Task<IEnumerable<controlExternalMappings>> GetSecurityControlExternalMappings(List<int> controlIds, CancellationToken cancellationToken);
    Task<catalogues> GetCatalogByGuid(string guid, CancellationToken cancellationToken);
    /// <summary>
    /// Returns an int rather than the converted data.
    /// </summary>
    Task<int> ConvertMappings(int id, CancellationToken cancellationToken);
    Task<IList<catalogues>> GetCatalogs(int[] catalogIds, CancellationToken cancellationToken);
    Task<ImportCatalogResult> ImportCatalog(IFormFile file, CancellationToken cancellationToken);
    /// <summary>
    /// The two export methods differ only in whether the wrapper carries metadata.
    /// </summary>
    Task<CatalogExportWrapperWithoutMetadata> ExportCatalogWithoutMetadata(int id, CancellationToken cancellationToken);
    Task<CatalogExportWrapper> ExportCatalog(int id, CancellationToken cancellationToken);

    //Renlaren Data
    Task<IList<CatalogRegistryFileModel>> GetRenlaRenCatalogs(CancellationToken cancellationToken);
    Task<CatalogRegistryFilterResponseModel> FilterRenlaRenCatalogs(SearchModel searchCriteria, CancellationToken cancellationToken);
    Task<ImportCatalogResult> AddRenlaRenCatalog(string defaultName, CancellationToken cancellationToken);

    //View Status
    Task<List<CatalogTitleResponseModel>> GetUpdatableCatalogs(CancellationToken cancellationToken);
    /// <summary>
    /// Validation, archive-and-import and deserialization each take the uploaded IFormFile
    /// directly.
    /// </summary>
    Task<CatalogFileValidationResult> CatalogFileUploadValidation(IFormFile file, CancellationToken cancellationToken);
    Task<ImportCatalogResult> ImportByArchivingExistingCatalog(IFormFile file, CancellationToken cancellationToken);
    Task<CatalogImportWrapper> DeserializeFileContentAsync(IFormFile file, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a FormFile, a type that can be passed to the upload methods that take IFormFile.
    /// </summary>
    Task<FormFile> GetRenlaRenCatalogUpdateFile(string defaultName, CancellationToken cancellationToken = default);
    Task<string> GetRenlaRenCatalogJson(string defaultName, CancellationToken cancellationToken);
    Task<string> GetDefaultNameFromRegistryFile(string uuid, CancellationToken cancellationToken = default);

    //UCF API Models
    Task<string> GetUcfMyAccount(IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken);
    bool IsUcfSubscriptionActive(string jsonString, CancellationToken cancellationToken);
    List<UcfAdListModel> ParseAuthorityDocumentListModel(string jsonString, CancellationToken cancellationToken);
    /// <summary>
    /// Takes the parsed list and returns an enriched list of the same model type.
    /// </summary>
    Task<List<UcfAdListModel>> GetAuthorityDocumentListDetails(List<UcfAdListModel> adListModel, IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken);
    Task<UcfAdDetailsModel> GetAuthorityDocumentDetails(int id, IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken);
    /// <summary>
    /// Consumes the details model that GetAuthorityDocumentDetails returns.
    /// </summary>
    Task<ImportCatalogResult> CreateCatalogFromUcfAd(UcfAdDetailsModel model, CancellationToken cancellationToken);
    Task<bool> IsUcfCatalogInstalled(int id, CancellationToken cancellationToken);
    Task<bool> HasUcfApiKey();

    //Mapping
    Task<List<CatalogMappingsReportModel>> GetCatalogsWithMappings(CancellationToken cancellationToken = default);

    //Service Methods
    CatalogCreationModel UcfAdToCatalogCreationModel(UcfAdDetailsModel model, CancellationToken cancellationToken);
    /// <summary>
    /// Synchronous; combines UCF details with an existing catalog export into an import model.
    /// </summary>
    CatalogImportModel UcfUpdateProcessAdToCatalogImportModel(UcfAdDetailsModel model, CatalogExportWrapper existingCatalog, CancellationToken cancellationToken);
    Task CreateUcfMetadata(int catalogId, UcfAdDetailsModel ucfAdDetails, CancellationToken cancellationToken);

    /// <summary>
    /// Takes one source catalog and a list of catalogs to compare; GetUcfControlOverlapReport has
    /// the same signature and result type.
    /// </summary>
    Task<ControlFrameworkGapReportResponseModel> GetControlFrameworkGapReport(int sourceCatalogId, List<int> compareCatalogIds, CancellationToken cancellationToken = default);

    //Installed UCF Catalogs for filtering
    Task<List<CatalogMappingsReportModel>> GetInstalledUcfCatalogs(CancellationToken cancellationToken = default);

    //UCF AD Overlap Report
    Task<ControlFrameworkGapReportResponseModel> GetUcfControlOverlapReport(int sourceCatalogId, List<int> compareCatalogIds, CancellationToken cancellationToken = default);

    // CMMC Specific Methods
    Task<List<atlas.Models.catalogues>> GetCMMCCatalogs(CancellationToken cancellationToken);
}
