/*
 * Declares tenant-level operations: building CLI configuration from core settings, seeding a
 * tenant's data and validating a tenants record. It also covers reading secret lists, checking and
 * saving a UCF API key, processing inactive users, and reading syslog and permitted file extension
 * settings.
 */
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Models;
using Atlas.Models;
using atlas.Models;
using Atlas.Launcher;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;

namespace Atlas.ServiceContracts;

public interface ITenantService
{
    Task<CliConfigurationModel> GetDetailedCliConfig([FromServices] IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken = default);

    Task SeedTenantDataAsync(int tenantId, CancellationToken cancellationToken);

    /// <summary>
    /// The tuple's bool and string elements are unnamed, so callers read them as Item1 and Item2.
    /// </summary>
    Task<(bool, string)> Validate(tenants tenant);

    Task<SecretsData> GetForbiddenAndRequiredSecretsList(CancellationToken cancellationToken = default);

    Task<UcfApiKeySaveModel> ValidateUcfApiKey(string apiKey);

    Task<bool> SaveUcfApiKey(string apiKey, DateTime expirationDate, IOptions<CoreSettings> coreSettings);

    Task<bool> ProcessInactiveUsers();

    Task<bool> GetSysLogEnabled(CancellationToken cancellationToken = default);

    Task<string> GetPermittedFileExtensions(CancellationToken cancellationToken = default);
}
