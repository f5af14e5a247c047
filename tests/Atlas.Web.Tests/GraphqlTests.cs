using System.Security.Claims;
using System.Text.Json;
using atlas.Graphql.GraphTypes;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Providers;
using Atlas.Repositories;
using Atlas.RepositoryContracts;
using HotChocolate;
using HotChocolate.Execution;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The GraphQL schema of Graphql/ (the "Querier" fields of EntityQuery and RbacEnforcedQuery, the Mutation)
/// answering the paged, filtered, sorted list query the AtlasQL client sends, read through
/// AtlasDataRepository on SQLite for the signed-in user's tenant.
/// </summary>
public class GraphqlTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly RequestContext _request = new() { UserName = "user1", UserId = "user-1", TenantId = 1, IsAdmin = true };
    private readonly ServiceProvider _services;

    public GraphqlTests()
    {
        _connection.Open();
        var services = new ServiceCollection();
        services.AddSingleton(_request);
        services.AddDbContext<ATLASDbContext>(o => o.UseSqlite(_connection));
        services.AddSingleton(_ => new TablePropertyCache(new MemoryCache(new MemoryCacheOptions())));
        services.AddScoped<IAtlasDataRepository>(sp =>
        {
            var threadContext = new ThreadLevelRequestContextProvider();
            threadContext.SetCurrent(_request);
            var cache = sp.GetRequiredService<TablePropertyCache>();
            cache.CacheAndGet<ATLASDbContext>(typeof(facilities).ToString(), c => c.Facilities);
            cache.CacheAndGet<ATLASDbContext>(typeof(CategorizationInstance).ToString(), c => c.CategorizationInstance);
            cache.CacheAndGet<ATLASDbContext>(typeof(Parameters).ToString(), c => c.Parameters);
            return new AtlasDataRepository(sp.GetRequiredService<ATLASDbContext>(), cache,
                new RequestContextAccessor(threadContext, sp, new HttpContextAccessor()), NullLogger<AtlasDataRepository>.Instance);
        });
        services.AddGraphQLServer()
            .AddQueryType(m => m.Name("Querier"))
            .AddTypeExtension<EntityQuery>()
            .AddTypeExtension<RbacEnforcedQuery>()
            .AddMutationType<Mutation>()
            .AddAuthorization();
        _services = services.BuildServiceProvider();
        using var scope = _services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Other" });
        for (var i = 1; i <= 12; i++)
            context.Facilities.Add(new facilities { Id = i, TenantsId = i <= 9 ? 1 : 2, Name = $"Site {i:00}", City = i % 2 == 0 ? "Even" : "Odd", IsPublic = true });
        context.SaveChanges();
    }

    public void Dispose()
    {
        _services.DisposeAsync().AsTask().GetAwaiter().GetResult();
        _connection.Dispose();
    }

    private async Task<JsonElement> Query(string query, bool signedIn = true, string role = "Administrator")
    {
        var executor = await _services.GetRequiredService<IRequestExecutorResolver>().GetRequestExecutorAsync();
        using var scope = _services.CreateScope();
        var request = OperationRequestBuilder.New().SetDocument(query).SetServices(scope.ServiceProvider);
        if (signedIn)
            request.AddGlobalState(nameof(ClaimsPrincipal), new ClaimsPrincipal(new ClaimsIdentity(
                new[] { new Claim(ClaimTypes.Name, "user1"), new Claim(ClaimTypes.Role, role) }, "Bearer")));
        var result = await executor.ExecuteAsync(request.Build());
        return JsonDocument.Parse(result.ToJson()).RootElement;
    }

    [Fact]
    public async Task Facilities_are_paged_filtered_and_sorted_within_the_users_tenant()
    {
        var result = await Query("""
            { facilities(skip: 1, take: 2, order: [ { name: DESC } ], where: { and: [ { city: { eq: "Odd" } } ] }) {
                items { id name } pageInfo { hasNextPage hasPreviousPage } totalCount } }
            """);

        var page = result.GetProperty("data").GetProperty("facilities");
        Assert.Equal(new[] { "Site 07", "Site 05" }, page.GetProperty("items").EnumerateArray().Select(i => i.GetProperty("name").GetString()));
        Assert.Equal(5, page.GetProperty("totalCount").GetInt32());
        Assert.True(page.GetProperty("pageInfo").GetProperty("hasNextPage").GetBoolean());
        Assert.True(page.GetProperty("pageInfo").GetProperty("hasPreviousPage").GetBoolean());
    }

    [Theory]
    [InlineData("categorizationInstances", "SecurityPlanUser")]
    [InlineData("parameters", "Administrator")]
    public async Task A_role_holder_reads_a_restricted_field(string field, string role)
    {
        var result = await Query($"{{ {field} {{ totalCount }} }}", role: role);

        Assert.False(result.TryGetProperty("errors", out var errors), errors.ToString());
        Assert.Equal(0, result.GetProperty("data").GetProperty(field).GetProperty("totalCount").GetInt32());
    }

    [Fact]
    public async Task An_anonymous_caller_is_refused()
    {
        var result = await Query("{ facilities { totalCount } }", signedIn: false);

        Assert.Equal("AUTH_NOT_AUTHENTICATED", result.GetProperty("errors")[0].GetProperty("extensions").GetProperty("code").GetString());
    }
}
