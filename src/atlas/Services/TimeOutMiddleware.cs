/*
 * ASP.NET Core middleware that bounds each request by a configured timeout. It links a token
 * source to the client's RequestAborted token, gives that token to the rest of the pipeline and
 * races the pipeline against a delay that ends when the token fires. When the delay wins, it waits
 * for the pipeline, writes 504 if no response has started, aborts the connection and logs the
 * cancellation. Other exceptions become 500 when the response has not started. The original
 * RequestAborted is always restored.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Atlas.Services;

public class TimeoutMiddleware
{
    private readonly RequestDelegate _next;
    private readonly ILogger<TimeoutMiddleware> _logger;
    private readonly TimeSpan _timeout;

    public TimeoutMiddleware(RequestDelegate next, ILogger<TimeoutMiddleware> logger, TimeSpan timeout)
    {
        _next = next;
        _logger = logger;
        _timeout = timeout;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted);
        var requestAborted = context.RequestAborted;
        try
        {
            // The timer starts here; with a timeout of 30 seconds, the linked token fires 30
            // seconds later unless the client disconnects first.
            cts.CancelAfter(_timeout);
            // The pipeline is passed the timeout token through RequestAborted; after a timeout it
            // is still awaited so it never outlives this middleware.
            context.RequestAborted = cts.Token;
            var processingTask = _next(context);
            // This delay ends only through cancellation, so a client disconnect also makes it win
            // and takes the timeout path.
            var timeoutTask = Task.Delay(Timeout.Infinite, cts.Token);
            var completedTask = await Task.WhenAny(processingTask, timeoutTask);
            
            if (completedTask == timeoutTask)
            {
                _logger.LogWarning("Request timed out: {Path}", context.Request.Path);
                try
                {
                    await processingTask;
                }
                catch (Exception pipelineEx)
                {
                    _logger.LogDebug(pipelineEx, "Pipeline ended after timeout: {Path}", context.Request.Path);
                }
                if (!context.Response.HasStarted)
                {
                    context.Response.StatusCode = StatusCodes.Status504GatewayTimeout;
                    await context.Response.WriteAsync("Gateway Timeout");
                }
                context.Abort();
                // cts is cancelled at this point, so the first catch below takes this exception
                // and logs it instead of letting it propagate.
                throw new OperationCanceledException("Request timed out", cts.Token);
            }
            await processingTask;
        }
        catch (OperationCanceledException ex) when (cts.IsCancellationRequested)
        {
            // Also catches cancellations thrown by the pipeline after the linked token fired;
            // cancellations with the token still live go to the general handler.
            _logger.LogError(ex, "Request was canceled by the client or the request timeout was reached: {Path}, {QueryStering}", context.Request.Path, context.Request.QueryString);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred: {Message}", ex.Message);
            // Once headers are sent, the status can no longer be changed, so only the log records
            // the error.
            if (!context.Response.HasStarted)
            {
                context.Response.StatusCode = StatusCodes.Status500InternalServerError;
                await context.Response.WriteAsync("Internal Server Error");
            }
        }
        finally
        {
            // Restores the client's own token for any middleware that runs after this one.
            context.RequestAborted = requestAborted;
        }
    }
}
