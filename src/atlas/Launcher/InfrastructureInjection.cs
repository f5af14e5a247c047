/*
 * Registers the data layer: a file store chosen by launch mode, a pooled ATLASDbContext on SQLite
 * or SQL Server with three save interceptors, a repository and token middleware. It also registers
 * a singleton cache that maps each entity type name to a delegate that reads the matching table
 * from a context. That cache is filled once, through reflection over the context's generic
 * properties, when the singleton is first resolved.
 */
using System;
using System.Linq;

using Atlas.Providers;
using Atlas.Events;
using Atlas.Repositories;

using Azure.Identity;
using Azure.Storage.Blobs;

using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;

using atlas.Models;
using atlas.Services;

using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using Atlas.Infrastructure;

namespace Atlas.Launcher;

/// <summary>
/// Extensions in regard to DI registry and initialization.
/// </summary>
public static class InfrastructureInjection
{
    /// <summary>
    /// Adds the FileStore via a <see cref="IFileStore"/> based interface depending on the systems configuration.
    /// </summary>
    /// <param name="serviceCollection">A Generic collection of services to use.</param>
    /// <param name="configuration">Configuration Settings that are being read.</param>
    /// <exception cref="ArgumentOutOfRangeException">When the launch type is not handled.</exception>
    /// <returns>The service collection.</returns>
    public static IServiceCollection AddFileStore(this IServiceCollection serviceCollection, IConfiguration configuration)
    {
        // Only "SaaS" and "Standalone" are accepted. A missing or other LaunchMode throws at
        // startup, using the mode text as the exception's parameter name.
        switch (configuration["LaunchMode"])
        {
            case "SaaS":
                // When a VaultUri environment variable is set, the blob client authenticates by
                // managed identity using MANAGED_IDENTITY_CLIENT_ID. Otherwise it uses the
                // configured connection string.
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("VaultUri")))
                {
                    _ = serviceCollection.AddTransient(x => new BlobServiceClient(new Uri(configuration["CoreSettings:AzureBlobUri"]!), new DefaultAzureCredential(new DefaultAzureCredentialOptions { ManagedIdentityClientId = Environment.GetEnvironmentVariable("MANAGED_IDENTITY_CLIENT_ID") })));
                }
                else
                {
                    _ = serviceCollection.AddTransient(x => new BlobServiceClient(configuration["CoreSettings:AzureBlobConnectionString"]!));
                }

                _ = serviceCollection.AddTransient<IFileStore, AzureBlobStore>();
                break;
            case "Standalone":
                _ = serviceCollection.AddTransient<IFileStore, PhysicalFileStore>();
                break;
            default:
                throw new ArgumentOutOfRangeException(configuration["LaunchMode"]);
        }

        return serviceCollection;
    }

    /// <summary>
    /// Add the infrastructure.
    /// </summary>
    /// <param name="serviceCollection">A Generic collection of services to use.</param>
    /// <param name="configuration">the configuration object.</param>
    /// <returns>The service collection.</returns>
    public static IServiceCollection AddInfrastructure(this IServiceCollection serviceCollection, IConfiguration configuration)
    {
        // CoreSettings is read once at registration time and captured by the pool lambda below, so
        // the engine choice and connection string are fixed for the life of the process.
        var core = configuration.TakeFrom<CoreSettings>();

        // Persistence
        _ = serviceCollection.AddTransient<EntityCrudInterceptor>();
        _ = serviceCollection.AddTransient<EventInterceptor>();
        _ = serviceCollection.AddTransient<SoftDeleteInterceptor>();

        // Other Resources...
        _ = serviceCollection.AddDbContextPool<ATLASDbContext>(
         (provider, options) =>
         {
             // EF Core and Interceptors. CoreSettings:DatabaseEngine "Sqlite" selects SQLite, with
             // SQLConn as its connection string (e.g. "Data Source=/var/lib/atlas/atlas.db").
             if (core.DatabaseEngine == CoreSettings.SqliteEngine)
             {
                 // 600 is in seconds, so each command may run for up to 10 minutes.
                 options.UseSqlite(core.SQLConn, sqliteOptions => sqliteOptions.CommandTimeout(600));
                 // The raw SQL's SqlParameter objects are bound as SQLite parameters.
                 options.AddInterceptors(new SqliteSqlParameterInterceptor());
             }
             else
             {
             // Any DatabaseEngine value other than the SQLite one selects SQL Server. The pool
             // allows up to 1024 contexts.
             options.UseSqlServer(
                 core.SQLConn,
                 sqlOptions =>
                 {
                     // Retries transient failures up to 5 times, with at most 30 seconds between
                     // attempts. Null adds no extra error numbers to the default transient set.
                     _ = sqlOptions.EnableRetryOnFailure(5, TimeSpan.FromSeconds(30), null);

                     _ = sqlOptions.CommandTimeout(600);
                 });
             }

             // The interceptors are resolved inside the options lambda, so they are added after
             // the engine setup and in the order listed here.
             options.AddInterceptors(provider.GetRequiredService<EntityCrudInterceptor>());
             options.AddInterceptors(provider.GetRequiredService<EventInterceptor>());
             options.AddInterceptors(provider.GetRequiredService<SoftDeleteInterceptor>());
         },
         1024);

        // Singletons
        _ = serviceCollection.AddSingleton(x =>
        {
            // GetService with the null-forgiving operator assumes that IMemoryCache is already
            // registered.
            TablePropertyCache tablePropertyCache = new(x.GetService<IMemoryCache>()!);
            tablePropertyCache.BuildDelegates<ATLASDbContext>();
            return tablePropertyCache;
        });

        _ = serviceCollection.AddScoped<IAtlasDataRepository, AtlasDataRepository>();
        _ = serviceCollection.AddScoped<TokenValidationMiddleware>();

        return serviceCollection;
    }

    /// <summary>
    /// Caches one delegate per generic property of ATLASDbContext. Each delegate takes a context
    /// and returns that property's set as an IEnumerable, keyed by the entity type's full name,
    /// such as "Namespace.Issue".
    /// </summary>
    internal static void BuildDelegates<T>(this TablePropertyCache tablePropertyCache)
        where T : DbContext
    {
        var dbContextType = typeof(ATLASDbContext);
        var properties = dbContextType.GetProperties();
        foreach (var property in properties)
        {
            // Every generic property is handled, not only DbSet properties.
            if (property.PropertyType.IsGenericType)
            {
                var entityType = property.PropertyType.GenericTypeArguments.First();
                var type = typeof(DbSet<>).MakeGenericType(entityType);

                // Picks the first public method that returns DbSet of that entity, for example the
                // property's getter.
                var methodInfo = dbContextType.GetMethods().FirstOrDefault(x => x.ReturnType == type);

                // A null target makes this an open-instance delegate: the context passed at call
                // time becomes the instance the getter runs on.
                var del = (Func<T, System.Collections.IEnumerable>)Delegate.CreateDelegate(
                    typeof(Func<T, System.Collections.IEnumerable>),
                    null,
                    methodInfo!);

                _ = tablePropertyCache.CacheAndGet<T>(entityType.ToString(), del);
            }
        }
    }
}
