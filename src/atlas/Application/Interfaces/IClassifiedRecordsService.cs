using atlas.Models;

namespace Atlas.Application.Interfaces
{
	/// <summary> 
	/// Represents a service interface for retrieving classified records based on parent record IDs and modules. 
	/// This service provides access to classified record data including associated classification type information.
	/// </summary>
	public interface IClassifiedRecordsService
	{

		/// <summary> 
		/// Returns a query that would be used to return classified records by their parent record identifier and module name that are scoped to the current user. 
		/// Classified records are linked via the parents by the <see cref="ClassifiedRecords.RecordId"/> property and the module name. 
		/// This method allows you to filter classified records based on their related record id and module 
		/// so that you can ensure only the classified records associated with a specific record and module are retrieved.
		/// </summary>
		/// <param name="recordId">The identifier of the record for which to query.</param>
		/// <param name="moduleName">The name of the module for which to retrieve.</param>
		/// <returns>
		/// The queryable for classified records associated with the specified record ID and module name.
		/// If no classified records are found for the specified record ID and module name, an empty collection is returned.
		/// </returns>
		IQueryable<atlas.Models.ClassifiedRecords> GetAllByRecordQuery(int recordId, string moduleName);
	}
}
