// Stand-in for the registration and endpoint extensions of AspNetCore.HealthChecks.UI and
// AspNetCore.HealthChecks.UI.InMemory.Storage (neither is served by the package registry here).
// The UI evaluates the application's own health checks (HealthCheckService), keeps the results in an
// in-memory history (MaximumHistoryEntriesPerEndpoint entries, reused for EvaluationTimeInSeconds),
// serves the history as JSON on the API path and as a plain HTML page, with the custom stylesheets,
// on the UI path. At most ApiMaxActiveRequests calls are served at once; more get 429.
using System.Net;
using System.Text;
using HealthChecks.UI.Configuration;
using HealthChecks.UI.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Microsoft.Extensions.DependencyInjection;

public static class HealthChecksUIExtensions
{
    public static HealthChecksUIBuilder AddHealthChecksUI(this IServiceCollection services, Action<Settings> setupSettings = null)
    {
        var settings = new Settings();
        setupSettings?.Invoke(settings);
        services.AddSingleton(settings);
        return new HealthChecksUIBuilder(services);
    }

    public static HealthChecksUIBuilder AddInMemoryStorage(this HealthChecksUIBuilder builder)
    {
        builder.Services.AddSingleton<HealthChecksUIMemoryStore>();
        return builder;
    }

    public static IEndpointConventionBuilder MapHealthChecksUI(this IEndpointRouteBuilder endpoints, Action<HealthChecks.UI.Configuration.Options> setupOptions = null)
    {
        var options = new HealthChecks.UI.Configuration.Options();
        setupOptions?.Invoke(options);
        var settings = endpoints.ServiceProvider.GetRequiredService<Settings>();
        var gate = new SemaphoreSlim(settings.ApiMaxActiveRequests);

        var api = endpoints.MapGet(options.ApiPath, async context =>
        {
            if (!await gate.WaitAsync(0))
            {
                context.Response.StatusCode = StatusCodes.Status429TooManyRequests;
                return;
            }
            try
            {
                var history = await Evaluate(context.RequestServices, settings);
                await context.Response.WriteAsJsonAsync(history);
            }
            finally
            {
                gate.Release();
            }
        });
        endpoints.MapGet(options.UIPath, async context =>
        {
            var history = await Evaluate(context.RequestServices, settings);
            var html = new StringBuilder("<!DOCTYPE html><html><head><title>Health Checks</title>");
            foreach (var stylesheet in options.CustomStylesheets)
            {
                html.Append($"<link rel=\"stylesheet\" href=\"/{WebUtility.HtmlEncode(stylesheet.Replace("wwwroot/", ""))}\">");
            }
            html.Append("</head><body><h1>Health Checks</h1><table><tr><th>Time (UTC)</th><th>Status</th><th>Duration</th><th>Entries</th></tr>");
            foreach (var report in history.AsEnumerable().Reverse())
            {
                var entries = string.Join(", ", report.Entries.Select(e => $"{e.Key}: {e.Value.Status}"));
                html.Append($"<tr><td>{report.Time:u}</td><td>{report.Status}</td><td>{report.TotalDuration}</td><td>{WebUtility.HtmlEncode(entries)}</td></tr>");
            }
            html.Append("</table></body></html>");
            context.Response.ContentType = "text/html";
            await context.Response.WriteAsync(html.ToString());
        });
        // Only the API endpoint's builder is returned, so conventions chained on it reach the API
        // path but not the UI page, unlike the package, whose builder covers all its endpoints.
        return api;
    }

    /// <summary>
    /// Rows are evaluated only when a request finds the newest entry older than
    /// EvaluationTimeInSeconds, unlike the package, whose background collector polls its configured
    /// endpoints on that interval.
    /// </summary>
    private static async Task<List<TimedReport>> Evaluate(IServiceProvider services, Settings settings)
    {
        var store = services.GetService<HealthChecksUIMemoryStore>() ?? new HealthChecksUIMemoryStore();
        lock (store.History)
        {
            var last = store.History.LastOrDefault();
            if (last != null && DateTime.UtcNow - last.Time < TimeSpan.FromSeconds(settings.EvaluationTimeInSeconds))
            {
                return store.History.ToList();
            }
        }

        var report = UIHealthReport.CreateFrom(await services.GetRequiredService<HealthCheckService>().CheckHealthAsync());
        lock (store.History)
        {
            store.History.Add(new TimedReport(DateTime.UtcNow, report.Status, report.TotalDuration, report.Entries));
            while (store.History.Count > settings.MaximumExecutionHistoriesPerEndpoint)
            {
                store.History.RemoveAt(0);
            }
            return store.History.ToList();
        }
    }

    public record TimedReport(DateTime Time, UIHealthStatus Status, TimeSpan TotalDuration, Dictionary<string, UIHealthReportEntry> Entries);
}

/// <summary>The in-memory storage of the evaluated reports.</summary>
public class HealthChecksUIMemoryStore
{
    public List<HealthChecksUIExtensions.TimedReport> History { get; } = new();
}
