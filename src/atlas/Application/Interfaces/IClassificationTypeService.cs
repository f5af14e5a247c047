using Atlas.Application.Models;

namespace Atlas.Application.Interfaces
{
	/// <summary> 
	/// Represents a repository service for managing classification types, 
	/// including creation, updating, retrieval, and deletion of classification type records. 
	/// </summary>
	public interface IClassificationTypeService
	{
		/// <summary> 
		/// Creates multiple classification type records in a batch operation, 
		/// including each one's <see cref="ClassificationTypeModifiedOn">ModifiedOn</see> time to <see cref="DateTime.UtcNow"/>.
		/// </summary>
		/// <param name="newRecords">the classification type data to create</param>
		/// <returns>A task representing the asynchronous creation of the classification type records.
		/// The task result contains a list of the created classification types.</returns>
		Task<List<atlas.Models.ClassificationTypes>> BatchCreate(IEnumerable<ClassificationTypeCreateModel> newRecords);

		/// <summary> 
		/// Updates multiple classification types in a batch operation. 
		/// </summary>
		/// <param name="classificationTypes">The classification types to update.</param>
		/// <returns>A task representing the asynchronous update of the classification types.</returns>
		Task<BatchRecordCounts> BatchUpdate(IEnumerable<ClassificationTypeBaseModel> classificationTypes);

		/// <summary> 
		/// Creates a new classification type record for the current user's tenant.
		/// </summary>
		/// <param name="newRecord">The new classification type record to create.</param>
		/// <returns>A task representing the asynchronous creation of the classification type.
		/// The task result contains the created classification type.</returns>
		Task<atlas.Models.ClassificationTypes> Create(ClassificationTypeCreateModel newRecord);

		/// <summary> 
		/// Deletes a classification type record.
		/// </summary>
		/// <param name="recordId">The unique identifier of the record to delete of the classification type to delete.</param>
		/// <returns>A task representing the asynchronous deletion of the classification type.
		/// The task result contains a boolean indicating whether the deletion was successful.</returns>
		Task<bool> Delete(int recordId);

		/// <summary> 
		/// Retrieves a queryable collection of classification types for the current user.
		/// </summary>
		/// <returns>A queryable collection of classification types for the current user.</returns>
		IQueryable<atlas.Models.ClassificationTypes> GetForUser();

		/// <summary> Updates an classification type. </summary>
		/// <param name="updateModel">The updated classification type record.</param>
		/// <returns>The updated classification type record.</returns>
		Task<atlas.Models.ClassificationTypes> Update(ClassificationTypeUpdateModel updateModel);
	}
}
