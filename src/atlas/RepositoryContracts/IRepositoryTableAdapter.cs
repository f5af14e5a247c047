using System;
using System.Collections.Generic;
using Atlas.Models.Contracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.RepositoryContracts;

/// <summary>
/// This interface is meant to provide methods to retrieve strongly types records via a DbSet.
/// The generic methods should be enumerable.
/// </summary>
public interface IRepositoryTableAdapter
{
    /// <summary>
    /// This method attempts to find a DbSet with the given type parameter.
    /// </summary>
    /// <typeparam name="TU">DbSet Type</typeparam>
    /// <returns>DbSet</returns>
    DbSet<TU> GetTable<TU>() where TU : class, IEntity;
        
    /// <summary>
    /// This method attempts to find a DbSet with the given type parameter.
    /// </summary>
    /// <param name="type">Type matching the DbSet type</param>
    /// <returns>DbSet</returns>
    IEnumerable<IEntity> GetTableFromType(Type type);
}
