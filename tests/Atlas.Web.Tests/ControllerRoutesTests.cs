using System.Reflection;
using System.Security.Claims;
using System.Text.RegularExpressions;
using Asp.Versioning;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The controllers' routing table as MVC builds it from the atlas assembly: every action answers
/// its own verbs, and no two actions share a route template, verb and API version (a request to
/// such a pair fails with AmbiguousMatchException) — the faults a class [Route] repeated on a
/// partial piece, or a public helper without a verb, bring. A read-only user is refused the actions that
/// change risk colors and inherited controls or add registry catalogues.
/// </summary>
public class ControllerRoutesTests
{
    [Fact]
    public void Every_action_has_its_own_route_verb_and_version()
    {
        var builder = WebApplication.CreateBuilder();
        builder.Services.AddControllers().AddApplicationPart(typeof(atlas.Models.ATLASDbContext).Assembly);
        builder.Services.AddApiVersioning(o => o.AssumeDefaultVersionWhenUnspecified = true).AddMvc();
        var app = builder.Build();
        app.MapControllers();

        var endpoints = ((IEndpointRouteBuilder)app).DataSources.SelectMany(d => d.Endpoints).OfType<RouteEndpoint>().ToList();
        // An action without verbs answers every verb, so it clashes with any other action on its route.
        var clashes = endpoints
            .GroupBy(e => (
                Route: Regex.Replace(e.RoutePattern.RawText!.ToLowerInvariant().TrimStart('/'), @"\{[^}:]*", "{"),
                Versions: string.Join(",", e.Metadata.GetMetadata<ApiVersionMetadata>()?.Map(ApiVersionMapping.Explicit).DeclaredApiVersions ?? [])))
            .SelectMany(g => g.SelectMany((a, i) => g.Skip(i + 1)
                .Where(b => Verbs(a) == null || Verbs(b) == null || Verbs(a)!.Intersect(Verbs(b)!).Any())
                .Select(b => $"{g.Key.Route}: {a.DisplayName} | {b.DisplayName}")))
            .ToList();

        Assert.NotEmpty(endpoints);
        Assert.Empty(clashes);
    }

    [Theory]
    [InlineData(typeof(atlas.Controllers.RiskColorController), "BatchCreate")]
    [InlineData(typeof(atlas.Controllers.InheritedControlsController), "Create")]
    [InlineData(typeof(atlas.Controllers.InheritedControlsController), "BatchCreate")]
    [InlineData(typeof(atlas.Controllers.InheritedControlsController), "Update")]
    [InlineData(typeof(atlas.Controllers.InheritedControlsController), "Delete")]
    [InlineData(typeof(Atlas.Controllers.CatalogsController), "AddRenlaRenCatalog")]
    [InlineData(typeof(Atlas.Controllers.CatalogsController), "AddUcfCatalog")]
    public async Task A_read_only_user_may_not_change_risk_colors_or_inherited_controls_or_add_catalogues(Type controller, string action)
    {
        // The policy the authorization middleware builds from the class's and the action's [Authorize].
        using var services = new ServiceCollection().AddLogging().AddAuthorization().BuildServiceProvider();
        var policy = await AuthorizationPolicy.CombineAsync(services.GetRequiredService<IAuthorizationPolicyProvider>(),
            controller.GetCustomAttributes<AuthorizeAttribute>().Concat(controller.GetMethod(action)!.GetCustomAttributes<AuthorizeAttribute>()));
        var reader = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "rita"), new Claim(ClaimTypes.Role, "ReadOnly") }, "test"));

        Assert.False((await services.GetRequiredService<IAuthorizationService>().AuthorizeAsync(reader, policy!)).Succeeded);
    }

    private static IReadOnlyList<string>? Verbs(RouteEndpoint e) => e.Metadata.GetMetadata<HttpMethodMetadata>()?.HttpMethods;
}
