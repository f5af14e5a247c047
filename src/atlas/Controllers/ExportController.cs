/*
 * Serves authorized endpoints under /api/exports. Two of them report which sections an export may
 * include, for a security plan or for a component, as boolean flag structs. The third builds a
 * templated export for a security plan and files it with that plan. GenerateExport confirms the
 * plan and the orchestration record exist and starts a process log. It passes that log's Uuid to
 * the export generator, buffers the generated stream in memory and wraps it as a form file. It
 * then uploads and stores the file against the plan and saves the log. Every action logs any
 * exception and returns it as a 400 with the exception message.
 */
using atlas.Models;
using Atlas.Application.Exceptions;
using Atlas.Application.Interfaces;
using Atlas.Application.Modules.TemplatedExports.Models;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.Domain.Entities;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;
using Atlas.Application.Modules.TemplatedExports;
using atlas.ViewModels;


namespace Atlas.Controllers;

[Authorize]
[Route("/api/exports")]
public class ExportController : ControllerBase
{
    private readonly IIssueService _issueService;
    private readonly IControlImplementationService _controlImplementationService;
    private readonly IRisksService _risksService;
    private readonly IClassifiedRecordsService _classifiedRecordsService;
    private readonly IPortsProtocolsService _portsProtocolsService;
    private readonly IAssetService _assetService;
    private readonly ILogger<ExportController> _logger;
    private readonly IFileStorageService _fileStorageService;
    private readonly ISecurityPlanService _securityPlanService;
    private readonly IExportOrchestrationService _exportOrchestrationService;
    private readonly IProcessLogService _exportLogService;
    /// <summary>
    /// Set only in GenerateExport, where its Uuid tags each log entry and is handed to the export
    /// generator so both write to the same process log.
    /// </summary>
    private ProcessLogBaseModel _exportLog;

    public ExportController(ILogger<ExportController> logger,
        IIssueService issueService,
        IControlImplementationService controlImplementationService,
        IRisksService risksService,
        IClassifiedRecordsService classifiedRecordsService,
        IPortsProtocolsService portsProtocolsService,
        IAssetService assetService,
        IFileStorageService fileStorageService,
        ISecurityPlanService securityPlanService, IExportOrchestrationService exportOrchestrationService,
        IProcessLogService exportLogService)
    {
        _logger = logger;
        _issueService = issueService;
        _controlImplementationService = controlImplementationService;
        _risksService = risksService;
        _classifiedRecordsService = classifiedRecordsService;
        _portsProtocolsService = portsProtocolsService;
        _assetService = assetService;
        _fileStorageService = fileStorageService;
        _securityPlanService = securityPlanService;
        _exportOrchestrationService = exportOrchestrationService;
        _exportLogService = exportLogService;
    }

    /// <summary>
    /// Fields default to false, so a flag stays false unless a check sets it.
    /// </summary>
    public struct ExportConfigComponent
    {
        public bool HasIssues;
        public bool HasPoams;

    }

