using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces;

/// <summary>
/// The security controls of the catalogues: read, create, update and delete them, and count them by
/// family for the dashboards.
/// </summary>
public interface ISecurityControlService
{
    Task<security_controls> Get(int id, bool resolveParameters);
    Task<SecurityControlServiceResult> Create(SecurityControlCreationModel model);
    Task<List<security_controls>> BatchCreate(List<SecurityControlCreationModel> securityControlsToCreate);
    Task<SecurityControlServiceResult> Update(int id, SecurityControlUpdateModel model);
    Task<SecurityControlServiceResult> BatchUpdate(IEnumerable<SecurityControlUpdateModel> models, CancellationToken cancellationToken = default);
    Task<List<int>> DeleteByCatalog(int catalogId);
    Task<int> Delete(security_controls model);
    Task<List<int>> BatchDelete(List<int?> ids);
    Task<security_controls> FindByUniqueId(string uniqueControlId, int catalogId);
    Task<int> FindByUuid(string uuid, int catalogId);
    Task DefaultSorts();
    Task<catalogues> GetCatalogAndSecurityControls(int catalogId);
    Task<List<security_controls>> GetForCatalog(int catalogId);
    Task<List<object>> GetForCatalogWithObjectiveCounts(int catalogId);
    Task<List<security_controls>> GetForCatalog(string catalogUuid);
    IQueryable<security_controls> Graph();
    Task<ListView<SecurityControlResponseModel>> Filter(SearchModel search);
    Task<List<security_controls>> GetMappingControlsForCatalog(int catalogId);
    Task<List<security_controls>> FilterByCatalogId(int catalogId);
    Task<List<security_controls>> FilterByCatalogAndFamily(int catalogId, string family);
    Task<List<ControlObjective>> GetObjectivesForCatalog(int catalogId);
    Task<List<ControlTestPlan>> GetTestPlansForCatalog(int catalogId);
    Task<List<CCI>> GetCCIsForCatalog(int catalogId);
    Task<List<ControlParameter>> GetParametersForCatalog(int catalogId);
    Task<List<ImplementationOption>> GetImplementationOptionsForCatalog(int catalogId);
    string Validate(SecurityControlBaseModel securityControl);
    Task<ActionResult<List<ControlFamilyAssessmentCountResponseModel>>> ControlAssessmentResultsByFamilyAndCatalog(int intCatalog);
    Task<ActionResult<List<ControlFamilyCountResponseModel>>> ControlStatusByFamilyAndCatalog(int intCatalog);
    Task<ActionResult<List<ControlDrilldownCountResponseModel>>> ControlDrilldownByFamilyAndCatalog(int intCatalog, string strFamily);
    Task<ActionResult<List<ControlDrilldownAssessmentCountResponseModel>>> ControlDrilldownByFamilyAssessmentAndCatalog(int intCatalog, string strFamily);
}
