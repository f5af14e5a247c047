/*
 * Caches delegates that return a DbContext table as an IEnumerable, keyed by the propType string
 * in the shared memory cache.
 */
using System;
using System.Collections;
using System.Linq.Expressions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.EntityFrameworkCore;
namespace Atlas.Providers;

public sealed class TablePropertyCache
{
    private readonly IMemoryCache _memoryCache;

    public TablePropertyCache(IMemoryCache memoryCache)
    {
        _memoryCache = memoryCache;
    }

    public Func<T, IEnumerable> CacheAndGet<T>(string propType, Func<T, IEnumerable>? tableDelegate = null) where T : DbContext
    {
        // A cached delegate is returned only when no delegate is passed. Passing one always
        // replaces the entry under that key and returns it.
        if (_memoryCache.TryGetValue(propType,
                out Func<T, IEnumerable>? targetDelegate)&& tableDelegate == null)
        {
            return targetDelegate!;
        }
        _memoryCache.Set(propType, tableDelegate);
        return tableDelegate!;
    }
}
