/*
 * Serves administrator-only GET endpoints under /api/logging that read log and storage data
 * through the injected logging service. Each action awaits one service call and returns 200 with
 * its result. On any exception it writes the error to the system logger and returns a 400 response
 * carrying the exception message.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers;

/// <summary>
/// Only authenticated users in the Administrator role reach these actions, and responses are marked
/// no-store so they are not cached.
/// </summary>
[Authorize(Roles = "Administrator")]
[Route("/api/logging")]
[ResponseCache(Location = ResponseCacheLocation.None, Duration = 0, NoStore = true)]
public class LoggingController : Controller
{
    private readonly ILoggingService _loggingService;
    private readonly ILogger<LoggingController> _sysLogger;

    public LoggingController(ILoggingService loggingService, ILogger<LoggingController> sysLogger)
    {
        _loggingService = loggingService;
        _sysLogger = sysLogger;
    }

    #region Get

    /// <summary>
    /// Filters logs
    /// </summary>
    [HttpGet("filterLogs/{numToSkip}/{numToTake}")]
    public async Task<ActionResult<LogEventInformation>> Filter(int numToSkip, int numToTake, CancellationToken cancellationToken)
    {
        try
        {
            // Route values go to the service unchecked, and the request's token lets an aborted
            // request cancel the query.
            var results = await _loggingService.FilterLogEvents(numToSkip, numToTake, cancellationToken);
            return Ok(results);
        }
        catch (Exception ex)
        {
            _sysLogger.LogError(ex, "Error in LoggingController.Filter()");
            // Returns a ProblemDetails body with status 400, unlike the plain-text BadRequest used
            // by the other actions.
            return Problem(ex.Message, "", 400, "", "");
        }
    }

    /// <summary>
    /// Binds error log counts by month
    /// </summary>
    [HttpGet("getErrorLogCountByMonth")]
    public async Task<ActionResult<List<ErrorLogsByMonthResponseModel>>> GetErrorLogCountByMonth()
    {
        try
        {
            return Ok(await _loggingService.GetErrorLogCountByMonth());
        }
        catch (Exception ex)
        {
            _sysLogger.LogError(ex, "Error in LoggingController.GetErrorLogCountByMonth");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Collects SQL table count & size statistics
    /// </summary>
    [HttpGet("getSqlStorageStats")]
    public async Task<ActionResult<List<SqlStats>>> GetSqlStorageStats()
    {
        try
        {
            var result = await _loggingService.GetSqlStorageStats();
            return Ok(result);
        }
        catch (Exception ex)
        {
            _sysLogger.LogError(ex, "Error in LoggingController.GetSqlStorageStats");
            return BadRequest(ex.Message);
        }
    }

    #endregion

}
