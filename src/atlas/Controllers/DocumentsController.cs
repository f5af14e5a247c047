/*
 * Exposes HTTP GET endpoints that start document exports for a record identified by a module name
 * and an integer id. SSP and component Word exports are written as background requests to a
 * channel. Each request names the ExportSspAsDocument method and carries the current request
 * context, so the response only confirms the hand-off. OSCAL exports and SAP/SAR Word exports are
 * awaited inside the request. The FedRAMP test case procedure export gathers controls with tests
 * from the database, builds an Excel file through an injected service, uploads it to file storage
 * and returns the upload result. Failures are turned into 400 responses.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Exports.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using FedRAMPVersion = Atlas.Application.Enums.ExportEnums.FedRAMPVersion;
using Atlas.Application.Models;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, and each action then lists the roles it admits.
    /// Only the test case procedure export also admits ReadOnly.
    /// </summary>
    [Authorize]
    [Route("/api/documents")]
    public class DocumentsController : Controller
    {
        private readonly IDocumentEngineService _documentEngineService;
        private readonly IExportService _exportService;
        private readonly ISecurityPlanService _securityPlanService;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IAssessmentService _assessmentService;
        private readonly IMasterAssessmentService _masterAssessmentService;
        private readonly IFileStorageService _fileStorageService;
        private readonly ILogger<DocumentsController> _logger;
        /// <summary>
        /// SSP and component exports write their work here rather than calling the document engine,
        /// so those actions return once the request has been written.
        /// </summary>
        private readonly ChannelWriter<BackgroundRequest> _channelWriter;
        /// <summary>
        /// Passed along with every queued request, so the queued work receives the caller's
        /// context.
        /// </summary>
        private readonly RequestContext _requestContext;

        /// <summary>
        /// The Word document engine is taken last and may be missing: it isn't registered where its
        /// class (Syncfusion DocIO) isn't built, and only the Word routes use it.
        /// </summary>
        public DocumentsController(IExportService exportService,
            ISecurityPlanService securityPlanService,
            IAtlasDataRepository dataRepository,
            IAssessmentService assessmentService,
            IMasterAssessmentService masterAssessmentService,
            IFileStorageService fileStorageService,
            ILogger<DocumentsController> logger,
            ChannelWriter<BackgroundRequest> channelWriter,
            RequestContext requestContext,
            IDocumentEngineService documentEngineService = null)
        {
            _documentEngineService = documentEngineService;
            _exportService = exportService;
            _securityPlanService = securityPlanService;
            _dataRepository = dataRepository;
            _assessmentService = assessmentService;
            _masterAssessmentService = masterAssessmentService;
            _fileStorageService = fileStorageService;
            _logger = logger;
            _channelWriter = channelWriter;
            _requestContext = requestContext;
        }

        [HttpGet("sspExport/{module}/{intId}/{type}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<ActionResult<bool>> ExportSsp(string module, int intId, string type, [FromQuery] string options, [FromQuery] string version, CancellationToken cancellationToken)
        {
            // A non-numeric intId segment fails binding and is reported here with the binding
            // errors before any export work starts.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // Every "options=" occurrence is removed before splitting on commas. For example,
                // "options=a,b" gives ["a","b"], and a missing value gives an empty array.
                var exportOptions = options != null ? options.Replace("options=", "").Split(',') : Array.Empty<string>();
                // FileName joins the raw type and the id, so type "sar" with id 12 gives "sar12".
                // A missing version becomes an empty string.
                var fileMetaData = new ExportFileMetaData
                {
                    Module = module,
                    Type = type,
                    FileName = type + intId.ToString(),
                    Id = intId,
                    ExportOptions = exportOptions,
                    Version = version ?? string.Empty
                };

                // The label defaults to the SSP form and is replaced for three types. For example,
                // type "sar" with version "rev5" ends as "SAR-rev5 Export", while type "ssp" with
                // no version stays "SSP- SSP Export".
                var actionName = fileMetaData.Type.ToUpper() + "-" + fileMetaData.Version + " SSP Export";
                switch (fileMetaData.Type.ToUpper())
                {
                    case "SAR":
                    case "FEDRAMPSAP":
                        actionName = fileMetaData.Type.ToUpper() + "-" + fileMetaData.Version + " Export";
                        break;
                    case "LABS":
                        actionName = fileMetaData.Type.ToUpper() + "-" + fileMetaData.Version + " Labs SSP Export";
                        break;
                    case "APPENDIXA":
                        actionName = fileMetaData.Type.ToUpper() + "-" + fileMetaData.Version + " Appendix A Export";
                        break;
                }

                // Only the write to the channel is awaited, so Ok(true) below means the request
                // was queued. A later failure while building the document cannot reach this
                // response.
                await _channelWriter.QueueBackgroundWorkAsync<IDocumentEngineService>("ExportSspAsDocument", actionName, _requestContext,
                       fileMetaData);
                return Ok(true);
            }
            catch (Exception error)
            {
                // Errors from building the metadata or writing to the channel are printed to the
                // console rather than to the injected logger, and the client receives false.
                Console.WriteLine("ERROR: Unable to export " + type.ToUpper() + " Word File.  See server logs - " + error.Message + ". " + error.InnerException);
                return BadRequest(false);
            }
        }

        [HttpGet("oscalExport/{module}/{intId}/{format}/{type}/{exportOptions?}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<ActionResult<bool>> OscalExport(string module, int intId, string format, string type, CancellationToken cancellationToken, string exportOptions = null)
        {
            try
            {
                // The options list doubles as positional settings: index 1 is the FedRAMP version
                // and index 2 the OSCAL version, and index 0 is not read for either. For example,
                // "options=x,rev4,1.0.4" gives version "rev4" and OSCAL "1.0.4". With fewer than
                // two entries, both default to "rev5" and "1.1.2".
                var options = exportOptions != null ? exportOptions.Replace("options=", "").Split(',') : Array.Empty<string>();
                var version = string.Empty;
                var oscalVersion = string.Empty;
                if (options.Length < 2)
                {
                    version = "rev5";
                    oscalVersion = "1.1.2";
                }
                else
                {
                    version = options[1];
                    // With exactly two entries, the OSCAL version is null here and falls back to
                    // "1.1.2" in the metadata below.
                    oscalVersion = options.Length > 2 ? options[2] : null;
                }

                // Validation is turned on by any entry that equals "validate" exactly, in any
                // position.
                var validate = options.Contains("validate");
                // Unlike the SSP export, this one is awaited inside the request with the request's
                // cancellation token. The type is lower-cased before it is passed on.
                await _exportService.ExportOscal(new Atlas.Exports.Services.ExportService.FileMetaData()
                {
                    Module = module,
                    Type = type.ToLower(),
                    Format = format,
                    ExportOptions = options,
                    Version = version ?? "rev5",
                    OscalVersion = oscalVersion ?? "1.1.2",
                    Validate = validate,
                    Id = intId
                }, cancellationToken);
                return Ok(true);
            }
            catch (Exception error)
            {
                // The text returned to the client includes the exception message, while the
                // console lines add the full exception and its inner exception.
                var message = $"ERROR: Unable to export {type.ToUpper()} XML file. See server logs for this exception message: {error.Message}.";
                  Console.WriteLine(message + ":" + error);
                Console.WriteLine("Innerexception: " + error.InnerException);
                return BadRequest(message);
            }
        }

        [HttpGet("componentExport/{module}/{intId}/{relatedId}/{type}/{exportOptions?}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<ActionResult<bool>> ExportComponent(string module, int intId, string type, int relatedId, CancellationToken cancellationToken, string exportOptions = null)
        {
            try
            {
                var options = exportOptions != null ? exportOptions.Replace("options=", "").Split(',') : Array.Empty<string>();
                // No version is set here, and relatedId travels as RelatedId for the engine. The
                // queued label is fixed to "CMMC Component Report" whatever the type.
                var fileMetaData = new ExportFileMetaData
                {
                    Module = module,
                    Type = type,
                    RelatedId = relatedId,
                    FileName = type + intId.ToString(),
                    Id = intId,
                    ExportOptions = options
                };
                await _channelWriter.QueueBackgroundWorkAsync<IDocumentEngineService>("ExportSspAsDocument", "CMMC Component Report", _requestContext, fileMetaData);
                return Ok(true);
            }
            catch (Exception error)
            {
                var message = $"ERROR: Unable to export {type.ToUpper()} Word file. See server logs for this exception message: {error.Message}.";
                Console.WriteLine(message + " Inner exception: " + error.InnerException);
                return BadRequest(message);
            }
        }

        [HttpGet("sapSarExport/{module}/{intId}/{relatedModule}/{relatedId}/{type}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<ActionResult<bool>> ExportSapSar(string module, int intId, int relatedId, string relatedModule, string type, CancellationToken cancellationToken, string exportOptions = null, string version = null)
        {
            // Only allow export types of sar and fedrampsap
            if (type.ToLower() != "sar" && type.ToLower() != "fedrampsap")
            {
                return BadRequest("Valid export types are 'sar' and 'fedrampsap'");
            }

            try
            {
                var options = exportOptions != null ? exportOptions.Replace("options=", "").Split(',') : Array.Empty<string>();

                // Type keeps the caller's casing even though the check above compared it
                // lower-cased, so "SAR" passes the check and is sent on as "SAR".
                var fileMetaData = new ExportFileMetaData
                {
                    Module = module,
                    Type = type,
                    RelatedId = relatedId,
                    RelatedModule = relatedModule,
                    FileName = type + intId.ToString(),
                    Id = intId,
                    ExportOptions = options,
                    Version = version ?? string.Empty
                };
                // This export runs inside the request and is awaited, so the response waits for
                // the document and the request's cancellation token reaches the engine.
                await _documentEngineService.ExportSspAsDocument(fileMetaData, cancellationToken);

                return Ok(true);
            }
            catch (Exception error)
            {
                var message = $"ERROR: Unable to export {type.ToUpper()} Word file. See server logs for this exception message: {error.Message}.";
                Console.WriteLine(message + " Inner exception: " + error.InnerException);
                return BadRequest(message);
            }
        }

        /// <summary>
        /// Export FedRAMP Test Case Procedures Excel file for a SSP or Master Assessment (for ConMon).
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("exportFedrampTestCaseProcedures/{module}/{intId}/{version}")]
        public async Task<object> ExportFedrampTestCaseProcedures([FromServices] IFedrampExportService fedrampExportService, string module, int intId, string version = "rev4", CancellationToken cancellationToken = default)
        {
            try
            {
                // Module and version are compared exactly, so values such as "SecurityPlans" or
                // "Rev5" are rejected.
                if (module != "securityplans" && module != "masterassessments")
                {
                    return BadRequest("Invalid module: " + module + ".");
                }
                if (version != "rev4" && version != "rev5")
                {
                    return BadRequest("Invalid FedRAMP version: " + version + ".");
                }

                // The same base query is used by both branches below, each adding its own includes
                // and filters.
                var query = _dataRepository.Read<controlImplementation>();
                var controls = new List<controlImplementation>();
                security_plans sp;
                FedRAMPVersion fedrampVersion;

                // Master Assessment: Export controls with tests for each associated assessment of the Master Assessment.
                // This export is for ConMon (continuous monitoring).
                if (module == "masterassessments")
                {
                    // Only a null result stops here. An empty list passes and ends at the
                    // no-controls check further down.
                    var assessments = await _assessmentService.GetAllByMaster(intId, cancellationToken);
                    if (assessments == null)
                    {
                        return BadRequest("Cannot find any assessments for Master Assessment #" + intId + ".");
                    }

                    // The master assessment is read for the current user's name, and its ParentId
                    // is taken as the SSP id.
                    var masterAssessment = await _masterAssessmentService.Get(User.Identity?.Name, intId, cancellationToken);
                    sp = await _securityPlanService.Get(masterAssessment.ParentId, cancellationToken);
                    if (sp == null)
                    {
                        return BadRequest("Cannot find SSP #" + masterAssessment.ParentId + ".");
                    }

                    // One query runs per assessment and its results are appended, so a control
                    // linked to two of these assessments appears twice in the list.
                    foreach (var assessment in assessments)
                    {
                        var assessmentControls = await query
                            .Include(x => x.Control)
                            .Include(x => x.Tests)
                            .ThenInclude(x => x.ControlTestResults)
                            .ThenInclude(x => x.CreatedBy)
                            .Where(x => x.Assessments.Any(y => y.Id == assessment.Id))
                            // Only controls with tests.
                            .Where(x => x.Tests.Any())
                            .ToListAsync(cancellationToken);
                        controls.AddRange(assessmentControls);
                    }
                }
                // SSP: Export the controls with tests for all associated assessments.
                // This export is for ConMon (continuous monitoring).
                else
                {
                    sp = await _securityPlanService.Get(intId, cancellationToken);
                    if (sp == null)
                    {
                        return BadRequest("Cannot find SSP #" + intId + ".");
                    }
                    // Get all the controls with tests for the SSP.
                    controls = await query
                        .Include(x => x.Control)
                        .Include(x => x.Tests)
                        .ThenInclude(x => x.ControlTestResults)
                        .ThenInclude(x => x.CreatedBy)
                        .Where(x => x.ParentId == intId && x.ParentModule == "securityplans")
                        // Only controls with tests.
                        .Where(x => x.Tests.Any())
                        .ToListAsync(cancellationToken);
                }

                // The version, already limited to rev4 or rev5 above, is converted to the enum by
                // its description text.
                fedrampVersion = EnumDescriptionHelper<FedRAMPVersion>.GetValueFromDescription(version);

                // Both branches end here when nothing with tests was found, including a master
                // assessment whose assessment list is empty.
                if (!controls.Any())
                {
                    return BadRequest("No controls associated with SSP #" + intId + " have tests.");
                }

                // Export FedRAMP Test Case Procedures for ConMon.
                var stream = await fedrampExportService.ExportFedRampTestCaseProcedures(sp, controls, fedrampVersion, new IFedrampExportService.FileMetaData()
                {
                    FileName = "EditExcel"
                }, cancellationToken);

                // Save the export file to storage.
                using var memoryStream = new MemoryStream();
                // The export stream is copied into memory so it can be wrapped as a form file for
                // the storage service. The memory stream is disposed when the method ends, after
                // both storage calls have finished.
                await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);
                // Headers must be set before ContentType in this initializer, because FormFile
                // stores the content type in its header dictionary. FormFile reads from offset 0
                // for the given length, so the position the copy leaves at the end of the stream
                // needs no reset.
                var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                {
                    Headers = new HeaderDictionary(),
                    ContentType = stream.ContentType
                };

                // Track where the file was created (not the parent).
                var uploadResult = await _fileStorageService.UploadFile(intId, module, formFile, true);
                // This call records the uploaded file using the result of the upload above, so the
                // two calls cannot be swapped.
                await _fileStorageService.SaveFileToStorage(uploadResult, intId, module, formFile.Length, formFile.ContentType);

                return Ok(uploadResult);
            }
            catch (Exception error)
            {
                // Unlike the other actions, errors here go to the injected logger with the full
                // exception, and the client receives only the message.
                _logger.LogError(error, "Error in DocumentsController.ExportFedrampTestCaseProcedures");
                return BadRequest(error.Message);
            }
        }
    }
}
