using Atlas.Application.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Core application configuration functions.
	/// Managed global settings per tenant.
	/// </summary>
	public interface IConfigService
	{
		/// <summary> Retrieves the application config record for the current tenant. </summary>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>The application config record.</returns>
		Task<atlas.Models.Config> Find(CancellationToken cancellationToken = default);

		/// <summary> Updates the application config record. </summary>
		/// <param name="userId">ID of the updating user</param>
		/// <param name="config">The updated application config DTO.</param>
		/// <returns>THe updated application config.</returns>
		Task<atlas.Models.Config> Update(string userId, ConfigUpdateModel config, CancellationToken cancellationToken = default);

		/// <summary> Creates the application license key for the local tenant. </summary>
		/// <param name="strGuid">The unique identifier of the environment.</param>
		/// <returns>The tenant Id of the local tenant.</returns>
		string CreateLicenseDefault(string strGuid);

		/// <summary> Validates the license key. </summary>
		/// <param name="licenseKey"></param>
		/// <param name="UUID"></param>
		/// <returns>Summary status string.</returns>
		string ValidateLicense(string licenseKey, string UUID);

		/// <summary>
		/// Retrieves the current setup completion status for the tenant.
		/// </summary>
		/// <param name="tenantId">The ID of the tenant for which to retrieve the config.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>The <see cref="ConfigSetupModel"/> with the setup completion status.</returns>
		Task<ConfigSetupModel> SetupCompletionStatus(int tenantId, CancellationToken cancellationToken = default);

		/// <summary> Deletes all Nlog info older than 90 days. </summary>
		/// <returns>Boolean representing success or failure.</returns>
		Task<bool> IndexLogs();

		/// <summary> Deletes all Nlog logs greater than numDaysOld (default 90). </summary>
		/// <param name="numDaysOld">Number of days older than the logs to be purged.</param>
		/// <returns>Boolean of whether process was successful or not.</returns>
		Task<bool> PurgeLogs(int numDaysOld);

		/// <summary> Checks if the tenant has a license of not and updates the value of the Config. </summary>
		/// <returns>Boolean representing success or failure.</returns>
		ValueTask<bool> IsLicensed(CancellationToken cancellationToken = default);

		/// <summary> Returns tenant color theme file. </summary>
		/// <returns>Tenant color theme object.</returns>
		Task<List<atlas.Models.TenantColorTheme>> GetTenantColorTheme(string username, CancellationToken cancellationToken = default);

		/// <summary>
		/// Manages the color theme system for a tenant including brand color application and light/dark theme variable management.
		/// This method loads the baseline color theme CSS file, applies brand colors using PostCSS color conversion,
		/// and maintains separate light and dark theme variables for consistent application styling
		/// </summary>
		/// <param name="userId">The ID of the user updating the tenant CSS file.</param>
		/// <param name="updateModel">The <see cref="TenantColorThemeUpdateModel"/> containing the primary, secondary, and accent colors to set for the tenant.</param>
		/// <param name="baselineColorThemeFile">The <see cref="ColorThemeValidation"/> that contains the light and dark theme variables with corresponding color codes.</param>
		/// <param name="cancellationToken">A token to monitor for cancellation requests.</param>
		/// <returns>Tenant specific color theme</returns>
		Task<atlas.Models.TenantColorTheme> UpdateTenantColorTheme(string username, string userId, TenantColorThemeUpdateModel updateModel, ColorThemeValidation baselineColorThemeFile, CancellationToken cancellationToken = default);
	}
}
