using Microsoft.AspNetCore.Mvc;
using System.Threading;
using OneOf;

namespace Atlas.Application.Interfaces
{
	/// <summary> Service for control test entities. </summary>
	public interface IControlTestsService
	{
		/// <summary>
		/// Deletes a test result.
		/// </summary>
		/// <param name="recordId">possible id of the control test result to delete</param>
		/// <returns>True if the operation was successful.</returns>
		Task<bool> Delete(int recordId);

		/// <summary> Delete test results by control impl ID. </summary>
		/// <param name="controlImplementationIds">ID or list of IDs corresponding to control impls to delete results for</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns></returns>
		Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default);

		/// <summary> Retrieves a list of test results by assessment Id. </summary>
		/// <param name="AssessmentId">Assessment Id to retrieve test results.</param>
		/// <param name="cancellationToken">Optional cancellation token</param>
		/// <returns>List of Control results for assessment.</returns>
		Task<List<atlas.Models.ControlTestResult>> GetByAssessmentId(int AssessmentId, CancellationToken cancellationToken = default);
	}
}
