using Atlas.Application.Models;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Service layer class for ConMon deliverables.
	/// </summary>
	/// <remarks>
	/// ConMon deliverables are used in the Assessment module.
	/// </remarks>
	public interface IConMonDeliverableService
	{
		/// <summary>
		/// Returns all conmon deliverables by parent
		/// </summary>
		/// <param name="parentId"></param>
		/// <param name="moduleName"></param>
		/// <returns></returns>
		Task<IEnumerable<atlas.Models.ConmonDeliverables>> GetAllByParent(int parentId, string moduleName);

		/// <summary>
		/// Returns all conmon deliverables by parent with extracted file details
		/// </summary>
		/// <param name="parentId">The ID of the parent record</param>
		/// <param name="moduleName">The name of the parent module</param>
		/// <returns>Enumerable of conmon deliverables data with file metadata for frontend linking</returns>
		Task<IEnumerable<dynamic>> GetAllByParentWithFileDetails(int parentId, string moduleName);

		/// <summary>
		/// Returns the conmon deliverable that matches the given record id
		/// </summary>
		/// <param name="cmId">Conmon record id</param>
		/// <returns></returns>
		Task<atlas.Models.ConmonDeliverables> Find(int cmId);

		/// <summary>
		/// Creates a new conmon deliverable
		/// </summary>
		/// <param name="cm"></param>
		/// <returns></returns>
		Task<atlas.Models.ConmonDeliverables> Create(ConMonDeliverableModel cm);

		/// <summary>
		/// Updates an existing conmon deliverable
		/// </summary>
		/// <param name="cmId"></param>
		/// <param name="cm"></param>
		/// <returns></returns>
		Task<atlas.Models.ConmonDeliverables> Update(int cmId, ConMonDeliverableModel cm);

		/// <summary>
		/// Batch create new conmon deliverables
		/// </summary>
		/// <param name="username"></param>
		/// <param name="newCMs"></param>
		/// <returns></returns>
		Task BatchCreate(string username, ConMonDeliverableModel[] newCMs);

		/// <summary>
		/// Deletes a conmon deliverable by id
		/// </summary>
		/// <param name="id">id of the conmon deliverable to delete</param>
		/// <returns>true if the record was successfully deleted, within the current tenant</returns>
		Task<bool> Delete(int id, CancellationToken cancellationToken);		
	}
}
