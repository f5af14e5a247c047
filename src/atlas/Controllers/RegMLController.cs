/*
 * Exposes an authorized API under /api/regml whose three actions are all hidden from API explorer.
 * The two POST actions pass the request body to the injected IRegmlService and map its exceptions
 * the same way: InvalidOperationException to 500, InputException to 400,
 * RegmlAuthorizationException to 403, RegmlProviderConnectionException to 503, and anything else
 * to a generic 500. The GET action does not use the service and instead merges JSON files read
 * from disk. The logger and service are the only state the actions share.
 */
using Asp.Versioning;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.ResponseModels;


using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.Application.Interfaces;

namespace Atlas.Controllers;

  #region swagger

  [ApiController]
  [Route("/api/regml")]
  [ApiVersion("1.0")]
  [ApiVersion("2.0")]

  #endregion
  [Authorize]
  public class RegMLController : ControllerBase
  {
    #region dependency injection

    private readonly ILogger<RegMLController> _logger;
    private readonly IRegmlService _regmlService;

    public RegMLController
    (
      ILogger<RegMLController> logger,
      IRegmlService regmlService
    )
    {
      _logger = logger;
      _regmlService = regmlService;
    }

    #endregion

    [HttpPost("query")]
    [Authorize]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<ActionResult<LanguageModelQueryResponse>> Query([FromBody] LanguageModelQueryRequest request)
    {
      try
      {
        // The null-conditional chain logs a count of 0 for a missing body or list instead of
        // throwing here, and the request is still passed to the service.
        _logger.LogInformation("Processing query request with {MessageCount} messages", request?.messages?.Count ?? 0);
        var result = await _regmlService.ProcessLanguageModelQueryAsync(request);
        return Ok(result);
      }
      catch (InvalidOperationException ex)
      {
        _logger.LogError(ex, "Server not configured correctly. Check environment variables and configuration.");
        return StatusCode(500, new { Type = "Internal Server Error", ex.Message });
      }
      catch (InputException ex)
      {
        _logger.LogWarning(ex, "Problem with input to RegML Provider");
        return BadRequest(new { Type = "Input Error", ex.Message });
      }
      catch (RegmlAuthorizationException ex)
      {
        _logger.LogError(ex, "Authorization failed with RegML provider");
        return StatusCode(403, new { Type = "RegML Connection Forbidden", ex.Message });
      }
      catch (RegmlProviderConnectionException ex)
      {
        _logger.LogError(ex, "Connection to RegML provider failed.");
        return StatusCode(503, new { Type = "RegML provider connection failed", ex.Message });
      }
      catch (Exception ex)
      {
        // Unlike the typed catches above, this fallback returns a fixed message and keeps
        // ex.Message out of the response.
        _logger.LogError(ex, "Unexpected error processing query");
        return StatusCode(500, new { error = "Internal server error" , message = "Unexpected error processing query to RegML Provider" });
      }
    }

    [HttpPost("embeddings")]
    [Authorize]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<ActionResult<VectorEmbeddingsModelResponse>> GetEmbeddings([FromBody] VectorEmbeddingsModelRequest request)
    {
      try
      {
        // As in Query, a missing body or input list logs 0.
        _logger.LogInformation("Processing embeddings request with {MessageCount} messages", request?.input?.Count ?? 0);
        var result = await _regmlService.ProcessEmbeddingsModelAsync(request);
        return Ok(result);
      }
      catch (InvalidOperationException ex)
      {
        _logger.LogError(ex, "Server not configured correctly. Check environment variables and configuration.");
        return StatusCode(500, new { Type = "Internal Server Error", ex.Message });
      }
      catch (InputException ex)
      {
        _logger.LogWarning(ex, "Problem with input to RegML Provider");
        return BadRequest(new { Type = "Input Error", ex.Message });
      }
      catch (RegmlAuthorizationException ex)
      {
        _logger.LogError(ex, "Authorization failed with RegML provider");
        return StatusCode(403, new { Type = "RegML Connection Forbidden", ex.Message });
      }
      catch (RegmlProviderConnectionException ex)
      {
        _logger.LogError(ex, "Connection to RegML provider failed.");
        return StatusCode(503, new { Type = "RegML provider connection failed", ex.Message });
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Unexpected error processing query");
        return StatusCode(500, new { error = "Internal server error", message = "Unexpected error processing query to RegML Provider" });
      }
    }

    [HttpGet("library")]
    [Authorize]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> GetLibrary()
    {
      try
      {
        // The path is built from the process's current working directory, so the result depends on
        // where the host was started.
        var libraryPath = Path.Combine(Directory.GetCurrentDirectory(), "Resources", "RegML", "Library");
        if (!Directory.Exists(libraryPath))
        {
          return NotFound("RegML library directory not found");
        }

        // Only *.json files directly in this folder are read, and GetFiles does not guarantee an
        // order, so the merged order can vary.
        var jsonFiles = Directory.GetFiles(libraryPath, "*.json");
        var jsonArray = new List<object>();
        
        foreach (var file in jsonFiles)
        {
          var jsonContent = await System.IO.File.ReadAllTextAsync(file);
          // Each file must hold a top-level JSON array. Files [a,b] and [c] merge into [a,b,c]. A
          // file that holds just null is skipped, and any other shape throws, which fails the
          // whole request.
          var jsonObject = System.Text.Json.JsonSerializer.Deserialize<List<object>>(jsonContent);
          if (jsonObject != null)
          {
            jsonArray.AddRange(jsonObject);
          }
        }

        // The merged list is serialized to a string here, and that string is what Ok returns.
        var result = System.Text.Json.JsonSerializer.Serialize(jsonArray);
        return Ok(result);
      }
      catch (Exception ex)
      {
        // Unlike the POST actions, this path does not log and puts the exception message in the
        // response body.
        return StatusCode(500, $"Error reading library: {ex.Message}");
      }
    }
  }
