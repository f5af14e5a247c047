/*
 * Sets visibility and child access records for newly added permission-bearing records across an EF
 * Core save. Before the save, each added IEntity that is also IAccessPermissions becomes public
 * unless IRbacService finds its parent record non-public, in which case it is queued. After a
 * successful save, the queued entries of that context get child records and are dropped; a failed
 * save drops them unprocessed. The queue is shared by every save this interceptor sees and is
 * guarded by a reader-writer lock.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;
using Atlas.Application.Entities;
using atlas.Helpers;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.Entities.EntityContracts;
using Atlas.Providers;
using Atlas.ServiceContracts;
namespace Atlas.Repositories;

/// <summary>
/// A queue item that pairs a tracked entry with whether its child access records have been handled;
/// originalState holds the state at the time it was queued.
/// </summary>
public class ProcessEntities
{
    public bool processedAccessPermissions { get; set; }
    public EntityState originalState { get; set; }
    public EntityEntry entry;
}

public class EntityCrudInterceptor : ISaveChangesInterceptor
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ILogger<EntityCrudInterceptor> _logger;
    private readonly List<ProcessEntities> _entitiesToProcess;

    /// <summary>
    /// Guards _entitiesToProcess: readers take the read lock to copy it, and writers take the write
    /// lock to add or remove.
    /// </summary>
    protected ReaderWriterLockSlim rwLock = new ();

#region Constructors

    public EntityCrudInterceptor(IServiceProvider serviceProvider, ILogger<EntityCrudInterceptor> logger)
    {
        _serviceProvider = serviceProvider;
        _entitiesToProcess = new List<ProcessEntities>();
        _logger = logger;
    }

#endregion

#region SaveChanges

    public async ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        await ProcessOnCreate(eventData);
        return result;
    }

    /// <summary>
    /// Runs the same pre-save work as the async overload by blocking on it, so a synchronous
    /// SaveChanges queues entries the same way.
    /// </summary>
    public InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
    {
        ProcessOnCreate(eventData).ConfigureAwait(false).GetAwaiter().GetResult();

        return result;
    }

    /// <summary>
    /// Child records are created only after the commit, once a store-generated Id has been written
    /// back to the entity that ProcessAfterCreate reads.
    /// </summary>
    public async ValueTask<int> SavedChangesAsync(
        SaveChangesCompletedEventData eventData,
        int result,
        CancellationToken cancellationToken = default)
    {
        if (_entitiesToProcess.Count == 0)
        {
            return result;
        }

        await ProcessAfterCreate(eventData.Context);

        return await new ValueTask<int>(result);
    }

    public int SavedChanges(SaveChangesCompletedEventData eventData, int result)
    {
        if (_entitiesToProcess.Count == 0)
        {
            return result;
        }
        ProcessAfterCreate(eventData.Context).ConfigureAwait(false).GetAwaiter().GetResult();

        return result;
    }

    /// <summary>
    /// Drops this context's queued entries, handled or not, because their rows were not saved.
    /// </summary>
    public void SaveChangesFailed(DbContextErrorEventData eventData)
    {
        RemoveForContext(eventData.Context);
    }

    public Task SaveChangesFailedAsync(DbContextErrorEventData eventData, CancellationToken cancellationToken = default)
    {
        RemoveForContext(eventData.Context);
        return Task.CompletedTask;
    }

#endregion

#region BlockingProcessingMethods

    /// <summary>
    /// Creates child access records for every queued entity not yet handled.
    /// </summary>
    public Task ProcessAfterCreate() => ProcessAfterCreate(null);

    /// <summary>
    /// Creates child access records for every queued entity of the given context (all contexts
    /// when null) not yet handled. A failure is logged rather than thrown, because the data is
    /// already committed.
    /// </summary>
    private async Task ProcessAfterCreate(DbContext? context)
    {
        try
        {
            if (_entitiesToProcess.Count == 0)
            {
                return;
            }

            // Create a new service scope to ensure the DbContext is active
            await using var scope = _serviceProvider.CreateAsyncScope();
            var rbacService = scope.ServiceProvider.GetService<IRbacService>();
            List<ProcessEntities> pending;
            // The list is copied under the lock and processed outside it, so the lock is not held
            // across the awaited RBAC calls; ReaderWriterLockSlim must be released on the thread
            // that took it.
            rwLock.EnterReadLock();
            try
            {
                pending = _entitiesToProcess
                    .Where(x => !x.processedAccessPermissions && (context == null || x.entry?.Context == context)).ToList();
            }
            finally
            {
                rwLock.ExitReadLock();
            }
            foreach (var updateProcessing in pending)
            {
                if (!updateProcessing.processedAccessPermissions)
                {
                    if (updateProcessing.entry?.Entity is IAccessPermissions entity && updateProcessing.entry?.Entity is IEntity)
                    {
                        if (!string.IsNullOrEmpty(entity.ParentModule) && !entity.IsPublic)
                        {
                            var type =  entity.GetType();
                            // The module id comes from ModuleDefinition.GetModuleId on
                            // ParentModule and is passed with ParentId, the runtime type and the
                            // new Id. The entry is marked before the await; entries that are
                            // public or have no parent module are also just marked.
                            updateProcessing.processedAccessPermissions = true;
                            await rbacService!.CreateChildRecords(ModuleDefinition.GetModuleId(entity.ParentModule), entity.ParentId, type, entity.Id);
                        }
                        else
                        {
                            updateProcessing.processedAccessPermissions = true;
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in EntityCrudInterceptor.ProcessAfterCreate: {ExceptionMessage}", e.Message);
        }
        // This runs after the catch as well, so entries marked before a failure are still removed
        // from the queue.
        RemoveProcessed();
    }

    /// <summary>
    /// Only added entries that map to a table and implement both IEntity and IAccessPermissions are
    /// considered.
    /// </summary>
    public async Task ProcessOnCreate(DbContextEventData eventData)
    {
        if (eventData.Context == null)
        {
            return;
        }
        var entries = eventData.Context.ChangeTracker.Entries()
            .Where(e => e.State == EntityState.Added &&
                        e.Metadata.GetTableName() != null &&
                        e?.Entity is IEntity &&
                        e?.Entity is IAccessPermissions)
            .ToList();
        if (!entries.Any())
        {
            return;
        }

        // Create a new service scope to ensure the DbContext is active
        await using var scope = _serviceProvider.CreateAsyncScope();
        var rbacService = scope.ServiceProvider.GetService<IRbacService>();
        foreach (var entry in entries)
        {
            if (entry == null) continue;
            if (entry.State != EntityState.Added) continue;
            var create = entry.Entity as IAccessPermissions;
            if (create is not IEntity) continue;
            // Each record starts public, so one with an empty ParentModule stays public whatever
            // value it was created with; a parent check that returns false queues it for child
            // records.
            create!.IsPublic = true;

            if (!string.IsNullOrEmpty(create.ParentModule))
            {
                create.IsPublic = await rbacService!.GetIsPublicForRecord(ModuleDefinition.GetModuleId(create.ParentModule!), create.ParentId);
                if (!create.IsPublic) AddEntry(entry, EntityState.Added);
            }
        }
    }

    #endregion

    #region CustomMethods

    protected void AddEntry(EntityEntry entry, EntityState state)
    {
        try
        {
            rwLock.EnterWriteLock();
            _entitiesToProcess.Add(new ProcessEntities()
            {
                processedAccessPermissions = false,
                originalState = state,
                entry = entry
            });
        }
        finally
        {
            rwLock.ExitWriteLock();
        }
    }

    /// <summary>
    /// The loop walks a copy because removing items from the list being enumerated would throw.
    /// Only entries flagged as handled are removed.
    /// </summary>
    protected void RemoveProcessed()
    {
        try
        {
            rwLock.EnterWriteLock();
            var newList = new List<ProcessEntities>(_entitiesToProcess);

            foreach (var entity in newList)
            {
                if (entity.processedAccessPermissions )
                {
                    _entitiesToProcess.Remove(entity);
                }
            }
        }
        finally
        {
            rwLock.ExitWriteLock();
        }
    }

    private void RemoveForContext(DbContext? context)
    {
        rwLock.EnterWriteLock();
        try
        {
            _entitiesToProcess.RemoveAll(x => x.entry?.Context == context);
        }
        finally
        {
            rwLock.ExitWriteLock();
        }
    }

    #endregion

}
