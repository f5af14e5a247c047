// Stand-in for HotChocolate.AspNetCore.Authorization (served only as 14.0.0-rc.1, whose restore fails beside
// HotChocolate 15): the handler behind HotChocolate.Authorization's [Authorize], checked against the
// request's signed-in user as ASP.NET Core sees it. A bare [Authorize] needs a signed-in user; Roles admit a
// user in any one of them; a Policy is handed to ASP.NET Core's IAuthorizationService.
using System.Security.Claims;
using HotChocolate.Authorization;
using HotChocolate.Execution.Configuration;
using HotChocolate.Resolvers;
using Microsoft.AspNetCore.Authorization;
using IAuthorizationHandler = HotChocolate.Authorization.IAuthorizationHandler;
using AuthorizationContext = HotChocolate.Authorization.AuthorizationContext;
using Microsoft.Extensions.DependencyInjection;

namespace HotChocolate.AspNetCore.Authorization;

public sealed class DefaultAuthorizationHandler : IAuthorizationHandler
{
    public ValueTask<AuthorizeResult> AuthorizeAsync(IMiddlewareContext context, AuthorizeDirective directive, CancellationToken cancellationToken = default) =>
        AuthorizeAsync(User(context.ContextData), context.Services, directive);

    public async ValueTask<AuthorizeResult> AuthorizeAsync(AuthorizationContext context, IReadOnlyList<AuthorizeDirective> directives, CancellationToken cancellationToken = default)
    {
        foreach (var directive in directives)
        {
            var result = await AuthorizeAsync(User(context.ContextData), context.Services, directive).ConfigureAwait(false);
            if (result != AuthorizeResult.Allowed)
                return result;
        }
        return AuthorizeResult.Allowed;
    }

    private static ClaimsPrincipal User(IDictionary<string, object> contextData) =>
        contextData.TryGetValue(nameof(ClaimsPrincipal), out var user) ? user as ClaimsPrincipal : null;

    private static async ValueTask<AuthorizeResult> AuthorizeAsync(ClaimsPrincipal user, IServiceProvider services, AuthorizeDirective directive)
    {
        if (user?.Identities.Any(i => i.IsAuthenticated) != true)
            return AuthorizeResult.NotAuthenticated;
        if (directive.Roles is { Count: > 0 } roles && !roles.Any(user.IsInRole))
            return AuthorizeResult.NotAllowed;
        if (string.IsNullOrEmpty(directive.Policy))
            return AuthorizeResult.Allowed;
        var authorization = services.GetService<Microsoft.AspNetCore.Authorization.IAuthorizationService>();
        if (authorization == null)
            return AuthorizeResult.PolicyNotFound;
        var outcome = await authorization.AuthorizeAsync(user, directive.Policy).ConfigureAwait(false);
        return outcome.Succeeded ? AuthorizeResult.Allowed : AuthorizeResult.NotAllowed;
    }
}
