using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Represents a service layer class for managing FIPS-199 categorizations, 
	/// including creation, updates, deletions, and other CRUD operations.
	/// </summary>
	public interface ICategorizationService
	{
		/// <summary>
		/// Creates a new categorization based on the provided categorization creation model.
		/// </summary>
		/// <param name="categorizationToCreate">The model containing details for the categorization to create.</param>
		/// <returns>The created categorization.</returns>
		Task<atlas.Models.Categorization> Create(Application.Models.CategorizationCreateModel categorizationToCreate, System.Threading.CancellationToken cancellationToken = default);

		/// <summary>
		/// Updates an existing categorization with the specified details.
		/// </summary>
		/// <param name="categorizationToUpdate">The model containing the updated categorization details.</param>
		/// <returns>The updated categorization entity.</returns>
		Task<atlas.Models.Categorization> Update(Application.Models.CategorizationUpdateModel categorizationToUpdate, CancellationToken cancellationToken = default);

		/// <summary>
		/// Deletes a categorization with the specified identifier asynchronously.
		/// </summary>
		/// <param name="id">The unique identifier of the categorization to be deleted.</param>
		/// <returns>A task that represents the asynchronous operation. The task result contains a boolean value indicating whether the deletion was successful.</returns>
		Task<bool> Delete(int id, System.Threading.CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves all categorizations asynchronously.
		/// </summary>
		/// <returns>An asynchronous task that represents the operation. The task result contains the list of all categorizations.</returns>
		IQueryable<atlas.Models.Categorization> GetAll(System.Threading.CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves a specific categorization by its unique identifier.
		/// </summary>
		/// <param name="id">The unique identifier of the categorization.</param>
		/// <returns>The categorization with the specified identifier, if found; otherwise, null.</returns>
		Task<atlas.Models.Categorization> GetById(int id, CancellationToken cancellationToken = default);

		/// <summary>
		/// Checks if a categorization name is already in use.
		/// </summary>
		/// <param name="categorizationName">The name of the categorization to check.</param>
		/// <returns>A task that represents the asynchronous operation. The task result contains a boolean indicating whether the name is already in use.</returns>
		Task<bool> IsNameInUse(string categorizationName, CancellationToken cancellationToken = default);

		/// <summary>
		/// Determines whether a categorization name is already in use by another categorization.
		/// </summary>
		/// <param name="categorizationName">The name of the categorization to check.</param>
		/// <param name="id">The unique identifier of the categorization.</param>
		/// <returns>True if the categorization name is already in use by another categorization; otherwise, false.</returns>
		Task<bool> IsNameInUse(string categorizationName, int? id, CancellationToken cancellationToken = default);

		/// <summary>
		/// Filters the categorizations based on the specified search criteria and returns a paginated response.
		/// </summary>
		/// <param name="search">The search criteria used to filter the categorizations.</param>
		/// <returns>A paginated response containing the filtered categorizations.</returns>
		Task<PagingResponseModel<CategorizationResponseSubModel>> Filter(SearchModel search, CancellationToken cancellationToken = default);
	}
}
