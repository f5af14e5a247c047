/*
 * Prepares the database at startup: it applies migrations, then lets one instance at a time run
 * seeding and post-seed cleanup under a lock row kept in DatabaseVirtualLocks. PrepareDatabase
 * resolves a context, a user manager and a tenant service from one scope into static fields, and
 * the other methods read those fields, so they work only while PrepareDatabase is running. The
 * instance that gets the lock seeds. It then deletes the lock on success, or marks it expired on
 * failure and rethrows. Other instances poll each minute until the lock row disappears, or take
 * over seeding once the lock has expired. Seeding creates tenants, global roles and the admin
 * first. Then, for each tenant, it seeds tenant data and, on SQL Server only, deletes duplicate
 * rows, keeping the lowest Id in each group.
 */
using atlas.Models;
using Atlas.Launcher.Seed;
using Microsoft.AspNetCore.Identity;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Extensions.Caching.Memory;
using Atlas.ServiceContracts;

namespace Atlas.Launcher;

public static class DatabaseValidator
{
    /// <summary>
    /// Name of the single lock row that all instances share; every lock row this class creates also
    /// stores it in AdditionalContext.
    /// </summary>
    private const string SeedLockName = "SeedLock";
    /// <summary>
    /// Reassigned on each PrepareDatabase call and used by every method below for lock reads, lock
    /// writes and all the dedupe SQL. It belongs to the scope created in PrepareDatabase, so it is
    /// usable only until that scope is disposed at the end of the call.
    /// </summary>
    private static           ATLASDbContext                _context;
    /// <summary>
    /// Resolved from the same scope as _context; SeedDatabase passes it to the global admin
    /// seeding.
    /// </summary>
    private static           UserManager<atlasUser>        _userManager;
    /// <summary>
    /// Resolved from the scope in PrepareDatabase; per-tenant seeding resolves its own
    /// ITenantService from a fresh scope instead.
    /// </summary>
    private static           ITenantService                _tenantService;

