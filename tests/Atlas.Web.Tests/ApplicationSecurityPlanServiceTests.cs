using atlas.Services;
using atlas.ViewModels;
using Atlas.Application.Entities;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using RequestContextAccessor = Atlas.Application.Services.RequestContextAccessor;
using SecurityPlanService = Atlas.Application.Services.SecurityPlanService;
using ThreadLevelRequestContextProvider = Atlas.Application.Services.ThreadLevelRequestContextProvider;

namespace Atlas.Web.Tests;

/// <summary>
/// Application SecurityPlanService's plan validation: a plan needs a name, status and type; a
/// FedRAMP plan (one with a FedRAMP id) that isn't operational needs an explanation, takes one
/// deployment option and an authorization date exactly when authorized; every problem is reported.
/// A plan without a FedRAMP id may take any deployment options.
/// </summary>
public class ApplicationSecurityPlanServiceTests
{
    [Fact]
    public void Validate_reports_every_rule_a_FedRAMP_plan_breaks()
    {
        var contextProvider = new ThreadLevelRequestContextProvider();
        using var _ = contextProvider.SetCurrent(new RequestContext { TenantId = 1, UserId = "u1", UserName = "ann" });
        var service = new SecurityPlanService(null, null, NullLogger<SecurityPlanService>.Instance,
            new RequestContextAccessor(contextProvider, null, null), new ValidatorService(), null, null, null, null, null, null);

        var valid = service.Validate(new SecurityPlanCreateModel
            { SystemName = "Payroll", Status = "Operational", SystemType = "Major Application", FedrampId = "" });
        var privateCloud = service.Validate(new SecurityPlanCreateModel
            { SystemName = "Intranet", Status = "Operational", SystemType = "Major Application", bDeployPrivate = true, bDeployGov = true });
        var fedramp = service.Validate(new SecurityPlanCreateModel
        {
            SystemName = "Cloud", Status = "In Process", SystemType = "Major Application", FedrampId = "F1234",
            bDeployGov = true, bDeployPublic = true, FedrampAuthorizationStatus = "Authorized"
        });

        Assert.Equal("", valid);
        Assert.Equal("", privateCloud);
        Assert.Equal(new[]
        {
            "You must enter an explanation for non-operational status if a FedRAMP Security Plan.",
            "You must enter a date authorized if the FedRAMP Authorization status is Authorized.",
            "You can only select one deployment option if this is a FedRAMP SSP."
        }, fedramp.Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }
}
