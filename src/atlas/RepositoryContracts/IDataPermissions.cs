/*
 * Permission checks over entity records: whether a record, or a whole list of ids, may be updated,
 * a filter narrowing a query to permitted records, and the highest access level on a record within
 * a module. No user is passed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.Models.Contracts;

namespace Atlas.RepositoryContracts;

public interface IDataPermissions
{
    Task<bool> CanUpdate<T>(int recordId, CancellationToken cancellationToken = default) where T : class, IEntity;
    /// <summary>
    /// Answers for the whole list with one boolean, so a caller cannot tell which id failed.
    /// </summary>
    Task<bool> CanUpdateAll<T>(List<int> recordIds, CancellationToken cancellationToken = default) where T : class, IEntity;

    IQueryable<TU> ForUser<TU>(IQueryable<TU> query, CancellationToken cancellationToken = default) where TU : class, IEntity;
    
    Task<AccessPermissionsLevels> GetHighestPermission(int recordId, int moduleId, CancellationToken cancellationToken = default);
}
