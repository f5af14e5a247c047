using atlas.Controllers;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// ControlTestResultsController through the program's services on SQLite: a test holding several
/// results answers with its latest, and an update finds its record by the route id.
/// </summary>
public class ControlTestResultsControllerTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task A_tests_latest_result_is_read_and_a_result_is_updated_by_its_route_id()
    {
        _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "ac-2", Title = "Account Management" },
            new controlImplementation
            {
                Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", IsPublic = true,
                Tests = [new ControlTest { Id = 1, TenantsId = 1, TestCriteria = "AC.2.1 Examine", CreatedById = ProgramServices.UserId, ControlTestResults =
                [
                    new ControlTestResult { Id = 1, TenantsId = 1, ParentAssessmentId = 1, CreatedById = ProgramServices.UserId, Result = "Fail" },
                    new ControlTestResult { Id = 2, TenantsId = 1, ParentAssessmentId = 1, CreatedById = ProgramServices.UserId, Result = "Pass" }
                ] }]
            });

        var latest = ProgramServices.Value<ControlTestResultViewModel>(await _program.Controller<ControlTestResultsController>().FindByParentTest(1));
        var updated = await _program.Controller<ControlTestResultsController>().Update(1,
            new ControlTestResultCreateModel { ParentTestId = 1, ParentAssessmentId = 1, Result = "Partial Pass" });

        Assert.Equal("Pass", latest.Result);
        Assert.IsType<OkObjectResult>(updated);
        using var context = _program.Get<ATLASDbContext>();
        Assert.Equal("Partial Pass", context.ControlTestResults.Single(x => x.Id == 1).Result);
    }
}
