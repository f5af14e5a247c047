using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;

namespace Atlas.Middlewares;

/// <summary>
/// Makes the signed-in user of a request known as early as the pipeline places this middleware:
/// the request is authenticated with the default scheme (the bearer token) and, when that
/// succeeds, its user becomes HttpContext.User, which the scoped RequestContext is built from.
/// Requests without a valid token go on anonymous.
/// </summary>
public class CurrentUserMiddleware
{
    private readonly RequestDelegate _next;

    public CurrentUserMiddleware(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        if (context.User?.Identity?.IsAuthenticated != true)
        {
            var result = await context.AuthenticateAsync();
            if (result.Succeeded)
            {
                context.User = result.Principal;
            }
        }

        await _next(context);
    }
}
