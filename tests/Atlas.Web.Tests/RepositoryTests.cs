using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Providers;
using Atlas.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using Atlas.Launcher;
using atlas.Helpers;

namespace Atlas.Web.Tests;

/// <summary>
/// Repositories/AtlasDataRepository with DataPermissions and SoftDeleteInterceptor, on SQLite: reads are
/// limited to the request's tenant and to the records the user created, that are public, or that a
/// group of theirs has been given; deletes of soft-deletable rows keep the row, flagged. The custom-field
/// search and RbacService run over it too.
/// </summary>
public class RepositoryTests : IDisposable
{
    private const string User = "user-1";
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _services;
    private readonly RequestContext _request = new() { UserName = "user1", UserId = User, TenantId = 1, IsAdmin = false };

    public RepositoryTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
        using var context = NewContext();
        context.Database.EnsureCreated();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    private ATLASDbContext NewContext() =>
        new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection)
            .AddInterceptors(new SoftDeleteInterceptor(_services)).Options);

    private RequestContextAccessor NewAccessor()
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        return new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
    }

    private AtlasDataRepository NewRepository(ATLASDbContext context)
    {
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        return new AtlasDataRepository(context, cache, NewAccessor(), NullLogger<AtlasDataRepository>.Instance);
    }

    private static int IssuesModule => atlas.Helpers.ModuleDefinition.GetModuleIdByType(typeof(issues));

    [Fact]
    public void Read_gives_the_tenants_records_the_user_created_or_is_granted_through_an_active_group()
    {
        using (var context = NewContext())
        {
            context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Other" });
            context.Users.AddRange(new atlasUser { Id = User, UserName = "user1" }, new atlasUser { Id = "user-2", UserName = "user2" });
            context.SaveChanges();
            context.Issues.AddRange(
                new issues { Id = 1, TenantsId = 1, CreatedById = User, Title = "mine" },
                new issues { Id = 2, TenantsId = 1, CreatedById = "user-2", Title = "someone else's" },
                new issues { Id = 3, TenantsId = 1, CreatedById = "user-2", Title = "shared with my group" },
                new issues { Id = 4, TenantsId = 2, CreatedById = User, Title = "mine in another tenant" },
                new issues { Id = 5, TenantsId = 1, CreatedById = "user-2", Title = "public", IsPublic = true });
            context.Groups.Add(new groups { Id = 7, TenantsId = 1, Name = "Reviewers", Activated = true });
            context.UserGroups.Add(new userGroups { Id = 1, GroupsId = 7, UserId = User, TenantsId = 1 });
            context.Rbac.Add(new rbac { Id = 1, GroupsId = 7, ParentId = 3, ModuleId = IssuesModule, PermissionsType = 1, TenantsId = 1 });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            var titles = NewRepository(context).Read<issues>().Select(x => x.Title).OrderBy(x => x).ToList();
            Assert.Equal(new[] { "mine", "public", "shared with my group" }, titles);

            // Out of the group, the shared record is no longer visible.
            context.UserGroups.RemoveRange(context.UserGroups);
            context.SaveChanges();
            titles = NewRepository(context).Read<issues>().Select(x => x.Title).OrderBy(x => x).ToList();
            Assert.Equal(new[] { "mine", "public" }, titles);
        }
    }

    [Fact]
    public async Task Deleting_a_soft_deletable_record_keeps_the_row_flagged_with_who_deleted_it()
    {
        using (var context = NewContext())
        {
            context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
            context.Users.Add(new atlasUser { Id = User, UserName = "user1" });
            context.SaveChanges();
            context.Cases.Add(new Cases { Id = 9, TenantsId = 1, CreatedById = User, Title = "Phishing" });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            var record = context.Cases.Single(x => x.Id == 9);
            Assert.True(await NewRepository(context).Delete(record));
        }

        using (var context = NewContext())
        {
            var row = context.Cases.IgnoreQueryFilters().Single(x => x.Id == 9);
            Assert.True(row.IsDeleted);
            Assert.Equal(User, row.DeletedById);
            Assert.NotNull(row.DeletedAt);
        }
    }

    [Fact]
    public async Task A_search_on_two_custom_fields_finds_the_record_whose_values_meet_both()
    {
        using (var context = NewContext())
        {
            context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
            context.Users.Add(new atlasUser { Id = User, UserName = "user1" });
            context.SaveChanges();
            context.Issues.AddRange(
                new issues { Id = 1, TenantsId = 1, CreatedById = User, Title = "both" },
                new issues { Id = 2, TenantsId = 1, CreatedById = User, Title = "severity only" });
            context.FormField.AddRange(
                new FormField { Id = 1, RenlaRenId = "severity", TenantsId = 1, CreatedById = User },
                new FormField { Id = 2, RenlaRenId = "owner", TenantsId = 1, CreatedById = User });
            context.FormFieldValue.AddRange(
                new Atlas.Models.FormFieldValue { ParentModule = "issues", ParentId = 1, FormFieldId = 1, Data = "High", TenantsId = 1, CreatedById = User },
                new Atlas.Models.FormFieldValue { ParentModule = "issues", ParentId = 1, FormFieldId = 2, Data = "Ops", TenantsId = 1, CreatedById = User },
                new Atlas.Models.FormFieldValue { ParentModule = "issues", ParentId = 2, FormFieldId = 1, Data = "High", TenantsId = 1, CreatedById = User });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            var repository = NewRepository(context);
            var search = new Atlas.ResponseModels.SearchModel { Query = new atlas.ViewModels.QueryViewModel { Parameters = new List<QueryParameter>
            {
                new() { IsCustom = true, Type = "text", Field = "severity", Operator = "contains", Value = "High" },
                new() { IsCustom = true, Type = "text", Field = "owner", Operator = "contains", Value = "Ops" },
            } } };

            var (ids, count) = await repository.Read<issues>().ExecuteParamSearch(search, repository, "issues");

            Assert.Equal(new[] { 1 }, ids);
            Assert.Equal(1, count);
        }
    }

    [Fact]
    public async Task Setting_public_on_a_record_someone_else_created_is_refused_and_changes_nothing()
    {
        using var context = NewContext();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = User, UserName = "user1" }, new atlasUser { Id = "user-2", UserName = "user2" });
        context.Issues.Add(new issues { Id = 2, TenantsId = 1, CreatedById = "user-2", Title = "someone else's" });
        context.SaveChanges();
        var rbacService = new atlas.Services.RbacService(NewRepository(context), NewAccessor(), NullLogger<atlas.Services.RbacService>.Instance);

        Assert.False(await rbacService.SetIsPublicFor<rbac>(IssuesModule, 2, true, "user1"));
        Assert.False(context.Issues.AsNoTracking().Single().IsPublic);
    }

    [Fact]
    public async Task A_childs_access_entries_copied_from_its_parent_are_not_doubled_when_copied_again()
    {
        using var context = NewContext();
        var planModule = ModuleDefinition.GetModuleIdByType(typeof(security_plans));
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Groups.Add(new groups { Id = 7, TenantsId = 1, Name = "Reviewers", Activated = true });
        context.Rbac.AddRange(
            new rbac { GroupsId = 7, ModuleId = planModule, ParentId = 3, PermissionsType = 2, TenantsId = 1 },
            new rbac { GroupsId = 7, ModuleId = IssuesModule, ParentId = 5, PermissionsType = 2, TenantsId = 1 });
        context.SaveChanges();
        var rbacService = new atlas.Services.RbacService(NewRepository(context), NewAccessor(), NullLogger<atlas.Services.RbacService>.Instance);

        await rbacService.CreateChildRecords(planModule, 3, typeof(issues), 5);

        Assert.Equal(1, context.Rbac.Count(x => x.ModuleId == IssuesModule && x.ParentId == 5));
    }
}
