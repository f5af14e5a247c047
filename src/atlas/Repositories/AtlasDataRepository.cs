using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Exceptions;
using Atlas.Application.Services;
using Atlas.Models.Contracts;
using Atlas.Providers;
using Atlas.RepositoryContracts;
using Atlas.Utilities;
using LinqKit;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using OneOf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Repositories;

/// <summary>
///     Generic data repository.
///     <para>You can only plug <see cref="IEntity" /> type data.</para>
/// </summary>
public sealed class AtlasDataRepository : IAtlasDataRepository
{
    public event QueryEventDelegate? QueryEvent;

    /// <summary>
    ///     Event occurs on delete actions.
    /// </summary>
    public event DeleteEventDelegate? DeleteEvent;

    /// <summary>
    ///     Event occurs on create / update actions.
    /// </summary>
    public event CreateOrUpdateEventDelegate? CreateOrUpdateEvent;

    private readonly ATLASDbContext _atlasDbContext;
    private readonly TablePropertyCache _tablePropertyCache;
    private readonly IDataPermissions _dataPermissions;
    private readonly RequestContext _requestContext;
    private readonly ILogger<AtlasDataRepository> _logger;
    private const string ErrorByUserIdFormatString = "{Error} by {UserId}";

    public AtlasDataRepository(ATLASDbContext atlasDbContext, TablePropertyCache tablePropertyCache,
        RequestContextAccessor requestContextAccessor, ILogger<AtlasDataRepository> logger)
    {
        _requestContext = requestContextAccessor.RequestContext;
        _atlasDbContext = atlasDbContext;
        _tablePropertyCache = tablePropertyCache;
        _logger = logger;

        // DataPermissions receives this repository, so its permission queries run on the same
        // context and request tenant.
        _dataPermissions = new DataPermissions(this, _requestContext);
    }

    public ATLASDbContext GetDbContext()
    {
        return _atlasDbContext;
    }

    /// <summary>
    /// Returns null when a transaction is already open on the context. The caller then does not own
    /// it and must not commit, roll back or dispose it; the outer owner decides the outcome.
    /// </summary>
    public async Task<IDbContextTransaction?> GetTransactionAsync()
    {
        if (_atlasDbContext.Database.CurrentTransaction is not null)
        {
            return null;
        }

        return await _atlasDbContext.Database.BeginTransactionAsync();
    }

