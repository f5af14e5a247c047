using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using Atlas.Models.Contracts;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Configuration;

namespace Atlas.RepositoryContracts;

/// <summary>
/// This repository summarizes the methods that any Data Repository must have when accessing data resources regardless of the underlying RDBM.
/// The methods are summarized into a set of interfaces which allows for easy segmentation and expansion of this repository.
/// </summary>
public interface IAtlasDataRepository :
    IRepositoryTableAdapter,
    IRepoEventSource,
    IIdentityTableAdapter,
    IQueryExecutor,
    IGenericDataRepository
{
    /// <summary>
    /// Exposes the underlying context, which works outside the permission filtering the other
    /// members apply.
    /// </summary>
    ATLASDbContext GetDbContext();

    IQueryable<T> Get<T>(IQueryable<T> predicate) where T : class, IEntity;
    
    /// <summary>
    /// The predicate is optional, so a null value reads the whole table for the type.
    /// </summary>
    IQueryable<T> Read<T>(IQueryable<T> predicate = null,             
        CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Given an ID, this method will attempt to lock the query in ReadForUpdate database command. All columns in the table are then loaded and converted
    /// to the given type parameter.
    /// </summary>
    /// <param name="recordId">The ID of the record to read</param>
    /// <param name="predicate">Query Selection Parameters, this query will automatically append the query for user perms</param>
    /// <param name="includeProperties">When specified, this will create an eager load of requested properties</param>
    /// <typeparam name="T">The top level model to read all columns for</typeparam>
    /// <returns>An EF Model of the given type enumerating the records</returns>
    Task<T> ReadRecordForUpdate<T>(int recordId, IQueryable<T> predicate = null,
        Expression<Func<T, object>>[] includeProperties = null,
            CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Loads every record that matches the filter for update, unlike the single-record method
    /// above, which reads by id.
    /// </summary>
    Task<List<T>> ReadAllRecordsForUpdate<T>(Expression<Func<T, bool>> filter,
        CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// When inserting or updating a record, a transaction is required. This method will return a transaction scope to work with in
    /// Add/Update operations.
    /// </summary>
    /// <returns>IDbContextTransaction</returns>
    Task<IDbContextTransaction> GetTransactionAsync();

    /// <summary>
    /// Updates the given child collection on the parent model by:
    /// Deleting all children that no longer exist in the updated list
    /// Updating changed children
    /// Inserting new children
    /// </summary>
    /// <param name="parentId">The ParentID of the record to update/delete children for</param>
    /// <param name="updatedChildren">The new list of children that should exist under parentId</param>
    /// <param name="navigationProperty">The LINQ selector to the children</param>
    /// <param name="keySelector">Child Key Selector, if null will default to child.Id==updatedChild.Id</param>
    /// <typeparam name="T">Parent Type</typeparam>
    /// <typeparam name="TChild">Children Type</typeparam>
    Task UpdateChildrenList<T, TChild>(
        int parentId,
        List<TChild> updatedChildren,
        Expression<Func<T, ICollection<TChild>?>> navigationProperty,
        Func<TChild, object> keySelector = null,
            CancellationToken cancellationToken = default)
        where T : class, IEntity
        where TChild : class, IEntity;

    /// <summary>
    /// Runs the supplied operation inside one transaction.
    /// </summary>
    Task ExecuteInTransactionAsync(Func<Task> operation);

    
    /// <summary>
    /// This method will treat the provided entity as an existing record and find it in the database, if the existing record exists, the
    /// source record's identity will be updated to the existing record.
    /// </summary>
    Task<T> AddOrUpdate<T>(OneOf.OneOf<T, IEnumerable<T>> entity,
        CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<T> AddOrUpdate<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<T>> AddOrUpdateRange<T>(List<T> entities, CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Accepts either one entity or a collection and reports success as a boolean.
    /// </summary>
    Task<bool> Delete<T>(OneOf.OneOf<T, IEnumerable<T>> entity,
        CancellationToken cancellationToken = default) where T : class, IEntity;
        
    Task<bool> Delete<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<T> ReadRecord<T>(T query, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<T> GetById<T>(int id, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<T>> ReadAllRecords<T>(CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<T>> ReadAllRecords<T>(Expression<Func<T, object>> include, CancellationToken cancellationToken = default)
        where T : class, IEntity;

    IQueryable<T> Query<T>() where T : class, IEntity;

    Task<T> Create<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<T>> Create<T>(List<T> entities, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<T> Update<T>(T entity, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<T>> Update<T>(List<T> entities, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task RemoveRange<T>(Func<ATLASDbContext, IQueryable<T>> selector, CancellationToken cancellationToken = default) where T : class;

    Task RemoveRange<T>(IQueryable<T> query, CancellationToken cancellationToken = default) where T : class;

    Task<List<T>> RawSQLQueryAsync<T>(string sql, CancellationToken cancellationToken = default);

    Task<List<T>> GetListAsync<T>(Expression<Func<T, bool>> filter,
        CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Counts all records of the entity type.
    /// </summary>
    ValueTask<int> CountAsync<T>(CancellationToken cancellationToken = default) where T : class, IEntity;
    /// <summary>
    /// Resolves a record by id when its type is only known at runtime.
    /// </summary>
    Task<IEntity> RetrieveRecord(int recordId, Type type, CancellationToken cancellationToken = default);
    Task<AccessPermissionsLevels> GetHighestPermission(int recordId, int moduleId,
        CancellationToken cancellationToken = default);
}
