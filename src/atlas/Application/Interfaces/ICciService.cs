using Atlas.Application.Models;

namespace Atlas.Application.Interfaces
{
	/// <summary> 
	/// Defines the complete set of behaviors needed to work with CCI (Compliance Control Item) entities 
	/// within the application, including creating, retrieving, updating, and deleting CCI records. 
	/// Designed for both single-item (single) and batch operations on CCIs, ensuring thorough management of the compliance control item lifecycle. 
	/// CCIs provide granular implementation guidance that maps to organizational policies and procedures.
	/// </summary>
	public interface ICciService
	{

		/// <summary> 
		/// Retrieves a list of CCIs based on a specific control ID. 
		/// This method is used to fetch all CCIs that are associated with a given control ID.
		/// </summary>
		/// <param name="controlId">The ID of the control for which to retrieve CCIs.</param>
		/// <returns>A list of CCIs associated with the specified control ID.</returns>
		Task<List<atlas.Models.CCI>> GetListByControlId(int controlId, CancellationToken cancellationToken);

		/// <summary> 
		/// Creates a new CCI. 
		/// </summary>
		/// <param name="cciToCreate">The CCI details to create.</param>
		/// <returns>A Task containing the CCI created.</returns>
		Task<atlas.Models.CCI> Create(CciCreateModel cciToCreate, CancellationToken cancellationToken);

		/// <summary> 
		/// Creates multiple CCIs in a batch. 
		/// </summary>
		/// <param name="cciToCreateList">The list of CCI details to create.</param>
		/// <returns>A Task containing a list of CCIs created.</returns>
		Task<List<atlas.Models.CCI>> BatchCreate(List<CciCreateModel> cciToCreateList, CancellationToken cancellationToken);

		/// <summary> 
		/// Updates a CCI. 
		/// </summary>
		/// <param name="id">The ID of the CCI to update.</param>
		/// <param name="cciToUpdate">The updated CCI details.</param>
		/// <returns>A Task containing the updated CCI.</returns>
		Task<atlas.Models.CCI> Update(int id, CciUpdateModel cciToUpdate, CancellationToken cancellationToken);

		/// <summary> 
		/// Updates multiple CCIs in a batch. 
		/// CCIs are identified by the <see cref="CciUpdateModel.id"/> property
		/// </summary>
		/// <param name="models">A collection of CCI update models, each containing an ID along with the updated information for the CCIs.</param>
		/// <returns>A Task containing a CciServiceResult with the modified data.</returns>
		Task<CciServiceResult> BatchUpdate(IEnumerable<CciUpdateModel> models, CancellationToken cancellationToken);

		/// <summary> 
		/// Deletes a CCI. 
		/// </summary>
		/// <param name="id">The ID of the CCI to delete.</param>
		/// <returns>A Task representing the delete operation.</returns>
		Task<int> Delete(int id, CancellationToken cancellationToken);

		/// <summary> 
		/// Deletes multiple CCIs in a batch.
		/// </summary>
		/// <param name="ids">A list of CCI IDs to delete.</param>
		/// <returns>A Task containing a list holding the Ids of the deleted records.</returns>
		Task<List<int>> BatchDelete(List<int?> ids, CancellationToken cancellationToken);

		/// <summary> 
		/// Retrieves a CCI by ID.
		/// </summary>
		/// <param name="id">The ID of the CCI</param>
		/// <returns>A Task containing the CCI </returns>
		Task<atlas.Models.CCI> Get(int id, CancellationToken cancellationToken);

	}
}
