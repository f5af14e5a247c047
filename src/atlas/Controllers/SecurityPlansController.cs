/*
 * Exposes HTTP endpoints under /api/securityplans that read, change, chart and export security
 * plan records, mostly by handing route values to ISecurityPlanService and returning its result. A
 * few actions query security_plans rows directly through the repository with EF Core, and
 * GanttChart queries issues through IIssueService. Exports take one of three paths: return the
 * generated result directly, copy the file into memory and store it against the plan through
 * IFileStorageService before returning the upload result, or queue a named service method on the
 * background channel and answer 202 at once. Where an action catches exceptions it answers 400
 * with the exception message, except Delete, which answers 500.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using AutoMapper;
using Atlas.Application.Entities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.RepositoryContracts;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels;
using System.Linq;
using atlas.Models;
using Atlas.Exports.Services;
using Atlas.Application.Services;
using Asp.Versioning;
using Atlas.Application.Interfaces;
using atlas.Services;
using Atlas.ServiceContracts;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;
using Atlas.Application.Models;
using System.Threading;
using System.Threading.Channels;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires an authenticated caller for every action. Actions with
    /// their own Roles list narrow that further, while those without one, such as the six paging
    /// and organizer analytics endpoints and EmassSapsarExport, accept any signed-in user. The
    /// controller serves API versions 1.0 and 2.0. Only the two exportFedrampRev5Inventory actions
    /// choose a different implementation per version; every other action answers both versions.
    /// </summary>
    [Authorize]
	[ApiController]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Route("/api/securityplans")]
    public sealed class SecurityPlansController : Controller
    {
        /// <summary>
        /// Maps service entities to SecurityPlanViewModel or PortsProtocolsViewModel before they
        /// are returned or passed on to an export.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Main source of plan data; most actions delegate to it without changing its arguments or
        /// result.
        /// </summary>
        private readonly ISecurityPlanService _securityPlanService;
        /// <summary>
        /// Gives direct queryable access to security_plans rows for the count, expiry and calendar
        /// queries.
        /// </summary>
        private readonly IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Stores generated export files against a plan. Every caller here runs UploadFile first
        /// and then SaveFileToStorage, passing it the upload result.
        /// </summary>
        private readonly IFileStorageService _fileStorageService;
        /// <summary>
        /// Receives errors from the export, chart and delete paths and information-level entries
        /// for failed create and update calls.
        /// </summary>
        private readonly ILogger<SecurityPlansController> _logger;
        /// <summary>
        /// Collects the POA&amp;Ms under a plan for the risk exposure export. GanttChart takes its
        /// own instance from the request services.
        /// </summary>
        private readonly IIssueService _issueService;
        /// <summary>
        /// Per-request context that is handed to each queued background job together with the plan
        /// id.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IServiceScopeFactory _scopeFactory;
        /// <summary>
        /// Supplies the default compliance setting when a create request names none.
        /// </summary>
        private readonly IComplianceSettingsService _complianceSettingsService;
        /// <summary>
        /// Writer side of the channel that background export requests are placed on.
        /// QueueBackgroundWorkAsync is an extension called on it.
        /// </summary>
        private readonly ChannelWriter<BackgroundRequest> _channelWriter;
        /// <summary>
        /// Optional export service. Only Export reads it, and it is null when the constructor
        /// receives no value.
        /// </summary>
        private readonly IEmassExportService _emassExportService;

        /// <summary>
        /// All collaborators arrive through dependency injection. emassExportService is the only
        /// parameter with a default, so the controller can still be constructed when it is not
        /// supplied.
        /// </summary>
        public SecurityPlansController(IMapper mapper, 
                                       ISecurityPlanService securityPlanService, 
                                       IAtlasDataRepository dataRepository,
                                       IFileStorageService fileStorageService,
                                       ILogger<SecurityPlansController> logger,
                                       IIssueService issueService,
                                       RequestContext requestContext,
                                       IServiceScopeFactory scopeFactory,
                                       IComplianceSettingsService complianceSettingsService, //compliance settings service
                                       ChannelWriter<BackgroundRequest> channelWriter,
                                       IEmassExportService emassExportService = null)
        {
            _mapper = mapper;
            _securityPlanService = securityPlanService;
            _dataRepository = dataRepository;
            _fileStorageService = fileStorageService;
            _logger = logger;
            _issueService = issueService;
            _requestContext = requestContext;
            _scopeFactory = scopeFactory;
            _complianceSettingsService = complianceSettingsService;
            _emassExportService = emassExportService;
            _channelWriter = channelWriter;
        }

        /// <summary>
        /// Returns a paged sum of annual loss expectancy per plan. intPage and intPageSize are
        /// passed on as given, with no range check in this action.
        /// </summary>
        [Route("annualLossExpectancyBySSP/{intPage}/{intPageSize}")]
        [HttpGet]
        public async Task<ActionResult<List<SumQueryResponseModel>>> AnnualLossExpectancyBySSP(int intPage, int intPageSize)
        {
            try
            {
                // The list converts implicitly to the ActionResult type, so a successful call
                // answers 200 with the list.
                return await _securityPlanService.AnnualLossExpectancyBySSP(intPage, intPageSize);
            }
            catch (Exception e)
            {
                // Any failure becomes a 400 whose body is only the exception message. The inner
                // exception and stack trace are left out.
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Returns paged residual risk per plan, with the same parameters and the same error
        /// handling as the loss expectancy endpoint.
        /// </summary>
        [Route("residualRisksBySSP/{intPage}/{intPageSize}")]
        [HttpGet]
        public async Task<ActionResult<List<SSPResidualRiskResponseModel>>> ResidualRisksBySSP(int intPage, int intPageSize)
        {
            try
            {
                return await _securityPlanService.ResidualRiskBySSP(intPage, intPageSize);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Returns control maturity totals for organizer intID within module strModule. Both route
        /// values go to the service unchecked.
        /// </summary>
        [Route("controlMaturityByOrganizer/{intID}/{strModule}")]
        [HttpGet]
        public async Task<ActionResult<List<TotalQueryResponseModel>>> ControlMaturityByOrganizer(int intID, string strModule)
        {
            try
            {
                return await _securityPlanService.ControlMaturityByOrganizer(intID, strModule);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Returns the same maturity data as the previous endpoint, broken down by control family,
        /// for the given organizer and module.
        /// </summary>
        [Route("controlMaturityByFamilyAndOrganizer/{intID}/{strModule}")]
        [HttpGet]
        public async Task<ActionResult<List<FamilyMaturityResponseModel>>> ControlMaturityByFamilyAndOrganizer(int intID, string strModule)
        {
            try
            {
                return await _securityPlanService.ControlMaturityByFamilyAndOrganizer(intID, strModule);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Returns control status per family for the organizer and module, with the same
        /// 400-on-exception handling as its neighbours.
        /// </summary>
        [Route("controlStatusByFamilyAndOrganizer/{intID}/{strModule}")]
        [HttpGet]
        public async Task<ActionResult<List<FamilyStatusResponseModel>>> ControlStatusByFamilyAndOrganizer(int intID, string strModule)
        {
            try
            {
                return await _securityPlanService.ControlStatusByFamilyAndOrganizer(intID, strModule);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Returns assessment results per control family for the organizer and module.
        /// </summary>
        [Route("controlAssessmentResultByFamilyAndOrganizer/{intID}/{strModule}")]
        [HttpGet]
        public async Task<ActionResult<List<FamilyAssessmentResultResponseModel>>> ControlAssessmentResultByFamilyAndOrganizer(int intID, string strModule)
        {
            try
            {
                return await _securityPlanService.ControlAssessmentResultByFamilyAndOrganizer(intID, strModule);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        /// Lists the open issues of plan intId as chart rows. The Obsolete attribute points callers
        /// to the issue endpoints it names.
        /// </summary>
        [Obsolete("Use Issues.IssueCountSummary and Issues.FilterAllByParent instead")]
        [Route("/api/securityplans/ganttChart/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<ActionResult<IEnumerable<object>>> GanttChart(int intId, CancellationToken cancellationToken, [FromServices] IIssueService issueService)
        {
            try
            {
                // Builds an issue query scoped to this plan by parent id and the "securityplans"
                // module name. Nothing is read from the database until ToListAsync below.
                var query = issueService.GetAllIssuesQuery(intId, "securityplans");

                // A null query answers 200 with an empty array rather than an error.
                if (query is null)
                {
                    return Ok(Enumerable.Empty<object>());
                }

                // Drops issues whose status is Closed, Cancelled, Backlog or Draft. The rest are
                // projected to chart rows, sorted by due date ascending and cut to 1,000 rows, and
                // EF Core sends the whole chain to the database as one query. In each row, start
                // is the creation date, end is the due date, owner reads "Last, First", and
                // idField prefixes the id, so issue 42 becomes "issues42".
                var intResults = await query
                    .Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog" && x.Status != "Draft")
                    .Select(x => new
                    {
                        id = x.Id,
                        title = x.Title,
                        start = x.DateCreated,
                        end = x.DueDate,
                        status = x.Status,
                        severity = x.SeverityLevel,
                        owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                        module = "Issue",
                        idField = "issues" + x.Id
                    })
                .OrderBy(x => x.end)
                .Take(1_000)
                .ToListAsync(cancellationToken);

                return Ok(intResults);
            }
            catch (Exception e)
            {
                // The exception is logged with its stack trace, but the caller only sees its
                // message.
                _logger.LogError(e, "Error in SecurityPlansController.GanttChart");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Creates a plan from the posted model and returns it mapped to the view model.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] SecurityPlanCreateModel d)
        {
            try
            {
                // For compliance settings
                if (d.ComplianceSettingsId is null or 0)
                {
                    // Both null and 0 count as unset. The default setting's id is written into the
                    // model before the service sees it. If this lookup throws, the general catch
                    // below turns the error into a 400.
                    var defaultComplianceSetting = await _complianceSettingsService.GetDefaultSetting();

                    // set the compliance settings id to the default compliance setting
                    d.ComplianceSettingsId = defaultComplianceSetting.Id;
                }

                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }

                // The service result is mapped to SecurityPlanViewModel, the shape Find and Update
                // also return.
                var vm = await _securityPlanService.Create(d);

                return Ok(_mapper.Map<SecurityPlanViewModel>(vm));
            }
            catch (ValidationException e)
            {
                // Validation failures and other failures give the same 400 with the message; only
                // the log text differs.
                _logger.LogInformation(e, "Security plan creation failed because of a validation error");
                return BadRequest(e.Message);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e, "Security plan creation failed");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Updates a plan. The route id and the whole model are handed to the service, but only the
        /// model's own Id is range-checked in this action.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<ActionResult<SecurityPlanViewModel>> Update(int id, [FromBody] SecurityPlanCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else if (d.Id <= 0)
            {
                // A body Id of 0 or below is refused before the service runs.
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                // The updated entity is mapped to the view model, the same way as in Create.
                var vm = await _securityPlanService.Update(id, d);
                return Ok(_mapper.Map<SecurityPlanViewModel>(vm));
            }
            catch (ValidationException e)
            {
                _logger.LogInformation(e, "Security plan update failed because of a validation error");
                return BadRequest(e.Message);
            }
            catch (Exception e)
            {
                _logger.LogInformation(e, "Security plan update failed");
                // Errors are logged at information level, and the caller receives the message as a
                // 400.
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Renames a plan through a GET request, with the new name as the last route segment. A
        /// null service result gives 404. Exceptions are not caught here and reach the framework's
        /// error handling.
        /// </summary>
        [Route("changeName/{intId}/{strName}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> ChangeName(int intId, string strName)
        {
            var vm = await _securityPlanService.ChangeName(intId, strName);

            if (vm == null)
            {
                return NotFound();
            }

            return Ok(_mapper.Map<SecurityPlanViewModel>(vm));
        }


        /// <summary>
        /// Deletes plan id. The service's boolean chooses between 200 with true and 404.
        /// </summary>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<ActionResult<bool>> Delete(int id, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                if (await _securityPlanService.Delete(id, cancellationToken))
                {
                    return Ok(true);
                }

                return NotFound();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlans.Delete");
                // Failures answer 500 with text that joins the exception message and the inner
                // exception's string form after "See server logs -".
                return StatusCode(500, $"ERROR: Unable to delete this record.  See server logs - {e.Message }. {e.InnerException}");
            }
        }

        /// <summary>
        /// Streams the plan's FedRAMP XML export straight to the caller, without storing it. The
        /// oscalVersion segment travels in the Format field of the export metadata and defaults to
        /// "1.0.4".
        /// </summary>
        [Route("/api/securityplans/downloadFedRampXml/{id}/{oscalVersion}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> DownloadFedRampXml([FromServices] IFedrampExportService fedrampExportService, int id, string oscalVersion = "1.0.4", CancellationToken cancellationToken = default)
        {

            // The metadata carries only the format and the plan id; no file name is set here.
            ExportService.FileMetaData fileMetaData = new() { Format = oscalVersion, Id = id };
            string contentType = "application/xml";
            try
            {
                var stream = await fedrampExportService.ExportFedrampXml(fileMetaData, cancellationToken);
                // The download name includes the plan id, so plan 7 downloads as FedRamp_7.xml,
                // served as application/xml.
                return File(stream, contentType, "FedRamp_" + id + ".xml");
            }
            catch (Exception e)
            {
                string message =
                    $"ERROR: Unable to return the FedRAMP XML file. See server logs for this exception message: {e.Message}.";
                // This action writes errors to the console rather than the logger. The 400 body
                // carries only the outer message.
                Console.WriteLine($"{message} Inner exception: {e.InnerException}");
                return BadRequest(message);
            }
        }

        [Route("/api/securityplans/getCount")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<int> GetCount()
        {
            // Counts every security_plans row through the repository, with no filters.
            var count = await _dataRepository.CountAsync<atlas.Models.security_plans>();
            return count;
        }

        [Route("/api/securityplans/getExpired")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<int> GetExpired()
        {
            // A plan counts as expired when its status is exactly "Operational" and its expiration
            // date is before today's local date at midnight. A plan that expires today is not
            // counted, and a plan with no expiration date never matches, because a comparison with
            // null is not true.
            var inputs = _dataRepository.Read<atlas.Models.security_plans>()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(t => t.Status == "Operational" && t.ExpirationDate < DateTime.Today);

            // The count runs as a single database query; no rows are loaded into memory.
            var count = await inputs.CountAsync();
            return count;
        }

        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId, CancellationToken cancellationToken)
        {
            // Returns plan intId as a view model, or 404 when the plan does not exist.
            var securityPlan = await _securityPlanService.Find(intId, cancellationToken);
            // Mapping happens before the null check. This works because the mapper returns null
            // for a null source under its default settings.
            var sspVm = _mapper.Map<SecurityPlanViewModel>(securityPlan);

            if (sspVm == null)
            {
                return NotFound();
            }

            return Ok(sspVm);
        }
        /// <summary>
        /// Returns the service's evidence data for the plan unchanged. A null value given to Ok is
        /// sent as 204 with no body.
        /// </summary>
        [Route("/api/securityplans/evidence/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> Evidence(int intId)
        {
            var vm = await _securityPlanService.Evidence(intId);

            return Ok(vm);
        }

        [Route("findByWiz/{strName}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> FindByWiz(string strName)
        {
            // The plans returned by the service's FindByWiz lookup for strName are mapped to view
            // models. The next three actions follow the same pattern, each with its own lookup.
            var strData = await _securityPlanService.FindByWiz(strName);
            var vm = _mapper.Map<List<SecurityPlanViewModel>>(strData);

            return Ok(vm);
        }

        [Route("findByServiceNow/{strName}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> FindByServiceNow(string strName)
        {
            // Same mapping as FindByWiz, using the FindByServiceNow lookup.
            var strData = await _securityPlanService.FindByServiceNow(strName);
            var vm = _mapper.Map<List<SecurityPlanViewModel>>(strData);

            return Ok(vm);
        }

        [Route("findByTenable/{strName}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> FindByTenable(string strName)
        {
            // Same mapping as FindByWiz, using the FindByTenable lookup.
            var strData = await _securityPlanService.FindByTenable(strName);
            var vm = _mapper.Map<List<SecurityPlanViewModel>>(strData);

            return Ok(vm);
        }

        [Route("findByJira/{strName}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> FindByJira(string strName)
        {
            // Same mapping as FindByWiz, using the FindByJira lookup.
            var strData = await _securityPlanService.FindByJira(strName);
            var vm = _mapper.Map<List<SecurityPlanViewModel>>(strData);

            return Ok(vm);
        }

        /// <summary>
        /// Not an HTTP action. NonAction keeps it out of routing and ApiExplorerSettings keeps it
        /// out of the API description, so only code holding a controller instance can call it.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<SecurityPlanViewModel> Get(int intId)
        {
            var result = await _securityPlanService.Get(intId);

            return _mapper.Map<SecurityPlanViewModel>(result);
        }

        [Route("dashboard/{strGroupBy}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            // strGroupBy is handed to the service unchanged, and its object result is serialized
            // as is.
            return await _securityPlanService.Dashboard(strGroupBy);
        }

        [Route("report/{strReport}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> Report(string strReport)
        {
            // strReport selects the report inside the service; this action only forwards it.
            return await _securityPlanService.Report(strReport);
        }

        [Route("schedule/{year}/{dvar}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> Schedule(int year, string dvar)
        {
            // Forwards year and dvar unchanged and returns the service's schedule object.
            return await _securityPlanService.Schedule(year, dvar);
        }

        [Route("graphStatusByMonth/{year}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> GraphStatusByMonth(int year)
        {
            // Returns the service's status counts by month for the given year.
            return await _securityPlanService.GraphStatusByMonth(year);
        }

        /// <summary>
        /// Builds the eMASS SSP POA&amp;M workbook for plan intId, stores it against the plan, and
        /// returns the storage upload result rather than the file.
        /// </summary>
        [HttpGet("emassExport/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> EmassExport([FromServices] IEmassExportService excelService, int intId, CancellationToken cancellationToken = default)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // The caller's identity name is passed into the export, so a request without one stops
            // with a bare 400.
            string username = User.Identity?.Name;
            if (username == null)
            {
                return BadRequest();
            }

            // MegaApi loads the plan's aggregate data. This call sits before the try, so its
            // failures are not turned into a 400 by this action.
            var result = await _securityPlanService.MegaApi(intId, cancellationToken);
            try
            {
                var stream = await excelService.ExportEmassSspPoams(result, username, new EmassExportService.FileMetaData
                {
                    FileName = $"eMASS_SSP_POAMs_Export"
                }, cancellationToken);
                // The stored name is rebuilt from the plan's categorization, its system name and
                // the UTC date. For example, categorization Moderate and system Payroll give
                // eMASS_Moderate_-_Payroll_POAM_Export_ followed by yyyyMMdd and .xlsm. The
                // FileName set in the metadata above is not the name that gets stored.
                stream.FileDownloadName = $"eMASS_{result.SecurityPlan.OverallCategorization}_-_{result.SecurityPlan.SystemName}_POAM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm";

                // The generated file is copied into memory so it can be wrapped as an IFormFile,
                // the type UploadFile takes. This copy passes CancellationToken.None, so aborting
                // the request does not stop it.
                using (var memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, CancellationToken.None);


                    // The FormFile spans the memory stream from offset 0 for its full length and
                    // uses the download name as both form name and file name. Headers must be
                    // assigned before ContentType, because FormFile keeps its content type in that
                    // header dictionary and has none by default.
                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    // UploadFile runs first, then SaveFileToStorage records the file using the
                    // upload result, the length and the content type. The return sits inside the
                    // using block, so the memory stream stays open until both calls finish.
                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                // Any failure from the export, the copy or storage is logged and returned as a 400
                // with the message.
                _logger.LogError(e, "Error in SecurityPlansController.EmassExport");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Builds the PPSM workbook from the plan and its ports and protocols, then stores it
        /// against the plan the same way as the POA&amp;M export.
        /// </summary>
        [HttpGet("emassPPSM/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> EmassPpsm([FromServices] IEmassExportService excelService, [FromServices] IPortsProtocolsService portsProtocolsService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                // Find confirms the plan exists and supplies it to the export. A missing plan
                // gives 400, not 404.
                var ssp = await _securityPlanService.Find(intId, cancellationToken);

                if (ssp == null)
                {
                    return BadRequest($"Cannot find SSP #{intId}.");
                }

                // The plan's ports and protocols are fetched by plan id and mapped to view models
                // for the export.
                var ppmds = await portsProtocolsService.GetAllBySsp(intId, cancellationToken);
                var ppmdsViews = _mapper.Map<IEnumerable<PortsProtocolsViewModel>>(ppmds);
                if (ppmds == null)
                {
                    return BadRequest($"Cannot find any ports and protocols for SSP #{intId}.");
                }
                // The export receives the plan and the mapped list. FileName is the only metadata
                // set, and the stored name is whatever download name the export returns.
                var stream = await excelService.EmassPPSMExport(ssp, ppmdsViews, new EmassExportService.FileMetaData
                {
                    FileName = $"PPSM_Boundaries_Information"
                }, cancellationToken);

                using (var memoryStream = new MemoryStream())
                {
                    // Unlike EmassExport, this copy honours the request's cancellation token.
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);

                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.EmassPpsm");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Queues the ExportEmassSlcm method of IEmassExportService, with the request context and
        /// the plan id, and answers 202 without waiting. The job's outcome is not part of this
        /// response.
        /// </summary>
        [HttpGet("emassSLCMExport/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<ActionResult<object>> EmassSlcm(int intId, CancellationToken cancellationToken = default)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            await _channelWriter.QueueBackgroundWorkAsync<IEmassExportService>(
                "ExportEmassSlcm",
                "eMass SLCM Export",
                _requestContext,
                intId);

            return Accepted();
        }

        [HttpGet("emassSCFExport/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> EmassScf([FromServices] IEmassExportService excelService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                // The aggregate load sits inside the try here, so a failure in MegaApi also
                // becomes a 400.
                var result = await _securityPlanService.MegaApi(intId, cancellationToken);
                // Builds the SCF workbook from the aggregate data, with FileName SCF_Information
                // in the metadata.
                var stream = await excelService.ExportEmassSCF(result, new EmassExportService.FileMetaData()
                {
                    FileName = "SCF_Information"
                }, cancellationToken);

                using (MemoryStream memoryStream = new())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);

                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    // The workbook is stored against the plan through the same two storage calls
                    // used by the other exports.
                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.EmassScf");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Hidden from the API description but still routed. It matches EmassPpsm except that the
        /// ports list is null-checked before mapping and a different export method builds the
        /// workbook.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpGet("emassUSNPPSM/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> EmassUSNPpsm([FromServices] IEmassExportService excelService, [FromServices] IPortsProtocolsService portsProtocolsService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                var ssp = await _securityPlanService.Find(intId, cancellationToken);

                if (ssp == null)
                {
                    return BadRequest($"Cannot find SSP #{intId}.");
                }

                var ppmds = await portsProtocolsService.GetAllBySsp(intId, cancellationToken);

                if (ppmds == null)
                {
                    return BadRequest($"Cannot find any ports and protocols for SSP #{intId}.");
                }

                var ppmdsViews = _mapper.Map<IEnumerable<PortsProtocolsViewModel>>(ppmds);
                // The export receives the plan and the mapped ports and protocols, with the file
                // name USNPPSM_Boundaries_Information.
                var stream = await excelService.EmassUSNPPSMExport(ssp, ppmdsViews, new EmassExportService.FileMetaData
                {
                    FileName = $"USNPPSM_Boundaries_Information"
                }, cancellationToken);

                using (var memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);
                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.EmassUSNPpsm");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Requires an identity name before exporting. It then builds the Cybersafe workbook from
        /// MegaApi data and stores it against the plan.
        /// </summary>
        [HttpGet("emassCybersafeExport/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> EmassCybersafe([FromServices] IEmassExportService excelService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                string username = User.Identity?.Name;
                if (username == null)
                {
                    return BadRequest();
                }

                var result = await _securityPlanService.MegaApi(intId, cancellationToken);
                // Only the aggregate data and a file name reach this export.
                var stream = await excelService.ExportEmassCybersafe(result, new EmassExportService.FileMetaData
                {
                    FileName = "CYBERSAFE_Information"
                }, cancellationToken);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);
                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.EmassCybersafe");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Has no Roles list, so any authenticated user may call it. It builds the
        /// ExportEmassSARSAP workbook with file name EditExcel from MegaApi data and stores it
        /// against the plan.
        /// </summary>
        [HttpGet("emassSAPSARExport/{intId}")]
        public async Task<object> EmassSapsarExport([FromServices] IEmassExportService excelService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                string username = User.Identity?.Name;
                if (username == null)
                {
                    return BadRequest();
                }

                var result = await _securityPlanService.MegaApi(intId, cancellationToken);
                var stream = await excelService.ExportEmassSARSAP(result, new EmassExportService.FileMetaData
                {
                    FileName = $"EditExcel"
                }, cancellationToken);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);
                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.EmassSapsarExport");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// POST action that exports plan sspId's hardware/software list and stores it. When the
        /// plan is missing or has no assets, Ok receives null, which the framework sends as 204
        /// with no body instead of an error, and nothing is stored.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("UploadEmassHwSwListExport/{sspId}")]
        public async Task<ActionResult<UploadCompletionResult?>> ExportAndUploadEmassHwSwListExport([FromServices] IAssetService assetService, [FromServices] IEmassExportService emassExportService, int sspId, CancellationToken cancellationToken = default)
        {
            try
            {
                var sp = await _securityPlanService.Get(sspId, cancellationToken);

                var assets = await assetService.GetAssetsBySSP(sspId, cancellationToken);

                // The plan is checked before its assets are counted. Both lookups have already run
                // by this point.
                if (sp is null || assets.Count == 0)
                {
                    return Ok(null);
                }

                // No metadata is passed, and the name set on the next line is the one stored. For
                // example, system Payroll gives Payroll_RMF_HW-SW-InfoFlow_ followed by the UTC
                // date and .xlsm.
                var stream = await emassExportService.ExportEmassHwSwListExport(sp, assets, default, cancellationToken);
                stream.FileDownloadName = $"{sp.SystemName}_RMF_HW-SW-InfoFlow_{DateTime.UtcNow:yyyyMMdd}.xlsm";

                using (MemoryStream memoryStream = new())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);
                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    // The file is stored under the sspId route value with the "securityplans"
                    // module name, like the other exports.
                    var uploadResult = await _fileStorageService.UploadFile(sspId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, sspId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.ExportAndUploadEmassHwSwListExport");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Returns the hardware/software export result directly, without storing it. A missing plan
        /// or an empty asset list gives a 400 with a message. There is no try, so other failures
        /// propagate.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("EmassHwSwListExport/{intId}")]
        public async Task<object> ExportEmassHwSwList([FromServices] IAssetService assetService, [FromServices] IEmassExportService emassExportService, int intId, CancellationToken cancellationToken = default)
        {
            var sp = await _securityPlanService.Get(intId, cancellationToken);

            if (sp == null)
            {
                return BadRequest($"Cannot find SSP #{intId}.");
            }

            var assets = await assetService.GetAssetsBySSP(intId, cancellationToken);

            if (!assets.Any())
            {
                return BadRequest($"No assets associated with SSP #{intId}.");
            }

            var stream = await emassExportService.ExportEmassHwSwListExport(sp, assets, new EmassExportService.FileMetaData
            {
                FileName = $"EditExcel"
            }, cancellationToken);

            return stream;
        }

        [Route("mainDashboard/{intYear}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> MainDashboard(int intYear, CancellationToken cancellationToken = default)
        {
            // Returns the service's main dashboard object for intYear.
            return await _securityPlanService.MainDashboard(intYear, cancellationToken);
        }

        [Route("graph")]
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> Graph([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            // The posted SearchModel goes to the service unchanged.
            return await _securityPlanService.Graph(s, cancellationToken);
        }

        [Route("graphByDate/{strGroupBy}/{year}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken)
        {
            // Forwards the grouping name and year to the service and returns its graph data.
            return await _securityPlanService.GraphByDate(strGroupBy, year, cancellationToken);
        }

        [Route("/api/securityplans/userOpenItemsDays/{strUserId}/{intDays}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> UserOpenItemsDays(string strUserId, int intDays, CancellationToken cancellationToken)
        {
            // Forwards strUserId and intDays unchanged and returns the service's open items for
            // that user.
            return await _securityPlanService.UserOpenItemsDays(strUserId, intDays, cancellationToken);
        }

        [Route("/api/securityplans/getSimpleList")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IEnumerable<object>> GetSimpleList(CancellationToken cancellationToken)
        {
            // Returns the service's short plan list as is, with no mapping.
            return await _securityPlanService.GetSimpleList(cancellationToken);
        }

        [Route("/api/securityplans/getList")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IEnumerable<object>> GetList(CancellationToken cancellationToken)
        {
            // Returns the service's full plan list unmapped.
            return await _securityPlanService.GetList(cancellationToken);
        }

        [Route("/api/securityplans/queryByCustomField/{strFieldName}/{strValue}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IEnumerable<SecurityPlanViewModel>> QueryByCustomField(string strFieldName, string strValue, CancellationToken cancellationToken)
        {
            // Plans are queried by custom field name and value. A null or empty result returns
            // null, which the framework answers as 204 rather than an empty array.
            var result = await _securityPlanService.QueryByCustomField(strFieldName, strValue, cancellationToken);
            if (result == null || result.Count() == 0)
            {
                return null;
            }

            return _mapper.Map<List<SecurityPlanViewModel>>(result);
        }

        [Route("filter")]
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<ListView<object>> Filters([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            // Returns the service's filtered, paged ListView for the posted search model.
            return await _securityPlanService.Filter(s, cancellationToken);
        }

        /// <summary>
        /// Lists plans that expire in the month and year of dtDate; any date in a given March
        /// selects the plans expiring that March. An fId or orgId of 0, or a userId of the literal
        /// text "undefined", switches that filter off. Otherwise plans must match that facility id,
        /// organization id or system owner id.
        /// </summary>
        [Route("/api/securityplans/calendarSecurityPlans/{dtDate}/{fId}/{orgId}/{userId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IEnumerable<SecurityPlanViewModel>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
        {
            // The includes load the owner, facility and organization with each plan, so they are
            // present when the rows are mapped. Plans without an expiration date do not match the
            // month and year test.
            var input = _dataRepository.Read<atlas.Models.security_plans>()
                .Include(x => x.SystemOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(t => t.ExpirationDate.Value.Month == dtDate.Month && t.ExpirationDate.Value.Year == dtDate.Year)
                .OrderBy(s => s.ExpirationDate)
                .AsQueryable();

            if (fId != 0)
            {
                input = input.Where(x => x.Facility.Id == fId);
            }
            if (orgId != 0)
            {
                input = input.Where(x => x.Org.Id == orgId);
            }
            if (userId != "undefined")
            {
                input = input.Where(x => x.SystemOwnerId == userId);
            }

            // The query runs here, with every chosen filter combined into one database call.
            var results = await input.ToListAsync();
            return _mapper.Map<List<SecurityPlanViewModel>>(results);
        }

        [Route("export/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> Export(int intId)
        {
            // Uses the constructor-supplied optional service rather than one injected into the
            // action.
            var excel = _emassExportService;

            // MegaApi runs without a cancellation token, and the ExportEmassSARSAP result is
            // returned directly rather than stored.
            var data = await _securityPlanService.MegaApi(intId);
            return await excel.ExportEmassSARSAP(data, new EmassExportService.FileMetaData { FileName = "EditExcel" });
        }

        [Route("/api/securityplans/getInheritableListForSecurityPlans/{intParentId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IEnumerable<object>> GetInheritableListForSecurityPlans(int intParentId, CancellationToken cancellationToken)
        {
            // Returns the plans the service lists as inheritable for parent intParentId.
            return await _securityPlanService.GetInheritableListForSecurityPlans(intParentId, cancellationToken);
        }

        [Route("/api/securityplans/getInheritableList")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IEnumerable<object>> GetInheritableList(CancellationToken cancellationToken)
        {
            // Returns the service's inheritable plan list with no parent filter.
            return await _securityPlanService.GetInheritableList(cancellationToken);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("statusboard/{intId}/{strSearch}/{intPage}/{pageSize}")]
        public async Task<ListView<object>> StatusBoard(int intId, string strSearch, int intPage, int pageSize, CancellationToken cancellationToken)
        {
            // Returns the plan's status board, searched by strSearch and paged by intPage and
            // pageSize inside the service.
            return await _securityPlanService.StatusBoard(intId, strSearch, intPage, pageSize, cancellationToken);
        }

        [Route("megaAPI/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> MegaApi(int intId, CancellationToken cancellationToken)
        {
            // Exposes the aggregate plan payload that several exports in this controller are built
            // from.
            return await _securityPlanService.MegaApi(intId, cancellationToken);
        }

        [Route("getAllCommentsBySecurityPlan/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> GetAllCommentsBySecurityPlan(int intId, CancellationToken cancellationToken)
        {
            // Returns every comment the service gathers for plan intId.
            return await _securityPlanService.GetAllCommentsBySecurityPlan(intId, cancellationToken);
        }

        /// <summary>
        /// Hidden from the API description. It queues ExportFedRampSecurityPlanPoamsIdOnly with the
        /// request context and the plan id, and answers 202.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [Route("exportFedrampPoams/{intId}/{version}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> ExportFedrampPoams([FromServices] IFedrampExportService fedrampExportService, int intId, string version = "rev4", CancellationToken cancellationToken = default)
        {
            await _channelWriter.QueueBackgroundWorkAsync<IFedrampExportService>(
                "ExportFedRampSecurityPlanPoamsIdOnly",
                "Export FedRAMP Poams",
                _requestContext,
                intId);

            return Accepted();
        }

        /// <summary>
        /// Exports the Rev5 risk exposure workbook from the plan and its POA&amp;Ms, then stores it
        /// against the plan.
        /// </summary>
        [Route("exportFedrampRev5RiskExposure/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> ExportFedrampRev5RiskExposure([FromServices] IFedrampExportService fedrampExportService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                // A missing plan stops the action with a 400 before any POA&Ms are read.
                var sp = await _securityPlanService.Get(intId, cancellationToken);

                if (sp == null)
                {
                    return BadRequest($"Cannot find SSP #{intId}.");
                }

                // POA&Ms are looked up by grandparent id and the "securityplans" module name. An
                // empty set stops with a 400 before any file is made.
                var poams = await _issueService.GetAllPOAMsByGrandparent(intId, "securityplans", cancellationToken);

                if (!poams.Any())
                {
                    return BadRequest($"No POA&Ms associated with SSP #{intId}.");
                }

                // The FedRAMP export uses its own FileMetaData type, declared on
                // IFedrampExportService, with file name EditExcel.
                var stream = await fedrampExportService.ExportFedrampRev5RiskExposure(sp, poams, new IFedrampExportService.FileMetaData() { FileName = $"EditExcel" }, cancellationToken);

                using (var memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);

                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.ExportFedrampRev5RiskExposure");
                return BadRequest(e.Message);
            }
        }

        [Route("exportFedrampRev5CisCrm/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> ExportFedrampRev5CisCrm([FromServices] IFedrampExportService fedrampExportService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                // The CIS/CRM data comes fully prepared from the plan service. This action makes
                // no existence check of its own, so any failure there becomes a 400 through the
                // catch.
                var data = await _securityPlanService.ExportFedrampCisCrmData(intId, cancellationToken);
                var stream = await fedrampExportService.ExportFedRampRev5CisCrmControls(data, new IFedrampExportService.FileMetaData() { FileName = $"EditExcel" }, cancellationToken);

                using (var memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);
                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);

                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.ExportFedrampRev5CisCrm");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Version 1.0 form of this route. It builds the inventory workbook during the request from
        /// the plan and its assets, and stores it.
        /// </summary>
        [Route("exportFedrampRev5Inventory/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [MapToApiVersion(version: "1.0")]
        public async Task<object> ExportFedrampRev5Inventory([FromServices] IFedrampExportService fedrampExportService, [FromServices] IAssetService assetService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                var sp = await _securityPlanService.Get(intId, cancellationToken);

                if (sp == null)
                {
                    return BadRequest($"Cannot find SSP #{intId}.");
                }

                var assets = await assetService.GetAssetsBySSP(intId, cancellationToken);

                // A plan with no assets gets a 400 with a message instead of an empty workbook.
                if (!assets.Any())
                {
                    return BadRequest($"No assets associated with SSP #{intId}.");
                }

                var stream = await fedrampExportService.ExportFedRampRev5Inventory(sp, assets, new IFedrampExportService.FileMetaData() { FileName = $"EditExcel" }, cancellationToken);

                using (var memoryStream = new MemoryStream())
                {
                    await stream.FileStream.CopyToAsync(memoryStream, cancellationToken);

                    var formFile = new FormFile(memoryStream, 0, memoryStream.Length, stream.FileDownloadName, stream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = stream.ContentType
                    };

                    var uploadResult = await _fileStorageService.UploadFile(intId, "securityplans", formFile);
                    await _fileStorageService.SaveFileToStorage(uploadResult, intId, "securityplans", formFile.Length, formFile.ContentType);

                    return Ok(uploadResult);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.ExportFedrampRev5Inventory");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Version 2.0 form of the same route. It queues ExportAndUploadFedRampRev5Inventory and
        /// returns 202, so only a failure to queue reaches the catch.
        /// </summary>
        [Route("exportFedrampRev5Inventory/{intId}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [MapToApiVersion(version: "2.0")]
        public async Task<object> ExportFedrampRev5InventoryV2([FromServices] IFedrampExportService fedrampExportService, int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                await _channelWriter.QueueBackgroundWorkAsync<IFedrampExportService>(
                "ExportAndUploadFedRampRev5Inventory",
                "Export FedRAMP Rev5 Inventory",
                _requestContext,
                    intId);

                return Accepted();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityPlansController.ExportFedrampRev5InventoryV2");
                return BadRequest(e.Message);
            }
        }

        [Route("/api/securityplans/getComplianceScore")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<decimal> GetComplianceScore(CancellationToken cancellationToken = new())
        {
            // Returns the service's compliance score as a bare decimal.
            return await _securityPlanService.GetComplianceScore(cancellationToken);
        }

        [Route("/api/securityplans/getControlsByStatus/{status}")]
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> GetControlsByStatus(string status, CancellationToken cancellationToken = default)
        {
            // The status text is forwarded unchanged, and the matching controls are returned as
            // the service shapes them.
            return await _securityPlanService.GetControlsByStatus(status, cancellationToken);
        }

        /// <summary>
        /// The SearchModel parameter has no binding attribute. Under ApiController, a complex
        /// parameter on this POST is read from the request body.
        /// </summary>
        [Route("/api/securityplans/getWayfindersBySecurityPlan")]
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<object> GetWayfindersBySecurityPlan(SearchModel searchModel, CancellationToken cancellationToken = default)
        {
            return await _securityPlanService.GetWayfindersBySecurityPlan(searchModel, cancellationToken);
        }
    }
}
