/*
 * Non-generic repository operations over IEntity instances and runtime types. Since the entities
 * are a params array after the token, callers pass the token or default first, then any number of
 * entities.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Models.Contracts;

namespace Atlas.RepositoryContracts;

public interface IGenericDataRepository
{
    Task<object> AddOrUpdate(CancellationToken cancellationToken = default, params IEntity[] entity);
    Task<bool> Delete(CancellationToken cancellationToken = default, params IEntity[] entity);
    ValueTask<int> CountAllAsync(Type type, CancellationToken cancellationToken = default);
}
