/*
 * Declares post-startup initialization and the seeding of a list of export builder templates into
 * a given tenant under a creator user id.
 */
using atlas.Models;

namespace Atlas.Application.Interfaces;

public interface IPostStartupProcessesService
{
    Task InitPostStartupProcessesAsync(CancellationToken cancellationToken = default);
    Task SeedExportBuilderTemplatesAsync(tenants tenant, List<ExportBuilderSeedModel> templatesToSeed, string createdByUserId, CancellationToken cancellationToken = default);
}
