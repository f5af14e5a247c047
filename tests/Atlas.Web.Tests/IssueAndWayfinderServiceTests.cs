using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Mappings;
using Atlas.Models.Contracts;
using Atlas.Providers;
using Atlas.Repositories;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Application IssueService and WayfinderService/WayfinderTemplateService on SQLite through the
/// repository: a record's issues include those the lineage lookup placed under it, and a wayfinder
/// made from a template keeps the template's smart activity rule, bound to the new parent.
/// </summary>
public class IssueAndWayfinderServiceTests : IDisposable
{
    private const string User = "user-1";
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _services;
    private readonly RequestContext _request = new() { UserName = "user1", UserId = User, TenantId = 1, IsAdmin = true };
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();

    public IssueAndWayfinderServiceTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
        using var context = NewContext();
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = User, UserName = "user1" });
        context.SaveChanges();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    private ATLASDbContext NewContext() =>
        new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    private RequestContextAccessor Accessor()
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        return new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
    }

    private AtlasDataRepository Repository(ATLASDbContext context)
    {
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        return new AtlasDataRepository(context, cache, Accessor(), NullLogger<AtlasDataRepository>.Instance);
    }

    private class NoHistory : IHistoryService
    {
        public Task<bool> CreateAuditLog(string strModule, int intID, string strEventType, CancellationToken cancellationToken = default) => Task.FromResult(true);
        public Task<bool> CreateAuditLog<T>(T entity, IHistoryService.HistoryEventType eventType, CancellationToken cancellationToken = default) where T : class, IEntity => Task.FromResult(true);
        public Task<bool> BatchCreateAuditLog<T>(List<T> entities, IHistoryService.HistoryEventType eventType, CancellationToken cancellationToken = default) where T : class, IEntity => Task.FromResult(true);
        public Task<bool> CreateAuditDeleteLog<T>(int id, CancellationToken cancellationToken = default) where T : class, IEntity => Task.FromResult(true);
        public Task<bool> BatchCreateAuditLogs(string moduleName, IEnumerable<int> recordIds, string eventType, CancellationToken cancellationToken = default) => Task.FromResult(true);
    }

    private IssueService Issues(ATLASDbContext context) => new(_mapper, NullLogger<IssueService>.Instance,
        new LineageService(context, Accessor()), Accessor(), new NoHistory(), new ValidatorService(), Repository(context), null!);

    [Fact]
    public async Task A_records_issues_are_its_own_and_those_under_its_children()
    {
        using (var context = NewContext())
        {
            context.Components.Add(new Components { Id = 5, TenantsId = 1, CreatedById = User, Title = "Gateway", IsPublic = true });
            context.Assessments.Add(new assessments { Id = 9, TenantsId = 1, CreatedById = User, Title = "Annual", ParentId = 5, ParentModule = "components", IsPublic = true });
            context.SaveChanges();
        }
        foreach (var (title, parentId, parentModule) in new[] { ("direct", 5, "components"), ("under its assessment", 9, "assessments"), ("elsewhere", 9, "policies") })
        {
            using var context = NewContext();
            await Issues(context).Create(new IssueCreateModel { Title = title, SeverityLevel = "High", IssueOwnerId = User,
                DueDate = DateTime.UtcNow.AddDays(7), Status = "Open", ParentId = parentId, ParentModule = parentModule }, default);
        }

        using (var context = NewContext())
        {
            var titles = Issues(context).GetAllIssuesQuery(5, "components")!.Select(x => x.Title).OrderBy(x => x).ToList();
            Assert.Equal(new[] { "direct", "under its assessment" }, titles);
        }
    }

    [Fact]
    public async Task A_records_issues_each_list_their_implementation_and_are_found_by_finding_and_status()
    {
        using (var context = NewContext())
        {
            context.Components.Add(new Components { Id = 5, TenantsId = 1, CreatedById = User, Title = "Gateway", IsPublic = true });
            context.AddRange(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-2" });
            context.SaveChanges();
        }
        foreach (var (title, status) in new[] { ("first", "Open"), ("second", "Draft") })
        {
            using var context = NewContext();
            await Issues(context).Create(new IssueCreateModel { Title = title, SeverityLevel = "High", IssueOwnerId = User, DueDate = DateTime.UtcNow.AddDays(7),
                Status = status, ParentId = 5, ParentModule = "components", IntegrationFindingId = "F-1" }, default);
        }
        using (var context = NewContext())
        {
            context.ControlImplementation.Add(new controlImplementation { Id = 3, TenantsId = 1, CreatedById = User, ControlID = 1, Status = "Implemented",
                ParentId = 5, ParentModule = "components", Issues = context.Issues.ToList() });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            var issues = await Issues(context).GetAllByParent(5, "components");
            Assert.Equal(new[] { ("first", 3), ("second", 3) }, issues.Select(i => (i.Title, i.ControlImplementationIds.Single())));
            Assert.Equal("second", (await Issues(context).FindByIntegrationFindingId("F-1", "draft")).Single().Title);
        }
    }

    [Fact]
    public async Task A_wayfinder_made_from_a_template_keeps_its_smart_rule_bound_to_the_new_parent()
    {
        WayfinderTemplateResponseModel template;
        using (var context = NewContext())
        {
            var users = System.Reflection.DispatchProxy.Create<IUserService, NoUser>();
            template = await new WayfinderTemplateService(Repository(context), _mapper, Accessor(),
                NullLogger<WayfinderTemplateService>.Instance, users).CreateWayfinderTemplate(new WayfinderTemplateCreateModel
            {
                DisplayTitle = "Authorize", Module = "securityplans", Status = "Active", OwnerId = User,
                Stages = new() { new WayfinderStageCreateModel { DisplayTitle = "Prepare", Activities = new() {
                    new WayfinderActivityCreateModel { DisplayTitle = "Describe", ActivityType = WayfinderActivityType.SmartActivity,
                        SmartActivityConfig = new WayfinderSmartActivityConfigCreateModel { ModuleName = "securityplans",
                            FilterFields = new() { new WayfinderSmartActivityConfigFilterModel { Id = 1, Field = "Id", Value = "0" } },
                            SelectedFields = new() { 3, 4 } } } } } }
            });
        }

        // The client sends the template back as it got it.
        var body = JsonConvert.DeserializeObject<WayfinderTemplateResponseModel>(JsonConvert.SerializeObject(template));
        using (var context = NewContext())
        {
            var repository = Repository(context);
            var smart = new WayfinderSmartActivityService(repository, _request,
                new ModuleService(repository, Accessor(), NullLogger<ModuleService>.Instance), NullLogger<WayfinderSmartActivityService>.Instance);
            var wayfinder = await new WayfinderService(context, repository, Accessor(), new NoHistory(), _mapper,
                NullLogger<WayfinderService>.Instance, null!, smart).CreateWayfinderFromTemplate(7, "securityplans", body);

            var activity = wayfinder.Stages.Single().Activities.Single();
            Assert.Equal("Describe", activity.DisplayTitle);
            Assert.False(activity.ActivityData.IsComplete);
        }

        using (var context = NewContext())
        {
            var rule = context.WayfinderSmartActivityConfig.Single();
            Assert.Equal("[{\"Field\":\"Id\",\"Id\":1,\"Value\":\"7\"}]", rule.FilterFields);
            Assert.Equal("[3,4]", rule.SelectedFields);
        }
    }

    /// <summary>An IUserService that knows no user (the template's owner falls back to the caller).</summary>
    public class NoUser : System.Reflection.DispatchProxy
    {
        protected override object? Invoke(System.Reflection.MethodInfo? method, object?[]? args) =>
            typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(method!.ReturnType.GetGenericArguments()[0])
                .Invoke(null, new object?[] { null });
    }
}
