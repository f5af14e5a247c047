using atlas.Controllers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Services/ProjectService.Create refuses a project whose phase and percent complete disagree
/// (Complete needs 100%, planning/in progress must stay under it) before anything is stored. The main
/// dashboard's overdue figure counts the projects started in the year asked for that have an open assessment past due.
/// </summary>
public class ProjectServiceTests
{
    [Fact]
    public async Task Create_refuses_a_phase_that_disagrees_with_its_percent_complete()
    {
        var request = new RequestContext { UserName = "user1", UserId = "u1", TenantId = 1 };
        using var services = new ServiceCollection().AddSingleton(request).BuildServiceProvider();
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(request);
        var accessor = new RequestContextAccessor(threadContext, services, new HttpContextAccessor());
        var service = new ProjectService(null!, null!, null!, NullLogger<ProjectService>.Instance, null!,
            new ValidatorService(), null!, accessor, null!);

        var complete = await service.Create(new ProjectCreateModel { Title = "Portal", ProjectManagerId = "u1", Phase = "Complete", PercentComplete = 90 });
        var inProgress = await service.Create(new ProjectCreateModel { Title = "Portal", ProjectManagerId = "u1", Phase = "In Progress", PercentComplete = 100 });

        Assert.Equal("The percent complete must be 100 if the project phase is Complete.\n",
            Assert.IsType<BadRequestObjectResult>(complete).Value);
        Assert.Equal("The percent complete cannot be 100% unless the project status is Complete.\n",
            Assert.IsType<BadRequestObjectResult>(inProgress).Value);
    }

    [Fact]
    public async Task The_main_dashboard_counts_the_projects_of_the_year_with_an_overdue_assessment()
    {
        using var program = new ProgramServices();
        program.Seed(new projects { Id = 1, TenantsId = 1, Title = "Portal", StartDate = new DateTime(2025, 3, 1), IsPublic = true, CreatedById = ProgramServices.UserId,
                Assessments = { new() { TenantsId = 1, Title = "Open", Status = "Scheduled", DueDate = new DateTime(2025, 6, 1), CreatedById = ProgramServices.UserId } } },
            new projects { Id = 3, TenantsId = 1, Title = "Payroll", StartDate = new DateTime(2025, 5, 1), IsPublic = true, CreatedById = ProgramServices.UserId,
                Assessments = { new() { TenantsId = 1, Title = "Done", Status = "Complete", DueDate = new DateTime(2025, 6, 1), CreatedById = ProgramServices.UserId },
                    new() { TenantsId = 1, Title = "Later", Status = "Scheduled", DueDate = DateTime.Today.AddYears(1), CreatedById = ProgramServices.UserId } } });

        var dashboard = JObject.FromObject(ProgramServices.Value<object>((await program.Controller<ProjectsController>().MainDashboard(2025)).Result));

        Assert.Equal(1, (int)dashboard["kri4"]["Count"]);
    }
}