    public async Task ExecuteInTransactionAsync(Func<Task> operation)
    {
        // The execution strategy may rerun the whole delegate after a transient failure. The
        // transaction is therefore begun inside the delegate, and the operation must be safe to
        // run more than once.
        var strategy = _atlasDbContext.Database.CreateExecutionStrategy();

        await strategy.ExecuteAsync(async () =>
        {
            var transaction = await GetTransactionAsync();

            try
            {
                await operation();
                // Only commits when this call opened the transaction. When it joined an outer one,
                // the work stays pending until that owner commits.
                if (transaction is not null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Failed to execute within a transaction");
                if (transaction is not null)
                {
                    await transaction.RollbackAsync();
                }

                // Rethrows after the rollback so the execution strategy can decide whether to
                // retry and the caller still sees the failure.
                throw;
            }
            finally
            {
                if (transaction is not null)
                {
                    await transaction.DisposeAsync();
                }
            }
        });
    }

    /// <summary>
    ///     Generic method used to get the data set from the provided database.
    /// </summary>
    /// <typeparam name="TU">A DB set of known provided type which implements <see cref="IEntity" />.</typeparam>
    /// <returns>
    ///     A collection of data of generic type based on the provided type
    ///     in the method.
    /// </returns>
    public DbSet<TU>? GetTable<TU>()
        where TU : class,IEntity
    {
        // The cache is keyed by the type's full name string, so two entity types with the same
        // full name would share one entry.
        var func = _tablePropertyCache.CacheAndGet<ATLASDbContext>(typeof(TU).ToString());

        // The cast yields null when the cached property is not a DbSet of TU.
        return func.Invoke(_atlasDbContext) as DbSet<TU>;
    }

    public IEnumerable<IEntity>? GetTableFromType(Type type)
    {
        var func = _tablePropertyCache.CacheAndGet<ATLASDbContext>(type.ToString());

        return func.Invoke(_atlasDbContext) as IEnumerable<IEntity>;
    }

    /// <summary>
    ///     Generic method to read the collection of data from DB based on the provided predicate.
    /// </summary>
    /// <param name="predicate">
    ///     The predicate condition used to get the filtered
    ///     list of data.
    /// </param>
    /// <typeparam name="T">Any type which implements <see cref="IEntity" />.</typeparam>
    /// <returns>Collection of data from DB which passes the predicate.</returns>
    /// <exception cref="KeyNotFoundException">Raised when no tenant is set for the request.</exception>
    public IQueryable<T> Get<T>(IQueryable<T> predicate)
        where T : class,IEntity
    {
        // A request without a tenant is rejected before any query is built, so no unfiltered query
        // can leave this method.
        if (_requestContext is null || _requestContext.TenantId == 0)
        {
            throw new KeyNotFoundException();
        }

        // The tenant filter is applied first. The per-user permission filter is added on top of
        // it, only for types that have a module id above zero.
        var query = (predicate ?? _atlasDbContext.Set<T>()).Where(x => x.TenantsId == _requestContext.TenantId);


        if (ModuleDefinition.GetModuleIdByType(typeof(T)) > 0)
        {
            query = _dataPermissions.ForUser(query);
        }

        return query;
    }

    /// <summary>
    ///     Get collection of data without user permission.
    /// </summary>
    private IQueryable<T> GetWithoutPermissionFilter<T>()
        where T : class,IEntity
    {
        if (_requestContext is null || _requestContext.TenantId == 0)
        {
            throw new KeyNotFoundException();
        }

        var query = _atlasDbContext.Set<T>().Where(x => x.TenantsId == _requestContext.TenantId);

        return query;
    }

    /// <summary>
    /// Returns null both when no record with this id is visible to the user's tenant and permission
    /// filter, and when the lookup finds nothing; a record that is visible but not updatable throws
    /// UnauthorizedAccessException instead. The entity is tracked, so changes to it are saved by
    /// the next SaveChangesAsync.
    /// </summary>
    public async Task<T?> ReadRecordForUpdate<T>(int recordId, IQueryable<T>? predicate = null,
        Expression<Func<T, object>>[]? includeProperties = null, CancellationToken cancellationToken = default)
        where T : class,IEntity
    {
        // get the data
        var query = Get(predicate);
        // check if the query is null
        if (query is not null)
        {
            // filter the query by the provided id
            query = query.Where(x => x.Id == recordId);
            if (includeProperties != null)
            {
                foreach (var item in includeProperties)
                {
                    query = query.Include(item);
                }
            }

            var data = await query.FirstOrDefaultAsync(cancellationToken);

            // check if the data is not null
            if (data is not null)
            {
                // Update permission is checked only after the record is loaded, so a missing
                // record never reaches the permission check and yields null.
                if (await _dataPermissions.CanUpdate<T>(recordId, cancellationToken))
                {
                    return data;
                }

                var message = $"Unauthorized update attempt {typeof(T)} ID:{recordId}";
                _logger.LogError(ErrorByUserIdFormatString, message, _requestContext.UserId);
                throw new UnauthorizedAccessException(message);
            }

            return null;
        }

        return null;
    }

    /// <summary>
    ///     Will validate if the current context user has permission to update the records
    /// </summary>
    /// <param name="filter">
    ///     Expression to filter results
    /// </param>
    /// <param name="cancellationToken"></param>
    /// <typeparam name="T"></typeparam>
    public async Task<List<T>?> ReadAllRecordsForUpdate<T>(Expression<Func<T, bool>> filter,
        CancellationToken cancellationToken = default)
        where T : class,IEntity
    {
        // A missing filter is reported as KeyNotFoundException, the same as a missing tenant.
        if (_requestContext is null || _requestContext.TenantId == 0 || filter is null)
        {
            throw new KeyNotFoundException();
        }
        
        // get the data
        var query = GetWithoutPermissionFilter<T>();
        // check if the query is null
        if (query is null)
        {
            return null;
        }

        query = query.Where(filter);

        // An empty match returns null rather than an empty list, so callers must handle null.
        if (!await query.AnyAsync(cancellationToken))
        {
            return null;
        }

        var records = await query.ToListAsync(cancellationToken);

        var recordIds = records.Select(x => x.Id).ToList();

        // All-or-nothing: one record the user cannot update makes the whole call throw.
        var canUpdateAll = await _dataPermissions.CanUpdateAll<T>(recordIds, cancellationToken);

        if (canUpdateAll)
        {
            return records;
        }
        
        var message = $"Unauthorized update attempt {typeof(T)}";
        _logger.LogError("{Error} by {UserId}", message, _requestContext.UserId);
        throw new UnauthorizedAccessException(message);
    }

    /// <summary>
    ///     Generic method to read the collection of data from DB based on the provided predicate.
    /// </summary>
    /// <param name="predicate">
    ///     The predicate condition used to get the filtered
    ///     list of data.
    /// </param>
    /// <param name="cancellationToken">Enables cooperative cancellation between threads.</param>
    /// <typeparam name="T">Any type which implements <see cref="IEntity" />.</typeparam>
    /// <returns>Collection of data from DB which passes the predicate.</returns>
    /// <exception cref="KeyNotFoundException">Raised when no tenant is set for the request.</exception>
    public IQueryable<T> Read<T>(IQueryable<T>? predicate = null, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        if (_requestContext is null || _requestContext.TenantId == 0)
        {
            throw new KeyNotFoundException();
        }

        IQueryable<T> query;

        if (predicate is not null)
        {
            // AsNoTracking means results cannot be saved by editing them; use ReadRecordForUpdate
            // for records that will change.
            query = predicate.AsNoTracking().Where(x => x.TenantsId == _requestContext.TenantId);
        }
        else
        {
            DbSet<T>? dbSet = GetTable<T>();

            query = dbSet!.AsNoTracking().Where(x => x.TenantsId == _requestContext.TenantId);
        }

        if (ModuleDefinition.GetModuleIdByType(typeof(T)) > 0)
        {
            // Types without a module id are filtered by tenant only.
            query = _dataPermissions.ForUser(query, cancellationToken);
        }

        return query;
    }

    public async Task<IEntity?> RetrieveRecord(int recordId, Type type, CancellationToken cancellationToken = default)
    {
        try
        {
            // Types that do not implement IEntity return null instead of throwing.
            if (typeof(IEntity).IsAssignableFrom(type) == false)
            {
                return null;
            }

            var data = GetTableFromType(type).AsQueryable().AsNoTracking();

            var result =
                await data.FirstOrDefaultAsync(x => x.Id == recordId && x.TenantsId == _requestContext.TenantId,
                    cancellationToken);

            return result;
        }
        catch (Exception e)
        {
            // Logs with the user id, then rethrows so the caller still sees the original
            // exception.
            _logger.LogError(e, "AtlasDataRepository.RetrieveRecord: {Error} by {UserId}", e.Message,
                _requestContext.UserId);

            throw;
        }
    }


    /// <summary>
    ///     Add or update data in database!
    /// </summary>
    /// <param name="entity">One of value to save</param>
    /// <typeparam name="T">Any type which implements <see cref="IEntity" />.</typeparam>
    /// <param name="cancellationToken"></param>
    /// <returns>Saved entity</returns>
    public async Task<T?> AddOrUpdate<T>(OneOf<T, IEnumerable<T>> entity, CancellationToken cancellationToken = default)
        where T : class,IEntity
    {
        var dbSet = _atlasDbContext.Set<T>();
        // IsT0 is the single-entity case; the default branch handles the collection case.
        switch (entity.IsT0)
        {
            case true:
            {
                // Permission is checked before the existence test, so an unauthorised caller gets
                // no hint whether the id exists.
                var exists = await _dataPermissions.CanUpdate<T>(entity.AsT0.Id, cancellationToken);
                if (!exists)
                {
                    var message = $"Unauthorized update attempt {typeof(T)} ID:{entity.AsT0.Id}";
                    _logger.LogError("{Error} by {UserId}", message, _requestContext.UserId);
                    throw new UnauthorizedAccessException(message);
                }
            
                // The existence check is not tenant-filtered; it decides only between Update and
                // Add.
                var recordExists = await dbSet.AnyAsync(e => e.Id == entity.AsT0.Id, cancellationToken);

                if (recordExists)
                {
                    dbSet.Update(entity.AsT0);
                }
                else
                {
                    dbSet.Add(entity.AsT0);
                }
            
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                break;
            }
            default:
            {
                // All-or-nothing: if any id in the batch fails the permission check, nothing is
                // saved.
                var canUpdateAll = await _dataPermissions.CanUpdateAll<T>(entity.AsT1.Select(x => x.Id).ToList(),
                    cancellationToken);
                
                if (!canUpdateAll)
                {
                    var message = $"Unauthorized update attempt {typeof(T)}";
                    _logger.LogError("{Error} by {UserId}", message, _requestContext.UserId);
                    throw new UnauthorizedAccessException(message);
                }
                // Extract the IDs of the entities to check if they exist in the database in one go
                var existingIds =
                    await dbSet
                        .Where(e => entity.AsT1.Select(x => x.Id).Contains(e.Id))
                        .Select(e => e.Id)
                        .ToListAsync(cancellationToken);

                // Separate the entities into those that need to be added and those that need to be updated
                var entitiesToAdd = entity.AsT1.Where(e => !existingIds.Contains(e.Id));
                // Both filters are lazy and are evaluated again by Any and by AddRange or
                // UpdateRange; existingIds is already materialised, so the results stay
                // consistent.
                var entitiesToUpdate = entity.AsT1.Where(e => existingIds.Contains(e.Id));

                // Add new entities
                if (entitiesToAdd.Any())
                {
                    dbSet.AddRange(entitiesToAdd);
                }

                // Update existing entities
                if (entitiesToUpdate.Any())
                {
                    dbSet.UpdateRange(entitiesToUpdate);
                }

                // Save changes to the database
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                break;
            }
        }



        // Only the single-entity form returns the saved entity; the collection form always returns
        // default.
        return entity.IsT0 ? entity.AsT0 : default;
    }

    /// <summary>
    ///     Add or update one entity; the form callers use without naming the type.
    /// </summary>
    public Task<T?> AddOrUpdate<T>(T entity, CancellationToken cancellationToken = default)
        where T : class, IEntity
    {
        return AddOrUpdate(OneOf<T, IEnumerable<T>>.FromT0(entity), cancellationToken);
    }

    /// <summary>
    ///     Add or update a list of entities and return the list saved.
    /// </summary>
    public async Task<List<T>?> AddOrUpdateRange<T>(List<T> entities, CancellationToken cancellationToken = default)
        where T : class, IEntity
    {
        await AddOrUpdate(OneOf<T, IEnumerable<T>>.FromT1(entities), cancellationToken);
        return entities;
    }

    /// <summary>
    ///     Will remove record or records in database!
    /// </summary>
    /// <param name="entity">One of value to save</param>
    /// <typeparam name="T">Any type which implements <see cref="IEntity" />.</typeparam>
    /// <param name="cancellationToken"></param>
    /// <returns>Removal status</returns>
    public async Task<bool> Delete<T>(OneOf<T, IEnumerable<T>> entity, CancellationToken cancellationToken = default)
        where T : class, IEntity
    {
        var dbs = GetTable<T>();

        switch (entity.IsT0)
        {
            case true:
            {
                // Deletion uses the same update permission as edits.
                var canUpdate = await _dataPermissions.CanUpdate<T>(entity.AsT0.Id, cancellationToken);
                if (!canUpdate)
                {
                    var message = $"Unauthorized update attempt {typeof(T)} ID:{entity.AsT0.Id}";
                    _logger.LogError("{Error} by {UserId}", message, _requestContext.UserId);
                    throw new UnauthorizedAccessException(message);
                }
                dbs.Remove(entity.AsT0);
                break;
            }
            default:
            {
                var canUpdateAll = await _dataPermissions.CanUpdateAll<T>(entity.AsT1.Select(x => x.Id).ToList(),
                    cancellationToken);
                if (!canUpdateAll)
                {
                    var message = $"Unauthorized update attempt {typeof(T)}";
                    _logger.LogError("{Error} by {UserId}", message, _requestContext.UserId);
                    throw new UnauthorizedAccessException(message);
                }
                dbs.RemoveRange(entity.AsT1);
                break;
            }
        }


        var count = await _atlasDbContext.SaveChangesAsync(cancellationToken);

        // True when at least one row was affected. Rows removed through cascades count too, and a
        // save with nothing pending returns false.
        return count != 0;
    }

    /// <summary>
    ///     Will remove one record; the form callers use without naming the type.
    /// </summary>
    public Task<bool> Delete<T>(T entity, CancellationToken cancellationToken = default)
        where T : class, IEntity
    {
        return Delete(OneOf<T, IEnumerable<T>>.FromT0(entity), cancellationToken);
    }

    /// <summary>
    ///     The tenant's records that pass the filter, without the per-user permission filter.
    /// </summary>
    public async Task<List<T>> GetListAsync<T>(Expression<Func<T, bool>> filter, CancellationToken cancellationToken = default)
        where T : class, IEntity
    {
        return await GetWithoutPermissionFilter<T>().Where(filter).ToListAsync(cancellationToken);
    }

    /// <summary>
    ///     The record with the Id of the given one (callers pass <c>new T { Id = id }</c>), as the user may
    ///     see it, or null.
    /// </summary>
    public async Task<T?> ReadRecord<T>(T query, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        return await Read<T>(null, cancellationToken).FirstOrDefaultAsync(x => x.Id == query.Id, cancellationToken);
    }

    /// <summary>
    ///     The record with this id, as the user may see it, or null.
    /// </summary>
    public async Task<T?> GetById<T>(int id, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        return await Read<T>(null, cancellationToken).FirstOrDefaultAsync(x => x.Id == id, cancellationToken);
    }

    /// <summary>
    ///     Every record the user may see.
    /// </summary>
    public async Task<List<T>> ReadAllRecords<T>(CancellationToken cancellationToken = default) where T : class, IEntity
    {
        return await Read<T>(null, cancellationToken).ToListAsync(cancellationToken);
    }

    /// <summary>
    ///     Every record the user may see, with one navigation loaded.
    /// </summary>
    public async Task<List<T>> ReadAllRecords<T>(Expression<Func<T, object>> include, CancellationToken cancellationToken = default)
        where T : class, IEntity
    {
        return await Read<T>(null, cancellationToken).Include(include).ToListAsync(cancellationToken);
    }

    /// <summary>
    ///     The records the user may see, as a query to compose further (tracked, unlike Read).
    /// </summary>
    public IQueryable<T> Query<T>() where T : class, IEntity
    {
        return Get(_atlasDbContext.Set<T>());
    }

    /// <summary>
    ///     Inserts a new record and returns it with its new id.
    /// </summary>
    public async Task<T> Create<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        _atlasDbContext.Set<T>().Add(entity);
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        return entity;
    }

