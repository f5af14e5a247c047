using Atlas.Application.Models;
using Microsoft.AspNetCore.Mvc;
using OneOf;

namespace Atlas.Application.Interfaces
{
	/// <summary> Service for control objective entities. </summary>
	public interface IControlObjectiveService
	{
		/// <summary> Returns all control objectives for the given control ID. </summary>
		/// <param name="controlId">Control ID to filter for.</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>All control objectives for the given control ID.</returns>
		Task<List<atlas.Models.ControlObjective>> GetByControl(int controlId, CancellationToken cancellationToken = default);

		/// <summary> Returns all control objectives for the given catalog ID. </summary>
		/// <param name="catalogId"></param>
		/// <returns></returns>
		Task<List<atlas.Models.ControlObjective>> GetByCatalog(int catalogId);

		/// <summary> Creates a new control objective. </summary>
		/// <param name="controlObjectiveToCreate"></param>
		/// <returns></returns>
		Task<atlas.Models.ControlObjective> Create(ControlObjectiveCreationModel controlObjectiveToCreate);

		/// <summary> Bulk creates new control objectives. </summary>
		/// <param name="models"></param>
		/// <returns></returns>
		Task<List<atlas.Models.ControlObjective>> BatchCreate(List<ControlObjectiveCreationModel> models);

		/// <summary> Updates an existing control objective. </summary>
		/// <param name="id"></param>
		/// <param name="updatedControlObjective"></param>
		/// <returns></returns>
		Task<atlas.Models.ControlObjective> Update(int id, ControlObjectiveUpdateModel updatedControlObjective);

		/// <summary> Bulk updates existing control objectives. </summary>
		/// <param name="models"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<ControlObjectiveServiceResult> BatchUpdate(IEnumerable<ControlObjectiveUpdateModel> models, CancellationToken cancellationToken);

		/// <summary> Deletes an existing control objective. </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		Task<int> Delete(int id);

		/// <summary> Bulk delete objectives by id </summary>
		/// <param name="ids">list of ids to delete</param>
		/// <returns>List of deleted records' ids</returns>
		Task<List<int>> BatchDelete(List<int?> ids);

		/// <summary> Returns the objective that matches the given record id. </summary>
		/// <param name="id">Control objective record id</param>
		/// <returns>Returns an objective from the current tenant that matches the provided record id.</returns>
		Task<atlas.Models.ControlObjective> Find(int id);
	}
}
