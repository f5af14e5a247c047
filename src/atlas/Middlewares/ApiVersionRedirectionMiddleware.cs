using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;

namespace Atlas.Middlewares;

/// <summary>
/// Sends a request that names its API version in the path (/api/v2/...) to the versioned
/// controllers, which are routed without it: the version segment is taken out of the path and
/// given as the x-api-version header, unless the request already carries one. Version 1 paths are
/// left alone: the "api/v1/{controller}/{action}" route serves them.
/// </summary>
public class ApiVersionRedirectionMiddleware
{
    private static readonly Regex VersionSegment = new(@"^/api/v(?<version>\d+(\.\d+)?)(?=/)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private readonly RequestDelegate _next;

    public ApiVersionRedirectionMiddleware(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        var match = VersionSegment.Match(context.Request.Path.Value ?? string.Empty);
        if (match.Success && match.Groups["version"].Value is not ("1" or "1.0"))
        {
            var version = match.Groups["version"].Value;
            context.Request.Path = "/api" + context.Request.Path.Value!.Substring(match.Length);
            if (!context.Request.Headers.ContainsKey("x-api-version"))
            {
                context.Request.Headers["x-api-version"] = version.Contains('.') ? version : version + ".0";
            }
        }

        await _next(context);
    }
}
