using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Launcher.Seed;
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

namespace Atlas.Web.Tests;

/// <summary>
/// Application ComplianceRollupService over the seeded compliance settings: a rollup made from a
/// status value of the default setting lists that value, named with its setting, in the rollup's colour.
/// Migrating a plan to a setting gives a control whose status the mapping doesn't name the field's default,
/// and maps each field of a control, and of each of its objectives, from that field's own value.
/// A plan whose setting was deleted has no setting items to list, and migrates to a setting.
/// </summary>
public class ComplianceRollupServiceTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public ComplianceRollupServiceTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    [Fact]
    public async Task A_rollup_lists_the_seeded_status_it_was_made_from()
    {
        var options = new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options;
        using (var seed = new ATLASDbContext(options))
        {
            seed.Database.EnsureCreated();
            seed.Tenants.Add(new tenants { Id = 1, Name = "Tenant" });
            seed.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
            seed.SaveChanges();
            await seed.SeedComplianceSettingsAsync(1);
        }

        var request = new RequestContext { UserName = "user1", UserId = "u1", TenantId = 1 };
        using var services = new ServiceCollection().AddSingleton(request).BuildServiceProvider();
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(request);
        var accessor = new RequestContextAccessor(threadContext, services, new HttpContextAccessor());
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        using var context = new ATLASDbContext(options);
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var history = new HistoryService(repository, accessor, null!, null!);
        var settings = new ComplianceSettingsService(repository, accessor, NullLogger<ComplianceSettingsService>.Instance, history);
        var rollups = new ComplianceRollupService(repository, accessor, NullLogger<ComplianceRollupService>.Instance, history);

        var planned = (await settings.GetDefaultSettingListByFieldId("status")).Single(x => x.StatusName == "Planned");
        var rollup = await rollups.CreateComplianceRollup(new ComplianceRollupCreateModel
        {
            Value = "Under review", Color = "#123456", ComplianceSettingsList = [planned]
        });

        var item = Assert.Single(rollup.ComplianceSettingsList);
        Assert.Equal(("Planned - RenlaRen Default Setting", "#123456", planned.Id),
            (item.DisplayStatusName, item.ColorName, item.Id));
    }

    [Fact]
    public async Task A_migrated_control_whose_status_has_no_mapping_takes_the_default_status()
    {
        using var program = new ProgramServices();
        using (var seed = program.Get<ATLASDbContext>())
            await seed.SeedComplianceSettingsAsync(1);
        var settingId = program.Get<ATLASDbContext>().ComplianceSettings.Single().Id;
        program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" },
            new security_controls { Id = 1, TenantsId = 1, CatalogueID = 1, ControlId = "AC-2" },
            new security_plans { Id = 1, TenantsId = 1, SystemName = "Harbor", CreatedById = ProgramServices.UserId, ComplianceSettingsId = settingId },
            new controlImplementation { Id = 1, TenantsId = 1, CreatedById = ProgramServices.UserId, ControlID = 1, ParentId = 1, ParentModule = "securityplans", Status = "Implemented" });

        Assert.True(await program.Get<Atlas.Application.Interfaces.IComplianceSettingsService>().MigrateComplianceSetting([1], settingId,
            [new ComplianceSettingMigrationMapping { FormFieldId = "status", Mappings = [new() { FromValue = "Planned", ToValue = "Implemented" }] }]));

        Assert.Equal("Not Implemented", program.Get<ATLASDbContext>().ControlImplementation.Single().Status);
    }

    [Fact]
    public async Task Each_migrated_field_and_objective_is_mapped_from_its_own_value()
    {
        using var program = new ProgramServices();
        var service = program.Get<Atlas.Application.Interfaces.IComplianceSettingsService>();
        ComplianceSettingsFieldGroupsCreateModel Field(string id, params string[] values) => new()
        {
            FormFieldId = id,
            ComplianceSettingsList = values.Select((value, i) => new ComplianceSettingsListModel { StatusName = value, Order = i + 1, IsDefault = i == 1, IsInheritedDefault = i == 1 }).ToList()
        };
        var setting = await service.CreateComplianceSetting(new ComplianceSettingsCreateModel
        {
            Title = "Shared duty",
            ComplianceSettingsFieldGroups = [Field("status", "Implemented", "Not Implemented", "Planned"), Field("responsibility", "Shared", "Customer", "Provider")]
        });
        program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" },
            new security_controls { Id = 1, TenantsId = 1, CatalogueID = 1, ControlId = "AC-1" },
            new security_controls { Id = 2, TenantsId = 1, CatalogueID = 1, ControlId = "AC-2" },
            new security_plans { Id = 1, TenantsId = 1, SystemName = "Harbor", CreatedById = ProgramServices.UserId, ComplianceSettingsId = setting.Id },
            new controlImplementation { Id = 1, TenantsId = 1, CreatedById = ProgramServices.UserId, ControlID = 1, ParentId = 1, ParentModule = "securityplans", Status = "Implemented", Responsibility = "Provider" },
            new controlImplementation { Id = 2, TenantsId = 1, CreatedById = ProgramServices.UserId, ControlID = 2, ParentId = 1, ParentModule = "securityplans", Status = "Implemented", Responsibility = "Provider",
                Objectives = { new() { Id = 1, TenantsId = 1, Status = "Planned", Responsibility = "Provider" }, new() { Id = 2, TenantsId = 1, Status = "Implemented", Responsibility = "Shared" } } });

        Assert.True(await service.MigrateComplianceSetting([1], setting.Id,
            [new ComplianceSettingMigrationMapping { FormFieldId = "status", Mappings = [new() { FromValue = "Planned", ToValue = "Not Implemented" }, new() { FromValue = "Implemented", ToValue = "Implemented" }] },
             new ComplianceSettingMigrationMapping { FormFieldId = "responsibility", Mappings = [new() { FromValue = "Provider", ToValue = "Shared" }, new() { FromValue = "Shared", ToValue = "Customer" }] }]));

        using var context = program.Get<ATLASDbContext>();
        Assert.Equal([("Implemented", "Shared"), ("Not Implemented,Implemented", "Shared,Customer")],
            context.ControlImplementation.OrderBy(x => x.Id).AsEnumerable().Select(x => (x.Status, x.Responsibility)));
        Assert.Equal([("Not Implemented", "Shared"), ("Implemented", "Customer")],
            context.ImplementationObjectives.OrderBy(x => x.Id).AsEnumerable().Select(x => (x.Status, x.Responsibility)));
    }

    [Fact]
    public async Task A_plan_whose_setting_was_deleted_lists_no_setting_items_and_migrates_to_a_setting()
    {
        using var program = new ProgramServices();
        using (var seed = program.Get<ATLASDbContext>())
            await seed.SeedComplianceSettingsAsync(1);
        var settingId = program.Get<ATLASDbContext>().ComplianceSettings.Single().Id;
        program.Seed(new security_plans { Id = 1, TenantsId = 1, SystemName = "Harbor", CreatedById = ProgramServices.UserId, ComplianceSettingsId = null });
        var service = program.Get<Atlas.Application.Interfaces.IComplianceSettingsService>();

        Assert.Null(await service.GetComplianceSettingListBySecurityPlan(1, "status"));
        Assert.True(await service.MigrateComplianceSetting([1], settingId,
            [new ComplianceSettingMigrationMapping { FormFieldId = "status", Mappings = [new() { FromValue = "Implemented", ToValue = "Implemented" }] }]));
        Assert.Equal(settingId, program.Get<ATLASDbContext>().SecurityPlans.Single().ComplianceSettingsId);
    }
}
