using System.Linq.Expressions;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using atlas.ViewModels;
using LinqKit;
using System.Text.Json;
using System.Threading.Channels;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Exception = System.Exception;
using ArgumentException = System.ArgumentException;
using Module = Atlas.Models.Module;
using AutoMapper;

namespace Atlas.Application.Services
{
    public class PostStartupProcessesService : IPostStartupProcessesService
    {
        private readonly IFileStorageService _fileStorageService;
        private readonly IAtlasDataRepository _atlasDataRepository;
        private readonly ChannelWriter<BackgroundRequest> _channelWriter;

        // Name of the virtual lock for post-startup seeding
        private const string PostStartupSeedLockName = "PostStartupSeedLock";

        public PostStartupProcessesService(IFileStorageService fileStorageService,
            IAtlasDataRepository atlasDataRepository, ChannelWriter<BackgroundRequest> channelWriter)
        {
            _fileStorageService = fileStorageService;
            _atlasDataRepository = atlasDataRepository;
            _channelWriter = channelWriter;
        }

        /// <summary>
        /// Gets the current request context for the service account for a given tenant.
        /// </summary>
        /// <param name="tenantId">The current tenant ID.</param>
        /// <param name="cancellationToken">The cancellation token to monitor.</param>
        /// <returns>The current user's request context for the current tenant.</returns>
        private async Task<RequestContext> GetRequestContext(int tenantId, CancellationToken cancellationToken = default)
        {
            // The first user of this tenant whose user name contains "service-account" becomes the
            // seeding identity. If no such user exists, the method returns null and the caller
            // skips the tenant.
            var hfUser = await _atlasDataRepository.GetDbContext().Users
                .Where(u => u.TenantId == tenantId && u.UserName.Contains("service-account"))
                .Include(x => x.UserRoles)
                .FirstOrDefaultAsync(cancellationToken);

            if (hfUser == null)
            {
                Console.WriteLine($"No service account found for Tenant #{tenantId}. Skipping seeding for this tenant.");
                return null;
            }

            // The context always carries IsAdmin and the "Administrator" role, whatever roles the
            // user record actually holds. The UserRoles loaded above are not read here.
            return new RequestContext
            {
                UserName = hfUser.UserName,
                TenantId = tenantId,
                UserId = hfUser.Id,
                IsAdmin = true,
                Roles = new List<string> { "Administrator" }
            };
        }

        /// <summary>
    /// Orchestrates the post-startup processes, including acquiring a lock, executing seeding, and releasing the lock.
    /// </summary>
    public async Task InitPostStartupProcessesAsync(CancellationToken cancellationToken = default)
    {
        var context = _atlasDataRepository.GetDbContext();

        // Attempt to acquire the lock for seeding
        if (await TryAcquireLock(PostStartupSeedLockName, context))
        {
            try
            {
                // Seeding here only queues one background job per tenant. The lock is therefore
                // released once the jobs are queued, not when they finish.
                await ExecutePostStartupSeeding(cancellationToken);

                // Once seeding is complete, release the lock
                await ReleaseLock(PostStartupSeedLockName, context);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Error during post-startup seeding: {ex.Message}. Exiting container.");
                // On failure the lock row is not removed. It stays until ExpiresAt passes, 15
                // minutes after acquisition. After that a waiting instance or the next startup
                // takes it over and runs seeding again.
                throw; // Rethrow to trigger container exit
            }
        }
        else
        {
            // Lock exists; wait until it's released
            await WaitForLockRelease(PostStartupSeedLockName, context, cancellationToken);
        }
    }

    /// <summary>
    /// Executes the Post-Startup Seeding Processes
    /// </summary>
    /// <param name="cancellationToken">The cancellation token to monitor for cancellation requests.</param>
    private async Task ExecutePostStartupSeeding(CancellationToken cancellationToken)
    {
        // Seed export builder templates
        var tenants = await _atlasDataRepository.GetDbContext().Tenants.ToListAsync(cancellationToken);
        
        // The template list is read and parsed once, and the same list instance is passed to every
        // tenant's job. A missing file throws here, before any job is queued.
        var templatesToSeed = JsonConvert.DeserializeObject<List<ExportBuilderSeedModel>>(
            await File.ReadAllTextAsync(Path.Combine("Launcher", "Seed", "exportBuilderTemplates.json"),
                cancellationToken));

        foreach (var tenant in tenants)
        {
            var context = await GetRequestContext(tenant.Id, cancellationToken);

            if (context == null)
            {
                continue;
            }
            
            // The job is addressed by method name as a string. Renaming
            // SeedExportBuilderTemplatesAsync, or changing its parameter order (tenant, templates,
            // user id), must be matched here.
            await _channelWriter.QueueBackgroundWorkAsync<IPostStartupProcessesService>(
                "SeedExportBuilderTemplatesAsync", context, tenant, templatesToSeed, context.UserId);
        }
    }

