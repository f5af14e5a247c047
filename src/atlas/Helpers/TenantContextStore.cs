/*
 * Resolves a user's tenant id and caches it in the shared IMemoryCache under the user name. Each
 * lookup checks the cache first, and on a miss it queries the Users table through a compiled query
 * and stores the converted TenantId. TryGetTenantId keys on the current request's identity name.
 * TryGetTenantIdAsync keys on a caller-given name and falls back to the request user when that
 * name is empty. SetAsync writes any key directly, so all three share one key space and a manual
 * set changes what later lookups return.
 */
using Atlas.Providers;

using atlas.Models;

using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;

using System;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Helpers;

public sealed class TenantContextStore : ITenantContextStore, IDisposable
{
    private readonly IMemoryCache _memoryCache;
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly ATLASDbContext _identityRepository;

    public TenantContextStore(IMemoryCache memoryCache, IHttpContextAccessor httpContextAccessor, ATLASDbContext identityRepository)
    {
        _memoryCache = memoryCache;
        _httpContextAccessor = httpContextAccessor;
        _identityRepository = identityRepository;
    }

    /// <summary>
    /// Compiled once for the whole process. SingleOrDefault gives null when no user has the name
    /// and throws if more than one does.
    /// </summary>
    static readonly Func<ATLASDbContext, string, atlasUser> FindUser = EF.CompileQuery((ATLASDbContext db, string name) => db.Users.SingleOrDefault(t => t.UserName == name));
    public bool TryGetTenantId(out int tenantId, string userName="")
    {

        // With no HttpContext or identity the key is null, so the lookup returns false.
        if (_httpContextAccessor.HttpContext?.User.Identity?.Name == null)
        {
            tenantId = 0;
            return false;
        }

        if (_memoryCache.TryGetValue(_httpContextAccessor.HttpContext?.User.Identity?.Name, out tenantId))
        {
            return true;
        }

        atlasUser user = FindUser(_identityRepository, _httpContextAccessor.HttpContext?.User.Identity?.Name);

        if (user != null)
        {
            tenantId = Convert.ToInt32(user.TenantId);
            // Set without options adds no expiry, so the entry stays until it is removed or
            // evicted.
            _memoryCache.Set(_httpContextAccessor.HttpContext?.User.Identity?.Name, tenantId);
            return true;
        }

        return false;
    }

    public ValueTask<int> TryGetTenantIdAsync(string userNameKey, CancellationToken cancellationToken = default)
    {

        // Uses the caller's key for the cache check, and on a miss looks up that user.
        if (_memoryCache.TryGetValue(userNameKey, out int tenantId))
        {
            return ValueTask.FromResult(tenantId);
        }

         // Any failure is dropped, so a caller sees 0 when no tenant is found. The empty default
         // key stands for the current request user.
         if (string.IsNullOrEmpty(userNameKey))
         {
             _ = TryGetTenantId(out tenantId);
             return ValueTask.FromResult(tenantId);
         }
         // The failed TryGetValue already set tenantId to 0, so the value stays 0 when no user
         // matches.
         atlasUser user = FindUser(_identityRepository, userNameKey);
         if (user != null)
         {
             tenantId = Convert.ToInt32(user.TenantId);
             _memoryCache.Set(userNameKey, tenantId);
         }
        return  ValueTask.FromResult(tenantId);

    }

    /// <summary>
    /// A null key throws ArgumentNullException before the cache is touched; otherwise the work is
    /// done synchronously and a completed task is returned.
    /// </summary>
    public Task SetAsync(string key, int tenantId, CancellationToken cancellationToken = default)
    {
        if (key == null)
        {
            throw new ArgumentNullException(nameof(key));
        }

        _memoryCache.Set(key, tenantId);
        return Task.CompletedTask;
    }

    public void Set(string key, int tenantId)
    {
        // The task from SetAsync is already complete, so waiting on it returns at once.
        SetAsync(key, tenantId).GetAwaiter().GetResult();
    }

    public void Dispose()
    {
        // Disposes the context passed to the constructor, so that context must not be used through
        // other references afterwards.
        _identityRepository?.Dispose();
        GC.SuppressFinalize(this);
    }
}