    /// <summary>
    ///     Inserts new records and returns them with their new ids.
    /// </summary>
    public async Task<List<T>> Create<T>(List<T> entities, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        _atlasDbContext.Set<T>().AddRange(entities);
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        return entities;
    }

    /// <summary>
    ///     Saves changes to an existing record the user may update.
    /// </summary>
    public async Task<T> Update<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        if (!await _dataPermissions.CanUpdate<T>(entity.Id, cancellationToken))
        {
            var message = $"Unauthorized update attempt {typeof(T)} ID:{entity.Id}";
            _logger.LogError(ErrorByUserIdFormatString, message, _requestContext.UserId);
            throw new UnauthorizedAccessException(message);
        }

        _atlasDbContext.Set<T>().Update(entity);
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        return entity;
    }

    /// <summary>
    ///     Saves changes to existing records; all must be updatable by the user.
    /// </summary>
    public async Task<List<T>> Update<T>(List<T> entities, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        if (!await _dataPermissions.CanUpdateAll<T>(entities.Select(x => x.Id).ToList(), cancellationToken))
        {
            var message = $"Unauthorized update attempt {typeof(T)}";
            _logger.LogError(ErrorByUserIdFormatString, message, _requestContext.UserId);
            throw new UnauthorizedAccessException(message);
        }

        _atlasDbContext.Set<T>().UpdateRange(entities);
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        return entities;
    }

    /// <summary>
    ///     Removes the rows the query selects from the context's sets.
    /// </summary>
    public async Task RemoveRange<T>(Func<ATLASDbContext, IQueryable<T>> selector, CancellationToken cancellationToken = default)
        where T : class
    {
        await RemoveRange(selector(_atlasDbContext), cancellationToken);
    }

    /// <summary>
    ///     Removes the rows the query selects.
    /// </summary>
    public async Task RemoveRange<T>(IQueryable<T> query, CancellationToken cancellationToken = default) where T : class
    {
        var rows = await query.ToListAsync(cancellationToken);
        _atlasDbContext.RemoveRange(rows);
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
    }

    /// <summary>
    ///     Runs the given SQL (written for the database in use) and maps its rows to T.
    /// </summary>
    public async Task<List<T>> RawSQLQueryAsync<T>(string sql, CancellationToken cancellationToken = default)
    {
#pragma warning disable EF1002
        return await _atlasDbContext.Database.SqlQueryRaw<T>(sql).ToListAsync(cancellationToken);
#pragma warning restore EF1002
    }

    /// <summary>
    ///     Will count records in the archive
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public async ValueTask<int> CountAsync<T>(CancellationToken cancellationToken = default) where T : class, IEntity
    {
        // Read already applies the tenant and user permission filters, so this count reflects only
        // records the user can see.
        return await Read<T>(null, cancellationToken).Where(x => x.TenantsId == _requestContext.TenantId).CountAsync(cancellationToken);
    }

    public DbSet<atlasUser> AccessUsers()
    {
        return _atlasDbContext.AtlasUser;
    }

    public DbSet<atlasUserRole> AccessUserRoles()
    {
        return _atlasDbContext.UserRoles;
    }

    public DbSet<atlasRole> AccessRoles()
    {
        return _atlasDbContext.AtlasRole;
    }

    public async Task<AccessPermissionsLevels> GetHighestPermission(int recordId, int moduleId,
        CancellationToken cancellationToken = default)
    {
        var result = await _dataPermissions.GetHighestPermission(recordId, moduleId, cancellationToken);

        return result;
    }

    /// <summary>
    ///     Execute a pre-compiled query.
    ///     <para>Precompiled queries, See https://learn.microsoft.com/en-us/ef/core/performance/advanced-performance-topics#compiled-queries</para>
    /// </summary>
    /// <param name="precompiledQuery">An asynchronous precompiled query provided by user.</param>
    /// <param name="param">Query parameter</param>
    /// <typeparam name="T">Return data type of the query</typeparam>
    /// <returns>A query result produced by user precompiled query</returns>
    public T? Execute<TU, T>(in Func<DbContext, TU, T> precompiledQuery, TU param) where T : IEntity
    {
        // Precompiled queries run directly against the context, so the repository's tenant and
        // permission filters are not applied; the query itself must filter by tenant.
        if (precompiledQuery is null)
        {
            throw new ArgumentNullException(nameof(precompiledQuery));
        }

        if (param is null)
        {
            throw new ArgumentNullException(nameof(param));
        }

        return precompiledQuery(_atlasDbContext, param);
    }

    /// <summary>
    ///     Execute a pre-compiled query.
    ///     <para>Precompiled queries, See https://learn.microsoft.com/en-us/ef/core/performance/advanced-performance-topics#compiled-queries</para>
    /// </summary>
    /// <param name="precompiledQuery">An asynchronous precompiled query provided by user.</param>
    /// <param name="param">Query parameter</param>
    /// <param name="param2">Query parameter2</param>
    /// <typeparam name="T">Return data type of the query</typeparam>
    /// <returns>A query result produced by user precompiled query</returns>
    public T? Execute<TU, TW, T>(in Func<DbContext, TU, TW, T> precompiledQuery, TU param, TW param2) where T : IEntity
    {
        if (precompiledQuery is null)
        {
            throw new ArgumentNullException(nameof(precompiledQuery));
        }

        if (param is null)
        {
            throw new ArgumentNullException(nameof(param));
        }

        if (param2 is null)
        {
            throw new ArgumentNullException(nameof(param2));
        }

        return precompiledQuery(_atlasDbContext, param, param2);
    }

    /// <summary>
    ///     Execute a pre-compiled query.
    ///     <para>Precompiled queries, See https://learn.microsoft.com/en-us/ef/core/performance/advanced-performance-topics#compiled-queries</para>
    /// </summary>
    /// <param name="precompiledQuery">An asynchronous precompiled query provided by user.</param>
    /// <param name="param">Query parameter</param>
    /// <param name="param2">Query parameter2</param>
    /// <param name="param3">Query parameter3</param>
    /// <typeparam name="T">Return data type of the query</typeparam>
    /// <returns>A query result produced by user precompiled query</returns>
    public T? Execute<TU, TW, TZ, T>(in Func<DbContext, TU, TW, TZ, T> precompiledQuery, TU param, TW param2, TZ param3)
        where T : IEntity
    {
        if (precompiledQuery is null)
        {
            throw new ArgumentNullException(nameof(precompiledQuery));
        }

        if (param is null)
        {
            throw new ArgumentNullException(nameof(param));
        }

        if (param3 is null)
        {
            throw new ArgumentNullException(nameof(param3));
        }

        return precompiledQuery(_atlasDbContext, param, param2, param3);
    }

    /// <summary>
    ///     Add or update data in database!
    ///     <para>
    ///         WARNING: TenantId will not be enforced nor will instance check be done by calling this method directly.
    ///     </para>
    /// </summary>
    /// <param name="entities">Entities to be saved in DB</param>
    /// <param name="cancellationToken"></param>
    /// <returns>Saved entity</returns>
    public async Task<object?> AddOrUpdate(CancellationToken cancellationToken = default,
        params IEntity[] entities)
    {
        // No tenant filter and no permission check apply here. UpdateRange attaches every entity
        // for saving, whatever tenant it belongs to.
        _atlasDbContext.UpdateRange(entities.AsEnumerable());
        await _atlasDbContext.SaveChangesAsync(cancellationToken);

        return entities;
    }

    /// <summary>
    ///     Will remove record or records in database!
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <param name="entities">Entity or entities</param>
    /// <returns>Removal status</returns>
    public async Task<bool> Delete(CancellationToken cancellationToken = default, params IEntity[] entities)
    {
        // No tenant filter and no permission check apply here. Returns true when at least one row
        // was affected.
        _atlasDbContext.RemoveRange(entities.AsEnumerable());

        var count = await _atlasDbContext.SaveChangesAsync(cancellationToken);

        return count != 0;
    }

    /// <summary>
    ///     Specify the data type and get the total count.
    /// </summary>
    /// <param name="type">Data type of which the user would want to have the total count from.</param>
    /// <param name="cancellationToken"></param>
    /// <returns>Total count of the specific user defined data type.</returns>
    public async ValueTask<int> CountAllAsync(Type type, CancellationToken cancellationToken = default)
    {
        // Counts rows of the given type limited to the current request's tenant.
        return await _atlasDbContext.Set(type)
            .Where(x => x.TenantsId == _requestContext.TenantId).CountAsync(cancellationToken);
    }

    /// <summary>
    /// Updates a list of child entities associated with a parent entity. 
    /// Existing children missing from the updated list are removed.
    /// </summary>
    /// <typeparam name="T">Parent entity type.</typeparam>
    /// <typeparam name="TChild">Child entity type.</typeparam>
    /// <param name="parentId">Primary key of the parent entity.</param>
    /// <param name="updatedChildren">
    /// List of child entities with updated data. 
    /// </param>
    /// <param name="navigationProperty">
    /// Navigation property of the parent entity representing the collection of child entities.
    /// </param>
    /// <param name="keySelector">
    /// Optional function to extract the unique key from child entities for identification and comparison.
    /// </param>
    public async Task UpdateChildrenList<T, TChild>(int parentId, List<TChild> updatedChildren,
        Expression<Func<T, ICollection<TChild>>> navigationProperty, Func<TChild, object>? keySelector = null, CancellationToken cancellationToken = default)
        where T : class, IEntity
        where TChild : class, IEntity
    {
        // Step 1: Load the existing parent entity with its children
        var existingEntity = await GetWithoutPermissionFilter<T>()
            .Include(navigationProperty)
            .FirstOrDefaultAsync(e => e.Id == parentId, cancellationToken);

        if (existingEntity == null)
            throw new Exception($"Parent entity of type {typeof(T).Name} with ID {parentId} not found.");

        if (!await _dataPermissions.CanUpdate<T>(parentId, cancellationToken))
        {
            var message = $"Unauthorized update attempt {typeof(T)} ID:{parentId}";
            _logger.LogError(ErrorByUserIdFormatString, message, _requestContext.UserId);
            throw new UnauthorizedAccessException(message);
        }

        // Step 2: Access the existing children collection using the navigation property
        var existingChildren = navigationProperty.Compile()(existingEntity);

        // Handle add/update/delete based on the presence of a keySelector
        if (keySelector == null)
        {
            // No keySelector, clear and re-add all updated children
            existingChildren.Clear();
            // Without a key every child is treated as new. Clearing and re-adding replaces the
            // whole collection, so children with the same identity are removed and added again.
            foreach (var child in updatedChildren)
            {
                existingChildren.Add(child);
            }
        }
        else
        {
            // Dictionary for easier lookup of existing children by unique key
            var existingChildrenDict = existingChildren.ToDictionary(keySelector);

            // Step 3: Add new and update existing children
            foreach (var updatedChild in updatedChildren)
            {
                var key = keySelector(updatedChild);
                if (existingChildrenDict.TryGetValue(key, out var existingChild))
                {
                    // Update existing child
                    _atlasDbContext.Entry(existingChild).CurrentValues.SetValues(updatedChild);
                }
                else
                {
                    // Add new child (it will be tracked as new and marked for addition)
                    existingChildren.Add(updatedChild);
                }
            }

            // Step 4: Detect deleted children
            var updatedChildKeys = updatedChildren.Select(keySelector).ToHashSet();
            // Iterates over a snapshot because removing from the collection while enumerating it
            // would throw.
            foreach (var existingChild in existingChildren.ToList()) // Iterate over a copy
            {
                if (!updatedChildKeys.Contains(keySelector(existingChild)))
                {
                    // If the child is not present in the updated list, remove it
                    existingChildren.Remove(existingChild);
                }
            }
        }
    }
}