    /// <summary>
    /// function that finds the seeding method, sets the dependencies to the global vars, and kicks off the process
    /// calls the seeding function
    /// </summary>
    public static async Task PrepareDatabase(IServiceProvider serviceProvider, IConfiguration configuration, CancellationToken cancellationToken = default)
    {
        // This one scope supplies the shared static services; the finally block disposes it
        // whether seeding succeeds, fails or is waited out.
        var scope = serviceProvider.CreateAsyncScope();
        try
        {
            _context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            // Every instance runs migration before it queries the lock, whether or not it later
            // seeds.
            await MigrationManager.ManageMigrations(_context);
            _userManager = scope.ServiceProvider.GetRequiredService<UserManager<atlasUser>>();
            _tenantService = scope.ServiceProvider.GetRequiredService<ITenantService>();
            // Only an instance that gets true seeds here. False covers three cases: a live lock
            // held elsewhere, a failed insert and a failed renewal.
            if (await TryAcquireLock(SeedLockName)) // acquired lock
            {
                // run seeding method
                try
                {
                    // Receives the root provider rather than the scope, so SeedDatabase can create
                    // a separate scope for each tenant.
                    await SeedDatabase(serviceProvider, cancellationToken);
                    // The lock is deleted only after seeding completes; waiters treat a missing
                    // row as the sign that seeding is done.
                    await ReleaseLock(SeedLockName);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"{DateTime.UtcNow}: Error seeding database: {ex.Message}. Exiting container.");
                    // The lock is marked expired before rethrowing so that waiters take it over at
                    // their next poll instead of waiting up to fifteen minutes for it to expire.
                    await ExpireLock(SeedLockName);
                    // The original exception is kept as the inner exception of the one the caller
                    // receives.
                    throw new Exception("Error seeding database", ex);
                }
            }
            else // didn't acquire lock
            {
                // Returns once the lock row is gone, or after this instance has taken over an
                // expired lock and seeded itself.
                await WaitForLockRelease(SeedLockName, serviceProvider, cancellationToken);
            }
        }
        finally
        {
            await scope.DisposeAsync();
        }
    }

    /// <summary>
    /// Global data is seeded once, then each tenant is processed in turn. Tenant ids are read after
    /// SeedTenantsAsync, so tenants it just created are included. An exception from any seeding
    /// step stops the loop and reaches the caller, which expires the lock. The dedupe methods catch
    /// and log their own errors instead.
    /// </summary>
    private static async Task SeedDatabase(IServiceProvider serviceProvider, CancellationToken cancellationToken)
    {
        await SeedingUtilities.SeedTenantsAsync(_context, cancellationToken);
        await SeedingUtilities.SeedGlobalRolesAsync(_context, cancellationToken);
        await SeedingUtilities.SeedOrResetGlobalAdminAsync(_context, _userManager, cancellationToken);

        var tenants = await _context.Tenants.Select(x => x.Id).ToListAsync(cancellationToken);
        foreach (var tenantId in tenants)
        {
            // Each tenant gets its own scope, context and tenant service, disposed when the
            // iteration ends, so entities tracked for one tenant are not carried into the next.
            await using var scope = serviceProvider.CreateAsyncScope();
            var structureContext = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            var tenantService = scope.ServiceProvider.GetRequiredService<ITenantService>();
            await tenantService.SeedTenantDataAsync(tenantId, cancellationToken);

            await SeedingUtilities.SeedRisksAsync(structureContext, tenantId, cancellationToken);
            await SeedingUtilities.SeedRiskModelsAsync(structureContext, tenantId, cancellationToken);
            await SeedingUtilities.SeedTagsAsync(structureContext, tenantId, cancellationToken);
            await SeedingUtilities.MigrateDashboards(structureContext, tenantId, cancellationToken);
            // The dedupe and migration statements below are T-SQL: they run on SQL Server only.
            if (!_context.Database.IsSqlServer())
            {
                Console.WriteLine($"Seeding completed for Tenant #{tenantId}");
                // On other providers the tenant is finished here: dedupe, custom field migration
                // and SetMigratedFormTab are all skipped.
                continue;
            }
            // The dedupe steps run after this tenant's seeding calls, so they see the rows those
            // calls wrote.
            await RemoveTagDupesAsync(tenantId, cancellationToken);
            await RemoveMetadataDupesAsync(tenantId, cancellationToken);
            await RemoveModuleDupesAsync(tenantId, cancellationToken);
            await RemoveFormFieldDupesAsync(tenantId, cancellationToken);
            await RemoveComplianceSettingsAsync(tenantId, cancellationToken);
            await RemoveComplianceSettingsFieldGroupsAsync(tenantId, cancellationToken);
            await RemoveRiskDupesAsync(tenantId, cancellationToken);
            // Takes no tenant id, yet it is called again for every tenant on SQL Server.
            await SeedingUtilities.MigrateCustomFields(structureContext, cancellationToken);
            // Touches rows of all tenants on every iteration. Repeating it gives the same result,
            // because it only sets flags to 1.
            await SetMigratedFormTab(cancellationToken);
            Console.WriteLine($"Seeding completed for Tenant #{tenantId}");
        }
    }

    /// <summary>
    /// Ranks Tags rows by Id within each (Title, TagType, tenantsid) group and deletes every row
    /// ranked above 1 in the given tenant. For example, Ids 5, 9 and 12 that share a title and type
    /// in one tenant rank 1, 2 and 3, so 9 and 12 are deleted.
    /// </summary>
    private static async Task RemoveTagDupesAsync(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            // The ranking subquery covers the whole table, and the outer TenantsId filter limits
            // deletion to this tenant. Because the partition includes tenantsid, a group never
            // spans tenants.
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom Tags\nwhere Id in (\n    select m2.Id\n    from (\n        select m3.*, rank() over (partition by m3.Title, m3.TagType, m3.tenantsid order by m3.id) AS rank\n        from Tags AS m3\n        ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0", new SqlParameter("0", tenantId));
            // Nothing is logged when no duplicates exist.
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} tags duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            // Errors are logged and swallowed, so a failing cleanup never stops seeding or the
            // lock release that follows.
            Console.WriteLine($"Failed to remove Duplicates for tags in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Same pattern as the tags cleanup, grouping by field, module, value and tenantsid; rows that
    /// differ in any one of these are all kept.
    /// </summary>
    private static async Task RemoveMetadataDupesAsync(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom Metadata\nwhere Id in (\n    select m2.Id\n    from (\n        select m3.*, rank() over (partition by m3.field, m3.module, m3.value, m3.tenantsid order by m3.id) AS rank\n        from Metadata AS m3\n        ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} metadata duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for metadata in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Cleans three tables in order: FormFieldChoice, then FormTab, then FormField. Each has its
    /// own try block, so a failure in one still lets the next run.
    /// </summary>
    private static async Task RemoveFormFieldDupesAsync(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            // Choices are grouped by formfieldid, value and tenantsid.
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom formfieldchoice\nwhere Id in (\n    select m2.Id --, count(*) over ()\n    from (\n        select m3.*, rank() over (partition by m3.formfieldid, m3.value, m3.tenantsid order by m3.id) AS rank\n        from formfieldchoice AS m3\n    ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0;", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} FormFieldChoice duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for FormFieldChoice in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }

        try
        {
            // Tabs are grouped by moduleid and renlarenname, so tabs with the same renlarenname
            // under different modules both survive.
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom formtab\nwhere Id in (\n    select m2.Id --, count(*) over ()\n    from (\n        select m3.*, rank() over (partition by m3.moduleid, m3.renlarenname, m3.tenantsid order by m3.id) AS rank\n        from formtab AS m3\n    ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0;", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} FormTab duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for FormTab in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }

        try
        {
            // Fields are grouped by formtabid and renlarenname within the tenant.
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom formfield\nwhere Id in (\n    select m2.Id --, count(*) over ()\n    from (\n        select m3.*, rank() over (partition by m3.formtabid, m3.renlarenname, m3.tenantsid order by m3.id) AS rank\n        from formfield AS m3\n    ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0;", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} FormField duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for FormField in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    private static async Task RemoveModuleDupesAsync(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            // Module rows are matched on renlarenname and tenant only, so two modules with the
            // same renlarenname keep only the lowest Id.
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom Module\nwhere Id in (\n    select m2.Id --, count(*) over ()\n    from (\n        select m3.*, rank() over (partition by m3.renlarenname, m3.tenantsid order by m3.id) AS rank\n        from Module AS m3\n    ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0;", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} module duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for Modules in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Groups ComplianceSettings rows by title alone within the tenant, with the same rank pattern
    /// as the tags cleanup.
    /// </summary>
    private static async Task RemoveComplianceSettingsAsync(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync("delete\nfrom ComplianceSettings\nwhere Id in (\n    select m2.Id --, count(*) over ()\n    from (\n        select m3.*, rank() over (partition by m3.title, m3.tenantsid order by m3.id) AS rank\n        from ComplianceSettings AS m3\n    ) AS m2\n    where m2.rank <> 1\n) and TenantsId = @0;", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} ComplianceSettings duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for ComplianceSettings in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Groups by formfieldid and ComplianceSettingsId within the tenant; SeedDatabase calls it
    /// after the ComplianceSettings cleanup.
    /// </summary>
    private static async Task RemoveComplianceSettingsFieldGroupsAsync(int tenantId, CancellationToken cancellationToken)
    {
        try
        {
            var recordsAffected =
                await _context.Database.ExecuteSqlRawAsync("delete\n    from ComplianceSettingsFieldGroups\nwhere Id in (\n    select m2.Id --, count(*) over ()\nfrom (\n    select m3.*, rank() over (partition by m3.formfieldid, m3.ComplianceSettingsId, m3.tenantsid order by m3.id) AS rank\nfrom ComplianceSettingsFieldGroups AS m3\n    ) AS m2\nwhere m2.rank <> 1\n    )and TenantsId = @0;", new SqlParameter("0", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} ComplianceSettingFieldGroupss duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for ComplianceSettingFieldGroups in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    private static async Task RemoveRiskDupesAsync(int tenantId, CancellationToken cancellationToken)
    {
        // Groups with a single row never match the join, because of the count greater than one.
        // For example, take Ids 3, 7 and 8 with the same title and ModelType in one tenant: 3 is
        // the group minimum and 7 is referenced by Risks, so only 8 is deleted. Unlike the other
        // cleanups, this one names its parameter @tenantId.
        try
        {
            // Deletes the rows of a duplicated (title, ModelType, TenantsId) group other than the
            // lowest Id. Rows still referenced by RiskMatrix, Risks or ThreatModels are also kept.
            var recordsAffected = await _context.Database.ExecuteSqlRawAsync(
            """
            delete 
            from RiskModels
            where Id in (
                select id 
                from RiskModels rm
                join (
                    select title, ModelType, TenantsId, count(*) as count
                    from RiskModels
                    group by title, modeltype, TenantsId
                    having count(tenantsid) > 1
                ) as dups on dups.title = rm.Title and dups.ModelType = rm.ModelType and dups.TenantsId = rm.TenantsId
                where id not in (select parentModelId from RiskMatrix) 
                and id not in (select ParentRiskModelId from Risks) 
                and id not in (select ParentRiskModelId from ThreatModels)
                and id not in (select min(Id) from RiskModels group by title, modeltype, TenantsId)
            ) and TenantsId = @tenantId
            """
            , new SqlParameter("tenantId", tenantId));
            if (recordsAffected > 0)
            {
                Console.WriteLine($"Removing {recordsAffected} RiskModels duplicates found after the startup seeding operation completed.");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Failed to remove Duplicates for RiskModels in tenant {tenantId}");
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Runs without a tenant filter or error handling. A failure here propagates up and aborts
    /// seeding, which expires the lock and throws.
    /// </summary>
    private static async Task SetMigratedFormTab(CancellationToken cancellationToken)
    {
        // Matches a fixed RenlaRenId value across every tenant; rows already set to 1 keep their
        // value.
        await _context.Database.ExecuteSqlRawAsync(
            """
                update FormTab
                set HasFormFields = 1
                from FormTab
                where RenlaRenId = 'migratedCustomFields'
            """, cancellationToken);

        // Every FormField linked to a custom field becomes editable, again across all tenants.
        await _context.Database.ExecuteSqlRawAsync(
            """
                update FormField
                set IsEditable = 1
                from FormField
                where CustomFieldId is not null
            """, cancellationToken);
    }

    /// <summary>
    /// Tries to acquire a lock in the database.
    /// Writes any errors to console.
    /// </summary>
    private static async Task<bool> TryAcquireLock(string lockName)
    {
        // look for lock in database
        var lockEntry = await _context.DatabaseVirtualLocks.AsNoTracking().FirstOrDefaultAsync(x => x.LockName == lockName);
        // lock does not exist
        if (lockEntry is null)
        {
            // create and save lock
            Console.WriteLine($"{DateTime.UtcNow}: Acquiring Database Virtual Lock: '{lockName}'.");
            // Any failure of the insert counts as not acquiring the lock, so the caller waits
            // instead of seeding.
            try
            {
                // The lock expires fifteen minutes after it is acquired. If seeding runs longer,
                // waiters see it as expired and may try to take it over. AcquiredBy records this
                // machine, and ReleaseLock and ExpireLock match on it.
                DatabaseVirtualLock newLock = new()
                {
                    LockName = lockName,
                    AcquiredAt = DateTime.UtcNow,
                    ExpiresAt = DateTime.UtcNow.AddMinutes(15),
                    AcquiredBy = Environment.MachineName,
                    ResourceUnderLock = "DatabaseValidator",
                    AdditionalContext = SeedLockName
                };
                _context.DatabaseVirtualLocks.Add(newLock);
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Error acquiring Database Virtual Lock: '{lockName}': {ex.Message}");
                // Removes the failed Added entity from the shared context, so a later
                // SaveChangesAsync does not try to insert it again.
                _context.ChangeTracker.Clear();
                return false;
            }
            return true;
        }

        // expired lock found
        else if (lockEntry.ExpiresAt < DateTime.UtcNow)
        {
            // Example: with ExpiresAt at 10:00, a check at 10:01 takes this branch, while a check
            // at 09:59 falls to the held branch.
            Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' is expired. Acquiring and resetting.");
            lockEntry.AcquiredAt = DateTime.UtcNow;
            lockEntry.ExpiresAt = DateTime.UtcNow.AddMinutes(15);
            lockEntry.AcquiredBy = Environment.MachineName;
            // The entry was read with AsNoTracking, so it is attached and marked Modified to make
            // SaveChangesAsync write the new times and owner.
            _context.DatabaseVirtualLocks.Attach(lockEntry);
            _context.Entry(lockEntry).State = EntityState.Modified;
            try
            {
                await _context.SaveChangesAsync();
                Console.WriteLine($"{DateTime.UtcNow}: Expired Database Virtual Lock '{lockName}' updated successfully.");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{DateTime.UtcNow}: Failed to renew expired Database Virtual Lock '{lockName}': {ex.Message}");
                // Drops the attached entry, so the shared context keeps no pending update after
                // the failed renewal.
                _context.ChangeTracker.Clear();
                return false;
            }
            return true;
        }

        // lock exists and is not expired
        else
        {
            // A live lock returns false even when this same machine holds it, because the owner is
            // not compared here.
            Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' is already held by {lockEntry.AcquiredBy}.");
        }
        return false;
    }

    /// <summary>
    /// Releases a lock in the database.
    /// </summary>
    private static async Task ReleaseLock(string lockName)
    {
        Console.WriteLine($"{DateTime.UtcNow}: Releasing Database Virtual Lock '{lockName}'.");
        // This read is tracked, unlike the others, because Remove needs a tracked entity. Only this
        // machine's lock is deleted, not one a waiter took over after it expired.
        DatabaseVirtualLock? lockEntry = await _context.DatabaseVirtualLocks.FirstOrDefaultAsync(x => x.LockName == lockName && x.AcquiredBy == Environment.MachineName);
        // If another machine has taken the lock over after it expired, no row matches, and only a
        // message is written.
        if (lockEntry is not null)
        {
            _context.DatabaseVirtualLocks.Remove(lockEntry);
            await _context.SaveChangesAsync();
        }
        else
        {
            Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' was not found while attempting to release.");
        }
    }

    /// <summary>
    /// Marks a lock as expired so that a waiting instance takes it over at its next poll.
    /// </summary>
    private static async Task ExpireLock(string lockName)
    {
        Console.WriteLine($"{DateTime.UtcNow}: Expiring Database Virtual Lock '{lockName}'.");
        // Clears entities left by the failed seeding, so the SaveChangesAsync below writes only
        // the expiry and not partial seed changes.
        _context.ChangeTracker.Clear();
        // This read is tracked, so the change to ExpiresAt is detected without Attach.
        DatabaseVirtualLock? lockEntry = await _context.DatabaseVirtualLocks.FirstOrDefaultAsync(x => x.LockName == lockName && x.AcquiredBy == Environment.MachineName);
        // If no lock row belongs to this machine, nothing is written.
        if (lockEntry is not null)
        {
            // Setting ExpiresAt to the current time makes a waiter's later ExpiresAt < UtcNow
            // check true.
            lockEntry.ExpiresAt = DateTime.UtcNow;
            await _context.SaveChangesAsync();
        }
    }

    /// <summary>
    /// Waits for a lock to be released.
    /// </summary>
    private static async Task WaitForLockRelease(string lockName, IServiceProvider serviceProvider, CancellationToken cancellationToken)
    {
        Console.WriteLine($"{DateTime.UtcNow}: Waiting for Database Virtual Lock '{lockName}' to be released.");
        // Polls with no limit. The loop ends only by break, by a rethrown seeding error, or by
        // cancellation of the token, which throws from the query or from Task.Delay.
        while (true)
        {
            // Reads untracked on each pass, so it gets the row's current values and not a
            // previously tracked instance.
            DatabaseVirtualLock? lockEntry = await _context.DatabaseVirtualLocks.AsNoTracking().FirstOrDefaultAsync(x => x.LockName == lockName, cancellationToken);
            if (lockEntry is null) // lock was released normally
            {
                Console.WriteLine($"{DateTime.UtcNow}: Database Virtual Lock '{lockName}' has been released.");
                // A missing row means the holder released the lock, so this instance returns
                // without seeding.
                break;
            }
            else if (lockEntry.ExpiresAt < DateTime.UtcNow) // lock has expired
            {
                Console.WriteLine($"{DateTime.UtcNow}: Expired Database Virtual Lock '{lockName}' was encountered while waiting for lock to be released. Assuming leader crashed during seeding. Attempting to acquire lock and run seeding.");
                // Only a waiter for which TryAcquireLock returns true seeds here; the others keep
                // polling.
                if (await TryAcquireLock(lockName))
                {
                    try
                    {
                        await SeedDatabase(serviceProvider, cancellationToken);
                        await ReleaseLock(lockName);
                        // The loop is left only after seeding and release have both succeeded.
                        break;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"{DateTime.UtcNow}: Error seeding database: {ex.Message}. Exiting container.");
                        // Expires by the constant SeedLockName rather than lockName. The two are
                        // the same, since the only caller passes SeedLockName.
                        await ExpireLock(SeedLockName);
                        throw new Exception("Error seeding database", ex);
                    }
                }
                else
                {
                    Console.WriteLine($"{DateTime.UtcNow}: Failed to renew expired Database Virtual Lock '{lockName}' after encountering it while waiting for lock to be released. Another process likely beat us to it.");
                }
            }
            // Also reached when the lock is held or a takeover failed; cancelling the token throws
            // here instead of waiting the full minute.
            await Task.Delay(TimeSpan.FromMinutes(1), cancellationToken);
        }
    }
}
