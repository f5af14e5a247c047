using System.Net.Http;
using System.Threading;
using OneOf;
using Atlas.Application.Models;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Extensions.Logging;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Provides operations for managing compliance settings.
	/// </summary>
	public interface IComplianceSettingsService
	{
		/// <summary>
		/// Creates a new compliance setting.
		/// </summary>
		/// <param name="complianceSettings">The compliance setting to create.</param>
		/// <returns>The created compliance setting.</returns>
		Task<ComplianceSettingsModel> CreateComplianceSetting(ComplianceSettingsCreateModel complianceSettings, CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves a compliance setting by its unique identifier.
		/// </summary>
		/// <param name="id">The unique identifier of the compliance setting to retrieve.</param>
		/// <returns>The compliance setting if found, or null if not found.</returns>
		Task<ComplianceSettingsModel> GetComplianceSetting(int id, CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves all compliance settings.
		/// </summary>
		/// <returns>A list of all compliance settings or an empty list if none exist.</returns>
		Task<IList<ComplianceSettingsModel>> GetComplianceSettings(CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves a list of compliance setting list items that are used by the given security plan.
		/// </summary>
		/// <param name="securityPlanId">The security plan ID to filter by.</param>
		/// <param name="fieldId">The field key that is used to label the compliance settings list item.</param>
		/// <returns>A list of compliance setting list items used by the given securityPlanId.</returns>
		Task<IList<ComplianceSettingsListModel>> GetComplianceSettingListBySecurityPlan(int securityPlanId, string fieldId, CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieve the compliance setting linked to a security plan.
		/// </summary>
		/// <param name="securityPlanId">ID of the security plan to query</param>
		/// <returns>Compliance setting [id, name] linked to the given security plan</returns>
		Task<atlas.Models.ComplianceSettings> GetSecurityPlansComplianceSettingAsync(int securityPlanId);

		/// <summary>
		/// Retrieves the default compliance setting status and status message based on the compliance setting passed in.
		/// </summary>
		/// <param name="complianceSettings">Compliance settings that contains status and status message properties to retrieve.</param>
		/// <returns>Tuple containing the default status and status message strings.</returns>
		(string status, string statusMessage) GetDefaultComplianceSettingListItemValues(atlas.Models.ComplianceSettings complianceSettings);

		/// <summary>
		/// Retrieves all compliance setting lists by the field ID.
		/// </summary>
		/// <param name="fieldId">ID of the field to retrieve the compliance configurations for.</param>
		/// <returns>A list of compliance configurations to populate a dropdown menu.</returns>
		Task<IList<ComplianceSettingsListModel>> GetDefaultSettingListByFieldId(string fieldId, CancellationToken cancellationToken = default);

		/// <summary>
		/// Updates an existing compliance setting.
		/// </summary>
		/// <param name="updatedComplianceSetting">The updated compliance setting.</param>
		/// <returns>The updated compliance setting.</returns>
		Task<ComplianceSettingsModel> UpdateComplianceSetting(ComplianceSettingsUpdateModel updatedComplianceSetting, CancellationToken cancellationToken = default);

		/// <summary>
		/// Deletes a compliance setting by its unique identifier.
		/// </summary>
		/// <param name="complianceSettingsId">The unique identifier of the compliance setting to delete.</param>
		/// <returns>True if the compliance setting was successfully deleted, or false if the compliance setting did not exist.</returns>
		Task<bool> DeleteComplianceSetting(int complianceSettingsId, CancellationToken cancellationToken = default);

		/// <summary>
		/// Deletes a compliance settings list by its unique identifier.
		/// </summary>
		/// <param name="complianceSettingsListId">The unique identifier of the compliance setting to delete.</param>
		/// <returns>True if the compliance setting list was successfully deleted, or false if the compliance setting list did not exist.</returns>
		Task<bool> DeleteComplianceSettingsList(int complianceSettingsListId, CancellationToken cancellationToken = default);

		/// <summary>
		/// Retrieves the default compliance setting.
		/// </summary>
		/// <returns>The default compliance setting.</returns>
		Task<ComplianceSettingsModel> GetDefaultSetting(CancellationToken cancellationToken = default);

		/// <summary>
		/// Migrates the security plans' compliance setting to the new compliance setting passed in.
		/// </summary>
		/// <param name="securityPlanIds">Security plans that the compliance setting should be migrated on</param>
		/// <param name="newComplianceSettingId">ID of the new compliance setting</param>
		/// <param name="complianceSettingMigrationMappings">Mappings that call out the list items that should be migrated.</param>
		/// <returns>Boolean indicating the success of the migration</returns>
		Task<bool> MigrateComplianceSetting(List<int> securityPlanIds, int newComplianceSettingId, List<ComplianceSettingMigrationMapping> complianceSettingMigrationMappings, CancellationToken cancellationToken = default);
	}
}