    /// <summary>
    /// Flags for the security plan export sections, filled from the counts in GetSSPExportConfig.
    /// </summary>
    public struct ExportConfigSsp
    {
        public bool HasIssues;
        public bool HasPoams;
        public bool HasControls;
        public bool HasAssets;
        public bool HasPortsAndProtocols;
        public bool HasRisks;
        public bool HasClassifications;
        public bool HasTests;
    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
    [Route("getSSPExportConfig/{recordId:int}")]
    public async Task<ActionResult<ExportConfigSsp>> GetSSPExportConfig(int recordId)
    {
        try
        {
            var config = await _securityPlanService.CheckSSPExportConfig(recordId);

            ExportConfigSsp configSsp = new ExportConfigSsp();
            // Having any component turns on the first five flags even when the plan's own count is
            // zero; for example, IssueCount 0 with ComponentCount 2 gives HasIssues true.
            configSsp.HasIssues = config.IssueCount > 0 || config.ComponentCount > 0;
            configSsp.HasPoams = config.PoamCount > 0 || config.ComponentCount > 0;
            configSsp.HasControls = config.ControlCount > 0 || config.ComponentCount > 0;
            configSsp.HasAssets = config.AssetCount > 0 || config.ComponentCount > 0;
            configSsp.HasPortsAndProtocols = config.PortCount > 0 || config.ComponentCount > 0;
            // Risks, classifications and tests come only from the plan's own counts, so components
            // cannot turn them on.
            configSsp.HasRisks = config.RiskCount > 0;
            configSsp.HasClassifications = config.ClassificationCount > 0;
            // Tests are offered whenever the plan has controls; there is no separate test count.
            configSsp.HasTests = config.ControlCount > 0;

            return Ok(configSsp);
        }
        catch (Exception exc)
        {
            _logger.LogError(exc, "Error in ExportController.GetSSPExportConfig");
            // The exception text goes straight into the 400 response body.
            return BadRequest(exc.Message);
        }
    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
    [Route("getComponentExportConfig/{recordId:int}")]
    public async Task<ActionResult<ExportConfigComponent>> GetComponentExportConfig(int recordId)
    {
        try
        {
            ExportConfigComponent configComponent = new ExportConfigComponent();

            // The query is built once and reused below, and each AnyAsync sends its own database
            // query.
            var allIssuesComponent = _issueService.GetAllIssuesQuery(recordId, "components");
            var hasIssues = await allIssuesComponent.AnyAsync();
            configComponent.HasIssues = hasIssues;

            // Adds an IsPoam filter to the same component issue query. When HasIssues is false
            // this also gives false, but the query still runs.
            var hasPoams = await allIssuesComponent.Where(i => i.IsPoam).AnyAsync();
            configComponent.HasPoams = hasPoams;

            return Ok(configComponent);
        }
        catch (Exception exc)
        {
            _logger.LogError(exc, "Error in ExportController.GetComponentExportConfig");
            return BadRequest(exc.Message);
        }
    }

    [HttpGet("GenerateExport/{exportId}/ForSecurityPlan/{sspId}")]
    [Authorize(Roles = "Administrator")]
    public async Task<ActionResult<UploadCompletionResult?>> GenerateExport(
        [FromServices] IExportConfigService exportConfigService,
        int exportId, int sspId,
        [FromQuery] IDictionary<string, string>? queryParameters = null,
        CancellationToken cancellationToken = default)
    {
        // Stops here with the model state errors before any service call or process log is
        // created.
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        try
        {
            var exportConfig = new ExportConfig();
            var moduleName = "securityplans";

            // A missing plan returns 404 before the orchestration record is loaded or any log is
            // created.
            var ssp = await _securityPlanService.Get(sspId, cancellationToken);
            if (ssp == null)
            {
                return NotFound($"Security Plan #{sspId} was not found.");
            }

            var exportOrchestrationRecord = await _exportOrchestrationService.Find(exportId, cancellationToken);

            // The new log's Uuid is the key that every later AddEntry, the generator and
            // SaveProcessLogAsync use.
            _exportLog = _exportLogService.CreateProcessLog("GenerateExport", "GenerateExport process.",
                Guid.Empty);
            _exportLogService.AddEntry(_exportLog.Uuid,
                $"[DEBUG] Retrieve ExportConfig ExportConfigName: {exportConfig.ExportConfigName} from eoId: {exportId} for sspId: {sspId}: ");

            // Parameters are joined with " | ", so entries a=1 and b=2 are logged as "Key: a,
            // Value: 1 | Key: b, Value: 2".
            if (queryParameters != null && queryParameters.Count > 0)
            {
                // Log the query parameters in a cleaner format
                string queryParamsLog = string.Join(" | ", queryParameters.Select(param => $"Key: {param.Key}, Value: {param.Value}"));
                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] queryParameters passed in: {queryParamsLog}");
            }

            // This 404 comes after the log entries above, and on this path SaveProcessLogAsync is
            // not called.
            if (exportOrchestrationRecord == null)
            {
                return NotFound($"Export Orchestration Record #{exportId} was not found.");
            }
            // The same query parameters and log Uuid are forwarded, so the generator can read the
            // options and add its own entries to this log.
            var exportFileStream =
                await exportConfigService.GenerateExport(exportId, sspId, queryParameters, _exportLog.Uuid,
                    cancellationToken);



            // Create a MemoryStream from the FileStream
            using (var exportMemoryStream = new MemoryStream())
            {
                // The generated stream is copied into memory so the form file has a known length.
                // Everything that reads the form file must finish inside this using block, because
                // the memory stream is disposed at its end.
                await exportFileStream.FileStream.CopyToAsync(exportMemoryStream, cancellationToken);
                // The download name is used for both the form field name and the file name. The
                // content type is copied from the generated result.
                var exportFormFile = new FormFile(exportMemoryStream, 0, exportMemoryStream.Length, exportFileStream.FileDownloadName, exportFileStream.FileDownloadName)
                {
                    Headers = new HeaderDictionary(),
                    ContentType = exportFileStream.ContentType
                };

                // Process the file using the memory stream
                var exportUploadResult =
                    await _fileStorageService.UploadFile(sspId, moduleName, exportFormFile, true);
                


                // Storage is written with the upload result plus the form file's length and
                // content type, and always under the "securityplans" module for this plan.
                await _fileStorageService.SaveFileToStorage(exportUploadResult, sspId, moduleName, exportFormFile.Length, exportFormFile.ContentType);

                _exportLogService.AddEntry(_exportLog.Uuid,$"[INFO] File '{exportUploadResult.TrustedDisplayName}' saved to File Storage.");
                
                // The log is saved only after storage succeeds, so it holds the "saved to File
                // Storage" entry and is filed under the same plan and module as the export.
                await _exportLogService.SaveProcessLogAsync(_exportLog.Uuid, sspId, moduleName);

                // Only these six fields of the upload result go back to the caller.
                var uploadResult = new
                {
                    exportUploadResult.Status,
                    exportUploadResult.Message,
                    exportUploadResult.Id,
                    exportUploadResult.TrustedDisplayName,
                    exportUploadResult.FileHash,
                    exportUploadResult.ShaHash
                };
                return Ok(uploadResult);
            }
        }
        catch (Exception exc)
        {
            // An exception thrown after the log was created leaves that log unsaved, because
            // SaveProcessLogAsync sits on the success path only.
            _logger.LogError(exc, "Error in ExportController.GenerateExport");
            return BadRequest(exc.Message);
        }
    }
}