    /// <summary>
    /// Tries to acquire the Database Virtual Lock for post-startup seeding.
    /// </summary>
    /// <param name="lockName">The name of the virtual lock.</param>
    /// <param name="context">The re-usable database context to use for this operation.</param>
    /// <returns>True if the lock was acquired; false otherwise.</returns>
    private static async Task<bool> TryAcquireLock(string lockName, ATLASDbContext context)
    {
        // Read without tracking so that the expired-lock path can attach this same instance and
        // mark it Modified without clashing with an already tracked copy.
        var lockRecord = await context.DatabaseVirtualLocks
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.LockName == lockName);

        // Two instances can both see no row and both try to insert. Any failed save is treated as
        // losing the race and reported as not acquired, so the loser falls through to waiting.
        if (lockRecord == null)
        {
            // Lock doesn't exist; try to create it
            Console.WriteLine($"{DateTime.UtcNow}: Acquiring Database Virtual Lock: '{lockName}'.");
            try
            {
                var newLock = new DatabaseVirtualLock
                {
                    LockName = lockName,
                    AcquiredAt = DateTime.UtcNow,
                    ExpiresAt = DateTime.UtcNow.AddMinutes(15),
                    AcquiredBy = Environment.MachineName,
                    ResourceUnderLock = "PostStartupProcessesService",
                    AdditionalContext = PostStartupSeedLockName
                };
                context.DatabaseVirtualLocks.Add(newLock);
                await context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Error acquiring Database Virtual Lock: '{lockName}': {ex.Message}");
                return false; // Lock creation failed
            }

            return true;
        }

        // Lock exists; check if it's expired
        if (lockRecord.ExpiresAt < DateTime.UtcNow)
        {
            Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' is expired. Acquiring and resetting.");
            lockRecord.AcquiredAt = DateTime.UtcNow;
            lockRecord.ExpiresAt = DateTime.UtcNow.AddMinutes(15);
            lockRecord.AcquiredBy = Environment.MachineName;

            // Marking the whole entity Modified writes every column, not just the three timestamps
            // and owner fields changed above.
            context.DatabaseVirtualLocks.Attach(lockRecord);
            context.Entry(lockRecord).State = EntityState.Modified;
            try
            {
                // If another instance changed or removed the row first, this save may throw. That
                // is reported as not acquired.
                await context.SaveChangesAsync();
                Console.WriteLine($"{DateTime.UtcNow}: Expired Database Virtual Lock '{lockName}' updated successfully.");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Failed to renew expired Database Virtual Lock '{lockName}': {ex.Message}");
                return false; // Lock renewal failed
            }

            return true;
        }

        // A live lock held by anyone, including this same machine name, is never re-entered.
        Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' is already held by {lockRecord.AcquiredBy}.");
        return false; // Lock is active and held by another process
    }

    /// <summary>
    /// Releases the Database Virtual Lock after seeding is complete.
    /// </summary>
    /// <param name="lockName">The name of the virtual lock.</param>
    /// <param name="context">The database connection context to use.</param>
    private static async Task ReleaseLock(string lockName, ATLASDbContext context)
    {
        Console.WriteLine($"{DateTime.UtcNow}: Releasing Database Virtual Lock '{lockName}'.");
        // This query is tracked, unlike the others, because Remove needs a tracked entity. Only this
        // machine's lock is deleted, not one a waiter took over after it expired.
        var lockRecord = await context.DatabaseVirtualLocks.FirstOrDefaultAsync(x => x.LockName == lockName && x.AcquiredBy == Environment.MachineName);

        if (lockRecord != null)
        {
            context.DatabaseVirtualLocks.Remove(lockRecord);
            await context.SaveChangesAsync();
        }
        else
        {
            Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' was not found while attempting to release.");
        }
    }

