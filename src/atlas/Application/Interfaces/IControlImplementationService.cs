using ControlType = atlas.Services.ControlImplementationService.ControlType;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore.Mvc;
using OneOf;
using OneOf.Types;

namespace Atlas.Application.Interfaces
{
	/// <summary> Implementation details of SSP security controls. </summary>
	public interface IControlImplementationService
	{
		/// <summary>
		/// Both a component ID and a security plan ID are required. Each row is returned as a
		/// dynamic object, so the property names are set only by the implementation and cannot be
		/// checked at compile time.
		/// </summary>
		Task<List<dynamic>> GetNormalizedCombinedControls(int componentId, int sspId);
		/// <summary>
		/// Returns control types scoped to a security plan. GetScListByComponent is the counterpart
		/// keyed by component, so callers choose between them by which parent ID they hold.
		/// </summary>
		Task<List<ControlType>> GetScListByPlan(int securityPlanId);
		/// <summary>
		/// Same result type as GetScListByPlan, but keyed by component ID.
		/// </summary>
		Task<List<ControlType>> GetScListByComponent(int componentId);

		/// <summary> Returns all control implementations that belong to the given object. </summary>
		/// <remarks> Deprecated POAM pathways still used. </remarks>
		/// <param name="parentId">Parent object ID.</param>
		/// <param name="parentModule">Name of the module the parent object belongs to.</param>
		/// <returns>List of retrieved controlImplementation objects.</returns>
		Task<List<controlImplementation>> GetAllByParent(int parentId, string parentModule);
		/// <summary>
		/// Takes the same parent ID and module name pair as GetAllByParent. It returns dynamic rows
		/// instead of controlImplementation entities, so the shape of the results depends on the
		/// implementation.
		/// </summary>
		Task<List<dynamic>> GetAssessmentResultsByParent(int parentId, string parentModule);

		/// <summary> Checks the control completeness and returns an object representing the result. </summary>
		/// <param name="controlImplementationId">ID of the control impl to check</param>
		/// <returns>Completeness check result.</returns>
		Task<Atlas.ResponseModels.ControlImplementationCompletenessResponseModel> CompletenessCheck(int controlImplementationId);

		/// <summary>
		/// Retrieves a control implementation and all their related details.
		/// </summary>
		/// <param name="intId">Control implementation Id</param>
		/// <returns>Details for the implementation, a collection of test plans and parameters, system component information, overall control implementation details, System Security Plan information, and test results.</returns>
		Task<ControlImplementationDetails> GetControlWithAllChildDetails(int intId);

		/// <summary> Starts the pipeline for retrieving controls needing action by a given owner.
		/// It is paginated to ensure it does not proceed through the pipeline
		/// without limiting it to the required records.
		/// </summary>
		/// <remarks>It filters any control impls based on security plans and any components the user can access.
		/// It aggregates counts by the provided control owner
		/// and segments the data based on the user's relation to the system.
		/// <seealso cref="Atlas.ResponseModels.ControlOwnerStatusResponseModel"/>
		/// to understand how the response is structured.
		/// </remarks>
		/// <param name="intPage">The current page number for the request.</param>
		/// <param name="intPageSize">The number of records per request.</param>
		Task<Microsoft.AspNetCore.Mvc.ActionResult<List<Atlas.ResponseModels.ControlOwnerStatusResponseModel>>> ControlStatusByOwner(int intPage, int intPageSize);

		/// <summary>
		/// Queries control implementations with extracted parts for SSP document generation
		/// </summary>
		/// <param name="intSecurityPlan">Security plan ID for filtering</param>
		/// <returns>List of control implementations with extracted parts ready for document processing</returns>
		Task<List<ControlImplementationExtractionData>> GetListBySecurityPlanWithParts(int intSecurityPlan);

		/// <summary> Returns all control implementation records that belong to the given object with OData enabled. </summary>
		/// <param name="parentId"></param>
		/// <param name="parentModule"></param>
		/// <returns></returns>
		IQueryable<controlImplementation> GetByParent(int parentId, string parentModule);

		/// <summary> Bulk delete parameters by id. </summary>
		/// <param name="recordId">id of the control impl to delete</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>true if the record was successfully deleted, within the current tenant</returns>
		Task<bool> Delete(int recordId, CancellationToken cancellationToken = default);

		/// <summary> Delete parameters by component ID. </summary>
		/// <param name="componentIds">ID or list of IDs corresponding to components to delete impls for</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns></returns>
		Task<bool> DeleteByComponent(OneOf<int, List<int>> componentIds, CancellationToken cancellationToken = default);

		/// <summary> Delete parameters by plan ID. </summary>
		/// <param name="securityPlanIds">ID or list of IDs corresponding to security plans to delete impls for</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns></returns>
		Task<bool> DeleteBySecurityPlan(OneOf<int, List<int>> securityPlanIds, CancellationToken cancellationToken = default);

		/// <summary> Retrieves the audit information for the controlImplementation to see if it is ready for export.
		/// Ensures we are always getting up to date information. </summary>
		/// <param name="controlImplementationId">ImplementationId of the control to audit.</param>
		/// <returns>ImplementationId of the control, whether SSP input is populated, count of statuses, missing objectives.</returns>
		Task<Atlas.ResponseModels.ControlImplementationAudit> RegmlGenerateAuditAsync(int controlImplementationId);

