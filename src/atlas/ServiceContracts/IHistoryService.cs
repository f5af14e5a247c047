using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Models.Contracts;

namespace Atlas.ServiceContracts;

public interface IHistoryService
{
    /// <summary>
    /// Explicitly enumerated history types
    /// </summary>
    public enum HistoryEventType
    {
        /// <summary>
        /// Values are explicit and not consecutive: 1, 4, 8 and 12. Stored logs may depend on them,
        /// so keep each number unchanged.
        /// </summary>
        Create = 1,
        Delete = 4,
        Update = 8,
        View = 12
    }

    /// <summary>
    /// Generic CreateAuditLog. If using entities, use the other overloaded method
    /// </summary>
    Task<bool> CreateAuditLog(string strModule, int intID,
        string strEventType, CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates an audit log using an entity with defined TenantId
    /// </summary>
    Task<bool> CreateAuditLog<T>(T entity, HistoryEventType eventType,
        CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Asynchronously creates audit logs for the specified entity type and collection of entities.
    /// </summary>
    /// <typeparam name="T">The type of the entity.</typeparam>
    /// <param name="entities">The collection of entities for which to create audit logs.</param>
    /// <param name="eventType">The type of event associated with the audit logs.</param>
    /// <param name="cancellationToken">A cancellation token that can be used to cancel the asynchronous operation.</param>
    /// <returns>
    /// A task that represents the asynchronous operation.
    /// The task result indicates whether the audit logs were successfully created.
    /// </returns>
    Task<bool> BatchCreateAuditLog<T>(List<T> entities, HistoryEventType eventType,
        CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Asynchronously creates a delete audit log for the specified entity type and ID.
    /// </summary>
    /// <typeparam name="T">The type of the entity.</typeparam>
    /// <param name="id">The ID of the entity being deleted.</param>
    /// <param name="cancellationToken">A cancellation token that can be used to cancel the operation.</param>
    /// <returns>True if the delete audit log was successfully created; otherwise, false.</returns>
    Task<bool> CreateAuditDeleteLog<T>(int id, CancellationToken cancellationToken = default) where T : class, IEntity;
    
    /// <summary>
    /// Logs one event type for many ids of a single module, using the module name and event type as
    /// strings.
    /// </summary>
    Task<bool> BatchCreateAuditLogs(string moduleName, IEnumerable<int> recordIds, string eventType, CancellationToken cancellationToken = default);
}