    /// <summary>
    /// Waits until the Database Virtual Lock is released.
    /// </summary>
    /// <param name="lockName">The name of the virtual lock.</param>
    /// <param name="context">The database connection context to use.</param>
    /// <param name="cancellationToken">The cancellation token provided by the caller.</param>
    private async Task WaitForLockRelease(string lockName, ATLASDbContext context, CancellationToken cancellationToken)
    {
        Console.WriteLine($"{DateTime.UtcNow}: Waiting for Database Virtual Lock '{lockName}' to be released.");
        // The loop polls once a minute. It ends only when the row disappears or this instance
        // takes over an expired lock. Cancellation surfaces as an exception from the query or from
        // Task.Delay.
        while (true)
        {
            var lockRecord =
                await context.DatabaseVirtualLocks.AsNoTracking().FirstOrDefaultAsync(x => x.LockName == lockName,
                    cancellationToken);

            if (lockRecord == null)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' has been released.");
                break;
            }

            // Check if the lock is expired
            if (lockRecord.ExpiresAt < DateTime.UtcNow)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Expired Database Virtual Lock '{lockName}' was encountered while waiting for lock to be released. Assuming leader crashed during seeding. Attempting to acquire lock and run seeding.");

                // Attempt to acquire the lock ourselves and perform seeding
                if (await TryAcquireLock(lockName, context))
                {
                    try
                    {
                        await ExecutePostStartupSeeding(cancellationToken);

                        // Once seeding is complete, release the lock
                        await ReleaseLock(lockName, context);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"{DateTime.UtcNow}: Error during post-startup seeding: {ex.Message}. Exiting container.");
                        throw; // Rethrow to trigger container exit
                    }

                    // After taking over and seeding, stop waiting. Otherwise the next poll would
                    // find the lock already released and exit anyway.
                    break;
                }

