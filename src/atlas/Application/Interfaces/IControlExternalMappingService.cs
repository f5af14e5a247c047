using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using OneOf;

namespace Atlas.Application.Interfaces
{
	/// <summary> Service for control external mapping entities. </summary>
	public interface IControlExternalMappingService
	{
		/// <summary> Returns all control external mappings for the given control. </summary>
		/// <param name="controlId">Identifier of the control for which to retrieve external mappings.</param>
		/// <param name="cancellationToken">Token used to propagate cancellation requests.</param>
		/// <returns>A task that represents the asynchronous operation. The task result contains a list of control external mappings.</returns>
		Task<List<controlExternalMappings>> GetByControl(int controlId, CancellationToken cancellationToken = default);

		/// <summary> Returns all control external mappings for the given control implementation. </summary>
		/// <param name="controlImplementationId">Identifier of the control implementation for which to retrieve external mappings.</param>
		/// <param name="cancellationToken">Token used to propagate cancellation requests.</param>
		/// <returns>A task that represents the asynchronous operation. The task result contains a list of control external mappings.</returns>
		Task<List<controlExternalMappings>> GetByControlImplementation(int controlImplementationId, CancellationToken cancellationToken = default);

		/// <summary> Returns all control mappings for the given catalog. </summary>
		/// <param name="catalogId"></param>
		/// <returns></returns>
		Task<List<controlExternalMappings>> GetByCatalog(int catalogId);

		/// <summary> Bulk creates new control mappings. </summary>
		/// <param name="controlMappingToCreate"></param>
		/// <returns></returns>
		Task<controlExternalMappings> Create(ControlExternalMappingCreationModel controlMappingToCreate);

		/// <summary> Bulk creates new control mappings. </summary>
		/// <param name="models"></param>
		/// <returns></returns>
		Task<List<controlExternalMappings>> BatchCreate(List<ControlExternalMappingCreationModel> models);

		/// <summary> Updates an existing control mapping. </summary>
		/// <param name="id"></param>
		/// <param name="updatedControlMapping"></param>
		/// <returns></returns>
		Task<controlExternalMappings> Update(int id, ControlExternalMappingUpdateModel updatedControlMapping);

		/// <summary> Bulk updates existing control mappings. </summary>
		/// <param name="models"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<ControlExternalMappingServiceResult> BatchUpdate(IEnumerable<ControlExternalMappingUpdateModel> models, CancellationToken cancellationToken);

		/// <summary> Deletes an existing control mapping. </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		Task<int> Delete(int id);

		/// <summary> Bulk delete control mappings by id </summary>
		/// <param name="ids">list of ids to delete</param>
		/// <returns>List of deleted records' ids</returns>
		Task<List<int>> BatchDelete(List<int?> ids);

		/// <summary> Returns the control mapping that matches the given record id </summary>
		/// <param name="id">control mapping record id</param>
		/// <returns>Returns a control mapping from the current tenant that matches the provided record id.</returns>
		Task<controlExternalMappings> Find(int id);

		/// <summary> Returns control language mappings that match the given control ID.  </summary>
		/// <param name="id">Control mapping record id</param>
		/// <returns></returns>
		Task<List<ExternalMappingResponseModel>> GetMappingCountsByStatus(int id);

		/// <summary> Returns control mappings impacted by version updated through the provided control mapping ID. </summary>
		/// <param name="id">Control mapping record id</param>
		/// <returns></returns>
		Task<List<ExternalMappingImpactModel>> GetImpactAcrossExternalMappings(int id);
	}
}
