using System.Collections.Generic;
using System.Threading.Tasks;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Provides operations for managing compliance rollups.
	/// </summary>
	public interface IComplianceRollupService
	{
		/// <summary>
		/// Creates a new compliance rollup.
		/// </summary>
		/// <param name="createComplianceRollup">The compliance rollup to create.</param>
		/// <returns>The created compliance rollup.</returns>
		Task<ComplianceRollupModel> CreateComplianceRollup(ComplianceRollupCreateModel createComplianceRollup, CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves a compliance rollup by its unique identifier.
		/// </summary>
		/// <param name="id">The unique identifier of the compliance rollup to retrieve.</param>
		/// <returns>The compliance rollup if found, or null if not found.</returns>
		Task<ComplianceRollupModel> GetComplianceRollup(int id, CancellationToken cancellationToken = default);

		/// <summary>
		/// Updates an existing compliance rollup.
		/// </summary>
		/// <param name="updatedComplianceRollup">The updated compliance rollup.</param>
		/// <returns>The updated compliance rollup.</returns>
		Task<ComplianceRollupModel> UpdateComplianceRollup(ComplianceRollupUpdateModel updatedComplianceRollup, CancellationToken cancellationToken = default);

		/// <summary>
		/// Deletes a compliance rollup by its unique identifier.
		/// </summary>
		/// <param name="complianceRollupId">The unique identifier of the compliance rollup to delete.</param>
		/// <returns>True if the compliance rollup was successfully deleted, or false if the compliance rollup did not exist.</returns>
		Task<bool> DeleteComplianceRollup(int complianceRollupId, CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves all compliance rollups with their associated compliance settings.
		/// </summary>
		/// <returns>A list of all compliance rollup with their compliance settings nested underneath the rollup.</returns>
		Task<IList<ComplianceRollupModel>> GetAllComplianceRollups(CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves a flat list of all compliance settings list items.
		/// </summary>
		/// <remarks>The main use for this is to be fetched by security plans to set up compliance across a security plan.</remarks>
		/// <returns>A list of each compliance setting list item across all rollups.</returns>
		Task<IList<ComplianceSettingsListResponseModel>> GetComplianceSettingsListItemsFlat(CancellationToken cancellationToken = default);
	}
}