                // Losing the takeover falls through to the delay. The winner's fresh lock is then
                // waited on like any other.
                Console.WriteLine($"{DateTime.UtcNow}: Failed to renew expired Database Virtual Lock '{lockName}' after encountering it while waiting for lock to be released. Another process likely beat us to it.");
            }

            // Delay to avoid hammering the database
            await Task.Delay(TimeSpan.FromMinutes(1), cancellationToken);
        }
    }

    /// <summary>
    /// Executes the Seeding for the Export Builder Configurations.
    /// </summary>
    public async Task SeedExportBuilderTemplatesAsync(tenants tenant,
        List<ExportBuilderSeedModel> templatesToSeed, string createdByUserId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // Existing configurations are loaded once, before the loop, and this list is not
            // updated as configurations are added. A RenlaRenId that appears twice in
            // templatesToSeed is therefore not caught by the check below.
            var existingConfigs = await _atlasDataRepository.Read<ExportBuilderConfigs>(null, cancellationToken)
                .Where(x => x.RenlaRenId >= 1)
                .ToListAsync(cancellationToken);

            foreach (var seed in templatesToSeed)
            {
                // Verify if the Export Builder Configuration already exists
                if (existingConfigs.Any(x => x.RenlaRenId == seed.RenlaRenId))
                {
                    continue;
                }

                // Look up the ExportGroup by RenlaRenId
                var exportGroup = await _atlasDataRepository.Read<ExportGroups>(null, cancellationToken)
                    .FirstOrDefaultAsync(x => x.RenlaRenId == seed.ExportGroupRenlaRenId, cancellationToken);

                // Check if the ExportGroup exists for this tenant, if not create it
                if (exportGroup == null)
                {
                    // exportGroups.json is reread and reparsed for every seed whose group is
                    // missing.
                    var seedFile = await File.ReadAllTextAsync(
                        Path.Combine("Launcher", "Seed", "exportGroups.json"),
                        cancellationToken);

                    var exportGroups = JsonConvert.DeserializeObject<List<ExportGroupSeedModel>>(seedFile);

                    var exportGroupToSeed =
                        exportGroups.FirstOrDefault(x => x.RenlaRenId == seed.ExportGroupRenlaRenId);

                    // A group id absent from exportGroups.json skips only this seed. The rest of
                    // the tenant's seeds continue.
                    if (exportGroupToSeed == null)
                    {
                        Console.WriteLine("ExportGroups not found for Tenant #" + tenant.Id);
                        Console.WriteLine("Skipping ExportBuilder Seeding for RenlaRenId # " + seed.RenlaRenId);
                        continue;
                    }

                    var newExportGroup = new ExportGroups
                    {
                        TenantsId = tenant.Id,
                        CreatedById = createdByUserId,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        RenlaRenId = seed.ExportGroupRenlaRenId,
                        Name = exportGroupToSeed.Name,
                        Description = string.Empty,
                        IsPublic = true,
                        Active = true,
                        UUID = Guid.NewGuid().ToString()
                    };

                    await _atlasDataRepository.AddOrUpdate(newExportGroup, cancellationToken);
                    // The new group is reused for later seeds with the same ExportGroupRenlaRenId,
                    // because the lookup above queries the repository again for each seed.
                    exportGroup = newExportGroup;
                }

                // If no module matches seed.ModuleId, module is null and module.Id below throws.
                // The outer catch then logs and rethrows, ending this tenant's job.
                var module = await _atlasDataRepository.Read<Module>(null, cancellationToken)
                    .Where(x => x.RenlaRenId == seed.ModuleId)
                    .Select(x => new { x.Id, x.RenlaRenInformalName })
                    .FirstOrDefaultAsync(cancellationToken);

                // Create the Export Builder Configuration
                var exportBuilderConfig = new ExportBuilderConfigs
                {
                    TenantsId = tenant.Id,
                    IsPublic = true,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = createdByUserId,
                    Title = seed.Title,
                    Description = seed.Description,
                    ModuleId = module.Id,
                    Status = seed.Status,
                    ExportType = seed.ExportType,
                    ExportGroupId = exportGroup.Id,
                    RenlaRenId = seed.RenlaRenId,
                    TemplateMappings = JsonConvert.SerializeObject(seed.TemplateMappings)
                };

                // Save the Export Builder Configuration
                await _atlasDataRepository.AddOrUpdate(exportBuilderConfig, cancellationToken);

                // Read in the template file bytes for the export and save it to the file storage service
                var templateFileBytes = await File.ReadAllBytesAsync(
                    Path.Combine("Launcher", "Seed", "ExportBuilderSeedTemplates",
                        seed.TemplateFile),
                    cancellationToken);

                // File.ReadAllBytesAsync throws on a missing file, so this branch is reached only
                // for an empty file.
                if (templateFileBytes.Length == 0)
                {
                    Console.WriteLine("Template file not found or empty for Tenant #" + tenant.Id);
                    Console.WriteLine("Skipping ExportBuilder Seeding for RenlaRenId # " + seed.RenlaRenId);
                    continue;
                }

                // Save the template file to the file storage service
                try
                {
                    var stream = new MemoryStream(templateFileBytes);

                    // The form field name is the seed title and the file name is the template file
                    // name. The MIME type below is derived from that file name. For example,
                    // "Audit.DOCX" lower-cases to ".docx" and maps to the wordprocessingml type;
                    // an unlisted extension falls back to application/octet-stream.
                    var templateFile = new FormFile(stream, 0, stream.Length, seed.Title,
                        seed.TemplateFile);
                    // The file is stored under the export group's id and the module's informal
                    // name.
                    var uploadResponse = await _fileStorageService.UploadFile(exportGroup.Id, module.RenlaRenInformalName,
                        templateFile, true);

                    // ParentId relies on the first save having assigned exportBuilderConfig.Id.
                    var fileOptions = new FileCreateModel
                    {
                        ParentId = exportBuilderConfig.Id,
                        ParentModule = module.RenlaRenInformalName,
                        Size = templateFile.Length,
                        MimeType = Path.GetExtension(templateFile.FileName).ToLowerInvariant() switch
                        {
                            ".pdf" => "application/pdf",
                            ".doc" => "application/msword",
                            ".xls" => "application/vnd.ms-excel",
                            ".json" => "application/json",
                            ".html" => "text/html",
                            ".htm" => "text/html",
                            ".txt" => "text/plain",
                            ".docx" =>
                                "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
                            ".xlsx" => "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                            ".xml" => "application/xml",
                            _ => "application/octet-stream"
                        },
                        FileHash = uploadResponse.FileHash,
                        TrustedDisplayName = uploadResponse.TrustedDisplayName,
                        TrustedStorageName = uploadResponse.TrustedStorageName,
                        FullPath = uploadResponse.FullPath,
                        UploadDate = DateTime.UtcNow,
                        ShaHash = uploadResponse.ShaHash,
                        IsPublic = true
                    };

                    var fileResponse = await _fileStorageService.Create(fileOptions);

                    // A second save links the stored file to the configuration once the file
                    // record exists.
                    exportBuilderConfig.TemplateFileId = fileResponse.Id;
                    await _atlasDataRepository.AddOrUpdate(exportBuilderConfig, cancellationToken);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(
                        $"Error processing template for Tenant #{tenant.Id}, RenlaRenId #{seed.RenlaRenId}: {ex.Message}");
                    // Rethrowing stops the remaining seeds for this tenant. Configurations already
                    // saved stay in place.
                    throw;
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error processing templates for Tenant #{tenant.Id}: {ex.Message}");
            throw;
        }

        Console.WriteLine("Export Builder Templates initialized for Tenant #" + tenant.Id);
    }
    }
}