		/// <summary>
		/// Updates a given control implementation.
		/// Related to <see cref="ControlImplementationViewModel"/>.
		/// IDs of select lists are used for processing.
		/// </summary>
		/// <remarks>
		/// Some items are restricted from editing based on workflow statuses.
		/// </remarks>
		/// <param name="id">Implementation ID for the control.</param>
		/// <param name="updateRecord">Form data object: <seealso cref="ControlImplementationViewModel"/>.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>Newly created record to be mapped onto the UI</returns>
		Task<controlImplementation> Update(int id, atlas.ViewModels.ControlImplementationCreateModel updateRecord, CancellationToken cancellationToken = default);
		/// <summary>
		/// Creates new control implementation.
		/// Related to <see cref="ControlImplementationViewModel"/>.
		/// IDs of select lists are used for processing.
		/// </summary>
		/// <remarks>
		/// Related to newer UI that is more event driven on the client side.
		/// Control Implementations must be tied to a Security Plan and a Control, everything else is optional.
		/// </remarks>
		/// <param name="createRecord">Form data object: <seealso cref="ControlImplementationViewModel"/>.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>Created implementation.</returns>
		Task<atlas.ViewModels.ControlImplementationViewModel> Create(atlas.ViewModels.ControlImplementationCreateModel createRecord, CancellationToken cancellationToken = default);
		/// <summary>
		/// Creates a control implementation under its parent record after validating the form
		/// (ValidationException on a failed rule), with one implementation objective per non-CCI
		/// objective of its control.
		/// </summary>
		Task<atlas.ViewModels.ControlImplementationViewModel> CreateAsync(atlas.ViewModels.ControlImplementationCreateModel recordToCreate, CancellationToken cancellationToken);

		/// <summary>
		/// Batch creates new control implementations for the given tenant.
		/// </summary>
		/// <param name="d">Array of impls that are created in a batch.</param>
		/// <returns>Array of impls that were created.</returns>
		Task<controlImplementation[]> BatchCreate([FromBody] controlImplementation[] d);

		/// <summary> Saves the edited fields of each given control implementation the user may update. </summary>
		/// <returns>The records as stored.</returns>
		Task<controlImplementation[]> BatchUpdate(controlImplementation[] d);

		/// <summary> Moves the given control implementations to a new owner. </summary>
		/// <returns>The number of records reassigned.</returns>
		Task<int> BatchReassignControls(ControlReassignmentModel d);

		/// <summary> Control implementations matching a custom field's value. </summary>
		Task<List<atlas.ViewModels.ControlImplementationViewModel>> QueryByCustomField(string strFieldName, string strValue);

		/// <summary> Counts of a parent record's control implementations by process level. </summary>
		Task<List<dynamic>> GetDynamicByProcessAndParentAsync(int parentId);
		/// <summary> Counts of a parent record's control implementations by practice level. </summary>
		Task<List<dynamic>> GetDynamicByPracticeAndParentAsync(int parentId);
		/// <summary> Counts of a security control's implementations by status. </summary>
		Task<List<dynamic>> GetDynamicByStatusAndControlAsync(int controlId);
		/// <summary> Counts of a security control's implementations by practice level. </summary>
		Task<List<dynamic>> GetDynamicByPracticeAndControlAsync(int controlId);
		/// <summary> Counts of a security control's implementations by process level. </summary>
		Task<List<dynamic>> GetDynamicByProcessAndControlAsync(int controlId);

		/// <summary> Creates a new implementation objective model from the given impl. </summary>
		/// <remarks> The model is not saved to the DB. </remarks>
		/// <param name="objectiveId">The objective ID to tie to.</param>
		/// <param name="cis">The CI to use as a base.</param>
		/// <returns><seealso cref="ImplementationObjectives"/> model (not saved to the DB.)</returns>
		ImplementationObjectives CreateObjectiveFromImplementation(int objectiveId, controlImplementation cis);

		/// <summary> Returns control implementations drilled down for a given compliance rollup. </summary>
		/// <param name="complianceRollupId">ID of the compliance rollup to retrieve the drill down for</param>
		/// <param name="s">Pagination/filtering object</param>
		/// <returns>Controls that were drilled down based on ID and options</returns>
		Task<ListView<Atlas.ResponseModels.ControlImplementationDrilldownData>> DrillDownControlsByComplianceRollupId(int complianceRollupId, SearchModel s);

		/// <summary>
		/// Validates the model and
		/// returns a string indicating any validation error.
		/// </summary>
		/// <param name="model">Model containing new control impl data</param>
		/// <returns>The validation error, if any; otherwise, empty.</returns>
		string Validate(atlas.ViewModels.ControlImplementationCreateModel model);

		/// <summary> Paginated filtered results. </summary>
		/// <param name="search"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);

		/// <summary> Finds missing Control Implementation objectives (as is possible with manual SSPs), and adds them. </summary>
		/// <param name="parentId"></param>
		/// <param name="parentModule"></param>
		Task CreateMissingImplementationObjectives(int parentId, string parentModule);

		/// <summary>
		/// Retrieves the parameter details as Dynamic Objects from a CI.
		/// Returns the control parameter values if available, or the control parameters
		/// Prioritizes control implementation parameter value if not null, with default as fallback
		/// </summary>
		/// <param name="intId">Control implementation ID</param>
		/// <param name="cancellationToken">cancellation token</param>
		/// <returns>Returns all dynamic objects with parameter information</returns>
		Task<List<ParameterDetails>> GetParameterDetailsByControlImplementation(int intId, CancellationToken cancellationToken); 
	}
}
