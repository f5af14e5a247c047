/*
 * Runs precompiled EF Core queries taking one, two or three parameters against a DbContext,
 * returning a single IEntity result. The in modifier passes the delegate by read-only reference.
 */
using System;
using Atlas.Models.Contracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;

namespace Atlas.RepositoryContracts;

public interface IQueryExecutor
{
    T Execute<TU, T>(in Func<DbContext, TU, T> precompiledQuery, TU param) where T : IEntity;
    T Execute<TU, TW, T>(in Func<DbContext, TU, TW, T> precompiledQuery, TU param, TW param2) where T : IEntity;
    T Execute<TU, TW, TZ, T>(in Func<DbContext, TU, TW, TZ, T> precompiledQuery, TU param, TW param2, TZ param3) where T : IEntity;
}
