/*
 * Exposes the catalog HTTP API under /api/catalogues: listing and lookup, create, update and
 * delete, JSON import and export, comparison of a stored catalog with an uploaded file, the
 * registry or UCF, framework reports and OSCAL export. Most actions pass the request to
 * ICatalogService or ICatalogUpdateService, map the entities they get back into response models
 * with AutoMapper, and turn a caught exception into a logged 400 that carries the exception
 * message. Update flows follow a fixed order: load the existing catalog, obtain the newer source,
 * then generate differences and apply them when asked. The three Start actions send a request to
 * this same API's update endpoints with the caller's bearer token and return 202 without waiting
 * for the outcome. Between requests the controller keeps no state beyond its injected read-only
 * services.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Asp.Versioning;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.RepositoryContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Atlas.Exports.Contracts;
using Atlas.Exports.Services;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using OscalExport = Atlas.Exports.Services.ExportService;
using Path = System.IO.Path;
using SaveOptions = System.Xml.Linq.SaveOptions;
using File = System.IO.File;
using Atlas.Launcher;

namespace Atlas.Controllers
{
    /// <summary>
    ///     Provides control lists.
    /// </summary>
    [Authorize]
    [Route("/api/catalogues")]
    public class CatalogsController : BaseController
    {
        /// <summary>
        /// Read directly, without going through the catalog service, by the two UCF update actions.
        /// They load a catalog together with its controls and their objectives by external ID.
        /// </summary>
        private readonly IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Used by OscalExport alone to build OSCAL export files.
        /// </summary>
        private readonly IExportService _exportService;
        /// <summary>
        /// Main dependency. Nearly every action passes its queries and writes to this service and
        /// only shapes the HTTP result itself.
        /// </summary>
        private readonly ICatalogService _catalogService;
        /// <summary>
        /// Generates difference reports between a stored catalog and a newer source, turns them
        /// into CSV, builds UCF update reports and applies UCF updates.
        /// </summary>
        private readonly ICatalogUpdateService _catalogUpdateService;
        /// <summary>
        /// Errors and the update success messages are written through this logger. The OSCAL export
        /// failure path writes to the console instead.
        /// </summary>
        private readonly ILogger<CatalogsController> _logger;
        /// <summary>
        /// Maps catalog, control, parameter, option, objective and external mapping entities into
        /// the response models that the API returns.
        /// </summary>
        private readonly IMapper _mapper;


        /// <summary>
        ///     Initializes a new instance of the <see cref="CatalogsController" /> class.
        /// </summary>
        public CatalogsController(
            ICatalogService catalogService, ICatalogUpdateService catalogUpdateService, IMapper mapper, IAtlasDataRepository dataRepository, IExportService exportService, ILogger<CatalogsController> logger)
        {
            // Dependency injection supplies these for each controller instance. They are stored
            // without null checks, and the constructor does not use them.
            _catalogService = catalogService;
            _catalogUpdateService = catalogUpdateService;
            _mapper = mapper;
            this._dataRepository = dataRepository;
            this._exportService = exportService;
            _logger = logger;
        }

        /// <summary>
        ///     Gets the base URL of this API as addressed by the current request.
        /// </summary>
        private string GetOwnBaseUrl()
        {
            // Builds the absolute base address the Start actions use to call this API back. It
            // joins scheme, host (with its port when one was given) and PathBase, then adds a
            // trailing slash so callers can append "api/catalogues/..." directly. With an empty
            // PathBase the result is just scheme, host and the slash, so the loopback call goes to
            // the same listener the client reached.
            return $"{Request.Scheme}://{Request.Host}{Request.PathBase}/";
        }

        /// <summary>
        ///     Gets the number of catalogs.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getCount")]
        public async Task<ActionResult<int>> GetCount(CancellationToken cancellationToken)
        {
            // Any exception, cancellation included, is logged and returned as 400 with its
            // message. The count itself comes straight from the service.
            try
            {
                return Ok(await _catalogService.GetCount(cancellationToken));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetCount");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Gets a list of catalog IDs and including titles only
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getList")]
        public async Task<ActionResult<List<CatalogTitleResponseModel>>> GetList(CancellationToken cancellationToken)
        {
            try
            {
                // A null ID filter is passed here, while GetTitles passes the IDs from its request
                // body. Which catalogs a null filter selects is up to the service.
                var catalogs = await _catalogService.GetCatalogs(null, cancellationToken);
                // A null result becomes an empty list with status 200 through ActionResult's
                // implicit conversion, so clients get an empty array instead of a null body.
                if (catalogs == null)
                    return new List<CatalogTitleResponseModel>();

                // Only Title, Id and UUID are copied. Sorting uses the default culture-aware
                // string comparer, so "Zeta" and "alpha" come out as "alpha", "Zeta", not in the
                // ordinal order that puts uppercase first.
                var result = catalogs.Select(x => new CatalogTitleResponseModel
                {
                    Title = x.Title,
                    Id = x.Id,
                    UUID = x.UUID
                }).OrderBy(x => x.Title);

                // Select and OrderBy are deferred. ToList runs them here, inside the try, so a
                // failure while projecting is still caught and returned as 400.
                return Ok(result.ToList());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetList");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Gets a list of CMMC catalog IDs and including titles only
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getCMMCCatalogs")]
        public async Task<ActionResult<List<CatalogTitleResponseModel>>> GetCMMCCatalogs(CancellationToken cancellationToken)
        {
            try
            {
                // Same projection and title ordering as GetList. Only the service query that
                // supplies the catalogs differs.
                var catalogs = await _catalogService.GetCMMCCatalogs(cancellationToken);
                // As in GetList, a null result becomes an empty list with status 200.
                if (catalogs == null)
                    return new List<CatalogTitleResponseModel>();

                var result = catalogs.Select(x => new CatalogTitleResponseModel
                {
                    Title = x.Title,
                    Id = x.Id,
                    UUID = x.UUID
                }).OrderBy(x => x.Title);

                return Ok(result.ToList());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetCMMCCatalogs");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Gets a control status report for a catalog
        /// </summary>
        /// <param name="intCatalog">ID of the catalog.</param>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.Manager}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getControlStatusByFamilyAndCatalog/{intCatalog}")]
        public async Task<ActionResult<List<CatalogControlStatusByFamilyAndCatalogResponseModel>>> GetControlStatusByFamilyAndCatalog(int intCatalog,
            CancellationToken cancellationToken)
        {
            try
            {
                // The grouped status rows are returned exactly as the service builds them, with no
                // mapping step and no null check.
                var controlStatusGroups = await _catalogService.GetControlStatusByFamilyAndCatalog(intCatalog, cancellationToken);
                return Ok(controlStatusGroups);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetControlStatusByFamilyAndCatalog");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Gets the specified catalog.
        /// </summary>
        /// <param name="id">ID of the catalog.</param>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.Manager}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getCatalogWithAllDetails/{id}")]
        public async Task<ActionResult<CatalogDetailsResponseModel>> GetCatalog(int id, CancellationToken cancellationToken)
        {
            try
            {
                // The catalog is checked first, so an unknown ID returns 404 before any control
                // queries run.
                var catalog = await _catalogService.GetCatalog(id, cancellationToken);
                if (catalog is null)
                    return NotFound($"Catalog ID {id} not found.");
                // The catalog is mapped before the controls are fetched. Only the mapped model
                // goes into the response.
                var catalogMapResult = _mapper.Map<CatalogResponseModel>(catalog);
                // One call returns both the control entities and their IDs. The IDs drive the four
                // detail lookups below.
                var securityControlsResult = await _catalogService.GetSecurityControlsForCatalog(id, cancellationToken);
                // A null control result is reported as 404 even though the catalog itself was
                // found.
                if (securityControlsResult == null)
                    return NotFound($"Security controls for catalog ID {id} not found.");
                var controlMapResult = _mapper.Map<IEnumerable<SecurityControlResponseModel>>(securityControlsResult.Controls);
                var controlIds = securityControlsResult.ControlIds;
                // Each of the four lookups is awaited in turn, and a null result is replaced by an
                // empty list. The response therefore carries empty collections instead of nulls.
                var parameters = await _catalogService.GetSecurityControlParameters(controlIds, cancellationToken) ?? new List<ControlParameter>();
                var parameterMapResult = _mapper.Map<IEnumerable<ControlParameterResponseModel>>(parameters);
                // The same control ID list is reused for implementation options, objectives and
                // external mappings, so all four collections describe the same set of controls.
                var options = await _catalogService.GetSecurityControlImplementationOptions(controlIds, cancellationToken) ?? new List<ImplementationOption>();
                var optionMapResult = _mapper.Map<IEnumerable<ImplementationOptionResponseModel>>(options);
                var objectives = await _catalogService.GetSecurityControlObjectives(controlIds, cancellationToken) ?? new List<ControlObjective>();
                var objectiveMapResult = _mapper.Map<IEnumerable<ControlObjectiveResponseModel>>(objectives);
                var externalMappings = await _catalogService.GetSecurityControlExternalMappings(controlIds, cancellationToken) ??
                                       new List<controlExternalMappings>();
                var externalMappingMapResult = _mapper.Map<IEnumerable<ControlExternalMappingResponseModel>>(externalMappings);

                // Bundles the mapped catalog, its controls and the four per-control collections
                // into one payload, so a client needs a single request for the full detail view.
                var catalogDetails = new CatalogDetailsResponseModel
                {
                    Catalog = catalogMapResult,
                    Controls = controlMapResult,
                    Parameters = parameterMapResult,
                    Options = optionMapResult,
                    Objectives = objectiveMapResult,
                    ExternalMappings = externalMappingMapResult
                };
                return Ok(catalogDetails);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.getCatalogWithDetails");
                // The exception message itself becomes the body of the 400 response.
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Filter catalogues.
        /// </summary>
        /// <response code="200">Returns A CatalogListResponseModel</response>
        /// <response code="400">If the searchCriteria are null </response>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("filterCatalogues")]
        public async Task<ActionResult<CatalogListResponseModel>> Filter([FromBody] SearchModel searchCriteria,
            [FromServices] IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken)
        {
            try
            {
                // The search criteria and the core settings, which FromServices resolves from DI
                // on each call, go to the service unchanged.
                var result = await _catalogService.Filter(searchCriteria, coreSettings, cancellationToken);
                // A null result becomes 200 with zero items and an empty list, so a failed lookup
                // and an empty search look the same to the client.
                if (result == null)
                    return Ok(new CatalogListResponseModel
                    {
                        TotalItems = 0,
                        Items = new List<CatalogFilterResponseModel>()
                    });
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.Filter");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Dashboard Data.
        /// </summary>
        /// <response code="200">Returns A CatalogGraphResponseModel</response>
        /// <response code="400">If the searchCriteria are null </response>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("graph")]
        [Obsolete("This endpoint should no longer be used. This was previously used for dashboards.")]
        public async Task<ActionResult<List<CatalogGraphResponseModel>>> Graph([FromBody] SearchModel searchCriteria, CancellationToken cancellationToken)
        {
            try
            {
                // Both catch blocks below return the same 400 with the exception message. They
                // differ only in the text written to the log.
                var result = await _catalogService.Graph(searchCriteria, cancellationToken);
                return Ok(result);
            }
            catch (InvalidOperationException e)
            {
                _logger.LogError(e, "Invalid Operation in CatalogController.Graph");
                return BadRequest(e.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.Graph");
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        /// Convert legacy NIST-to-Currents mappings of 800-53 rev 4 to 800-53 rev 5
        /// </summary>
        /// <param name="id">Catalog ID of 800-53 rev 5 (Currents)</param>
        /// <returns>Number of rows affected</returns>
        [HttpGet("convertMappings/{id:int}")]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        public async Task<ActionResult<int>> ConvertMappings(int id, CancellationToken cancellationToken)
        {
            try
            {
                // The service returns the number of rows it changed, and that count is sent back
                // as the response body.
                var result = await _catalogService.ConvertMappings(id, cancellationToken);
                return Ok(result);
            }
            catch (InvalidOperationException)
            {
                // Any InvalidOperationException from the service is reported as 404 for the given
                // ID and is not logged. Other exceptions are logged and become 400.
                return NotFound($"Not catalog with ID {id}");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.ConvertMappings");
                return BadRequest(e.Message);
            }
        }
        
        /// <summary>
        ///     Creates a new catalog.
        /// </summary>
        /// <param name="catalogToCreate">The catalog to create.</param>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        public async Task<ActionResult<CatalogResponseModel>> Create([FromBody] CatalogCreationModel catalogToCreate, 
            CancellationToken cancellationToken)
        {
            // Data-annotation failures on the posted model return 400 with the ModelState errors
            // before the service is called.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                // The service creates the catalog and returns the entity, which is mapped to the
                // response model. A failure during creation is logged and returned as 400.
                var newCatalogue = await _catalogService.Create(catalogToCreate, cancellationToken);
                var result = _mapper.Map<CatalogResponseModel>(newCatalogue);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.Create");
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        ///     Updates the specified catalog.
        /// </summary>
        /// <param name="id">ID of the catalog.</param>
        /// <param name="updatedCatalog">The updated catalog.</param>
        [HttpPut("{id:int}")]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        public async Task<ActionResult<CatalogResponseModel>> Update(int id, 
            [FromBody] CatalogUpdateModel updatedCatalog, CancellationToken cancellationToken)
        {
            // Validation runs before the try, so invalid input is rejected without touching the
            // service.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var result = await _catalogService.Update(id, updatedCatalog, cancellationToken);
                // A null result from the service means no catalog with that ID was found, and it
                // is returned as 404.
                if (result == null) return NotFound($"Unable to located catalog ID {id}");
                var updateResult = _mapper.Map<CatalogResponseModel>(result);
                return Ok(updateResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.Update");
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        ///     Deletes the specified catalog.
        /// </summary>
        /// <param name="id">ID of the catalog.</param>
        [HttpDelete("{id:int}")]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        public async Task<ActionResult<int>> Delete(int id, CancellationToken cancellationToken)
        {
            try
            {
                // The service reports success as a boolean. False gives 404, and true echoes the
                // deleted ID back as the body.
                var result = await _catalogService.Delete(id, cancellationToken);
                if (!result) return NotFound($"Catalog with ID {id} not found");
                return Ok(id);
            }
            catch (Application.Exceptions.DependentDataException ex)
            {
                // The service's DependentDataException becomes the base controller's
                // FailedDependency result, carrying the exception message and the catalog ID in
                // the log.
                _logger.LogError(ex, "Catalog {Id} could not be deleted because it has dependent data", id);
                return FailedDependency(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                // UnauthorizedAccessException from the service produces a 401 with no body.
                _logger.LogError(ex, "Unauthorized Access Attempt on Catalog #{Id}", id);
                return Unauthorized();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.Delete");
                // Unlike most actions here, a generic failure returns a fixed message naming the
                // catalog ID instead of the exception text.
                return BadRequest($"Error when deleting catalog #{id}; please check the logs for more information");
            }
        }


        /// <summary>
        ///     Finds the specified catalog.
        /// </summary>
        /// <param name="id">ID of the catalog.</param>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("{id:int}")]
        public async Task<ActionResult<CatalogResponseModel>> Find(int id, CancellationToken cancellationToken)
        {
            try
            {
                // Same lookup as GetCatalog but without controls or detail collections. Only the
                // mapped catalog is returned.
                var catalogues = await _catalogService.GetCatalog(id, cancellationToken);
                if (catalogues == null) return NotFound($"Catalog ID {id} not found");
                var result = _mapper.Map<CatalogResponseModel>(catalogues);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.Find");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Finds the specified catalog by GUID.
        /// </summary>
        /// <param name="guid">GUID of the catalog</param>
        /// <param name="cancellationToken">Cancellation token</param>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("findByGUID/{guid}")]
        public async Task<ActionResult<CatalogResponseModel>> FindByGuid(string guid, CancellationToken cancellationToken)
        {
            try
            {
                // The GUID stays a string and is not parsed here, so any text in the route segment
                // reaches the service as typed.
                var catalogues = await _catalogService.GetCatalogByGuid(guid, cancellationToken);
                if(catalogues == null) return NotFound("Catalog GUID "  + guid + " not found");
                var result = _mapper.Map<CatalogResponseModel>(catalogues);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.FindByGuid");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Gets a list of catalog IDs and including titles only
        /// </summary>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getTitles")]
        public async Task<ActionResult<List<CatalogTitleResponseModel>>> GetTitles([FromBody] int[] catalogIds, CancellationToken cancellationToken)
        {
            try
            {
                // The IDs posted in the body are passed as the filter for which catalogs to
                // return.
                var catalogs = await _catalogService.GetCatalogs(catalogIds, cancellationToken);
                if (catalogs == null)
                    return Ok(new List<CatalogTitleResponseModel>(Array.Empty<CatalogTitleResponseModel>()));

                // Unlike GetList, UUID is not copied and no sorting is applied. The order follows
                // the service result.
                var result = catalogs.Select(x => new CatalogTitleResponseModel
                {
                    Title = x.Title,
                    Id = x.Id
                }).ToList();

                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetTitles");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Import a catalog from a file.
        /// </summary>
        /// <param name="file">The file.</param>
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.Manager}, {AtlasRoles.PolicyUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.SupplyChainUser}, {AtlasRoles.ProjectUser}")]
        [HttpPost("import")]
        public async Task<IActionResult> ImportCatalog(IFormFile file, CancellationToken cancellationToken)
        {
            // Checks run cheapest first: a missing or empty upload, then the file extension, then
            // a service validation that reads the file.
            if (file == null || file.Length == 0)
                return BadRequest("The catalog file must have content.");

            // EndsWith without a comparison argument is case-sensitive, so a file name ending in
            // ".JSON" is rejected.
            if (!file.FileName.EndsWith(".json"))
                return BadRequest("The catalog file must be a JSON file.");

            // This call sits before the try block, so an exception it throws is not turned into a
            // 400 by this action.
            var validationResult = await _catalogService.CatalogFileUploadValidation(file, cancellationToken);
            // An upload the validation marks as an existing catalog is refused before anything is
            // imported.
            if (validationResult.ExistingCatalog)
                return BadRequest("Catalog already exists.");

            try
            {
                // The import result from the service is returned unchanged with 200.
                var result = await _catalogService.ImportCatalog(file, cancellationToken);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.UploadCatalog");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Write the named catalog to a JSON file and return the file.
        /// </summary>
        /// <param name="id">The id of the catalog to export.</param>
        /// <param name="excludeMetadata">Whether to include identifiers and timestamps in the serialization.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("export/{id:int}")]
        public async Task<ActionResult<string>> ExportCatalog(int id, CancellationToken cancellationToken, bool excludeMetadata = false)
        {
            // nameof yields the method name as text, "ExportCatalogWithoutMetadata" or
            // "ExportCatalog". It goes into the log entry and the error message, so a failure
            // shows which export ran.
            var operation = excludeMetadata ? nameof(_catalogService.ExportCatalogWithoutMetadata) : nameof(_catalogService.ExportCatalog);
            try
            {
                // The two service methods return different types. The cast to object gives the
                // conditional expression one common type.
                var catalogExportWrapper = excludeMetadata
                    ? await _catalogService.ExportCatalogWithoutMetadata(id, cancellationToken)
                    : (object)await _catalogService.ExportCatalog(id, cancellationToken);

                // Either export returning null is reported as 404 for the requested ID.
                if (catalogExportWrapper == null)
                    return NotFound($"Catalog ID {id} not found.");
                // Newtonsoft with a camel-case contract resolver renames properties, so
                // DefaultName is written as defaultName. The output is indented.
                var serializationSettings = new JsonSerializerSettings
                {
                    ContractResolver = new CamelCasePropertyNamesContractResolver()
                };
                var json = JsonConvert.SerializeObject(catalogExportWrapper, Newtonsoft.Json.Formatting.Indented, serializationSettings);

                // Content sends the already-serialized string as is. Passing the string to Ok
                // would let the output formatter encode it again as a JSON string literal.
                return Content(json, "application/json");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.{Operation}", operation);
                return BadRequest($"Error exporting the catalog with {operation}: {e.Message}");
            }
        }

        /// <summary>
        /// Gets all catalogs from Registry GitHub repository.
        /// </summary>
        /// <returns> List of CatalogRegistryFileModel</returns>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getRenlaRenCatalogs")]
        public async Task<ActionResult<List<CatalogRegistryFileModel>>> GetRenlaRenCatalogs(CancellationToken cancellationToken)
        {
            try
            {
                // The registry list is returned exactly as the service produces it.
                var response = await _catalogService.GetRenlaRenCatalogs(cancellationToken);
                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetRenlaRenCatalogs");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Filters catalogs from Registry GitHub repository.
        /// </summary>
        /// <returns> List of CatalogRegistryFilterResponseModel </returns>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("filterRenlaRenCatalogs")]
        public async Task<ActionResult<CatalogRegistryFilterResponseModel>> FilterRenlaRenCatalogs([FromBody] SearchModel searchCriteria,
            CancellationToken cancellationToken)
        {
            try
            {
                var response = await _catalogService.FilterRenlaRenCatalogs(searchCriteria, cancellationToken);
                // A null result becomes an empty filter response with status 200.
                return Ok(response ?? new CatalogRegistryFilterResponseModel());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.FilterRenlaRenCatalogs");
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        ///     Add a catalog from Registry GitHub repository.
        /// </summary>
        /// <param name="model">The CatalogRegistryFileModel.</param>
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}")]
        [Route("addRenlaRenCatalog")]
        public async Task<ActionResult<ImportCatalogResult>> AddRenlaRenCatalog([FromBody] CatalogRegistryFileModel model, CancellationToken cancellationToken)
        {
            try
            {

                // Only DefaultName from the posted model reaches the service. If the body binds to
                // null, reading it throws inside the try and the caller gets 400.
                var fileName = model.DefaultName;
                var response = await _catalogService.AddRenlaRenCatalog(fileName, cancellationToken);
                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.AddRenlaRenCatalog");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Adds a new UCF catalog to the system.
        /// </summary>
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}")]
        [Route("addUcfCatalog")]
        public async Task<ActionResult<ImportCatalogResult>> AddUcfCatalog(
            [FromServices] IOptions<CoreSettings> coreSettings,
            [FromBody] CatalogRegistryFileModel model, CancellationToken cancellationToken)
        {
            try
            {
                // Non-positive IDs are rejected before any lookup or remote work is done.
                if (model.Id <= 0)
                    return BadRequest("Invalid UCF catalog ID");

                // An ID that is already installed is refused, so the same UCF catalog is not
                // created twice.
                var catalogIsInstalled = await _catalogService.IsUcfCatalogInstalled(model.Id, cancellationToken);
                if (catalogIsInstalled) return BadRequest("Catalog is already installed");

                // The authority document details are fetched with the core settings and passed
                // straight into catalog creation. The created result is returned.
                var authorityDocumentDetails = await _catalogService.GetAuthorityDocumentDetails(model.Id, coreSettings, cancellationToken);

                var response = await _catalogService.CreateCatalogFromUcfAd(authorityDocumentDetails, cancellationToken);
                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.AddUcfCatalog");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Gets all catalogs from Registry GitHub repository for updates.
        /// </summary>
        /// <returns> List of CatalogTitleResponseModel new to Atlas</returns>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getUpdatableCatalogs")]
        public async Task<ActionResult<List<CatalogTitleResponseModel>>> GetUpdatableCatalogs(CancellationToken cancellationToken)
        {
            try
            {
                var response = await _catalogService.GetUpdatableCatalogs(cancellationToken);
                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetUpdatableCatalogs");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Validate application catalog file.
        /// </summary>
        /// <param name="file">The file.</param>
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [HttpPost("catalogFileUploadValidation")]
        public async Task<ActionResult<CatalogFileValidationResult>> CatalogFileUploadValidation(IFormFile file, CancellationToken cancellationToken)
        {
            // Same upload checks as ImportCatalog, but the service call sits inside the try. It
            // returns the validation result itself and imports nothing.
            if (file == null || file.Length == 0)
                return BadRequest("The catalog file must have content.");

            if (!file.FileName.EndsWith(".json"))
                return BadRequest("The catalog file must be a JSON file.");

            try
            {
                var result = await _catalogService.CatalogFileUploadValidation(file, cancellationToken);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.CatalogFileUploadValidation");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Gets all UCF catalogs for the current account.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getUcfCatalogs")]
        public async Task<ActionResult<List<UcfAdListModel>>> GetUcfCatalogs(
            [FromServices] IOptions<CoreSettings> coreSettings,
            CancellationToken cancellationToken)
        {
            try
            {
                // Steps run in order: account information, then an active-subscription check, then
                // parsing the account into a document list, then fetching details for that list.
                // The first two steps can stop the request with 400.
                var ucfMyAccount = await _catalogService.GetUcfMyAccount(coreSettings, cancellationToken);
                if (ucfMyAccount == null) return BadRequest("Account information not found.");

                // Called synchronously. The cancellation token is passed along, but nothing here
                // is awaited.
                var isActive = _catalogService.IsUcfSubscriptionActive(ucfMyAccount, cancellationToken);
                if (!isActive)
                    return BadRequest("Your UCF account is not active.");

                // The parsed list is also produced synchronously and fed to the details lookup
                // that follows.
                var adList = _catalogService.ParseAuthorityDocumentListModel(ucfMyAccount, cancellationToken);

                var authorityDocumentListDetails = await _catalogService.GetAuthorityDocumentListDetails(adList, coreSettings, cancellationToken);

                // The list converts implicitly to a 200 result, with no null check on the details.
                return authorityDocumentListDetails;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetUcfCatalogs");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Gets if user has UCF API Key
        /// </summary>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("hasUcfApiKey")]
        public async Task<ActionResult<bool>> HasUcfApiKey()
        {
            try
            {
                // No cancellation token is available or passed for this check.
                var hasUcfApiKey = await _catalogService.HasUcfApiKey();
                return Ok(hasUcfApiKey);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.HasUcfApiKey");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Imports a catalog file, archiving the existing catalog if it exists.
        /// </summary>
        /// <param name="file">The file.</param>
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}")]
        [HttpPost("importByArchivingExistingCatalog")]
        public async Task<ActionResult<ImportCatalogResult>> ImportByArchivingExistingCatalog(IFormFile file, CancellationToken cancellationToken)
        {
            try
            {
                // Unlike ImportCatalog, no null, size or extension check runs before the service
                // call, so the file goes straight to the service.
                var result = await _catalogService.ImportByArchivingExistingCatalog(file, cancellationToken);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.AddRenlaRenCatalog");
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        ///     Compare a provided catalog file with an existing catalog in the system.
        /// </summary>
        /// <param name="existingCatalogId">The ID of the existing catalog to compare against.</param>
        /// <param name="newCatalogFile">The new catalog file to compare (must be in JSON format).</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="format">The format of the response, either "json" (default) or "csv".</param>
        /// <param name="structure">The report structure requested: flatReport, hierarchicalReport, or dataModelsReport.</param>
        /// <param name="applyUpdates">If true, automatically applies compatible differences to the existing catalog.</param>
        /// <response code="200">Returns the differences report as a file attachment based on the requested format or an applyActions response.</response>
        /// <response code="400">If there are validation errors in the request or file processing errors.</response>
        [HttpPost]
        [Route("compareAndUpdate/{existingCatalogId:int}")]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        public async Task<IActionResult> CompareWithExistingCatalog(
            int existingCatalogId,
            IFormFile newCatalogFile,
            CancellationToken cancellationToken,
            string format = "json",
            string structure = "flatReport",
            bool applyUpdates = false)
        {
            try
            {
                // Enum.TryParse with ignoreCase accepts any casing, so "FLATREPORT" gives
                // FlatReport. A numeric string such as "0" also parses, even to a value with no
                // named member.
                if (!Enum.TryParse(structure, true, out DifferenceMode mode))
                    return BadRequest("Invalid structure parameter. Please choose 'flatReport', 'hierarchicalReport', or 'dataModelsReport'.");

                // Differences are generated, and applied to the stored catalog when applyUpdates
                // is true, before the format is checked. A request that ends in the 400 below has
                // therefore still run this call.
                var result = await _catalogUpdateService.GenerateAndProcessDifferences(
                    existingCatalogId, newCatalogFile, mode, applyUpdates, cancellationToken);
                // Hierarchical reports are returned as JSON whatever the format parameter says.
                if (mode == DifferenceMode.HierarchicalReport)
                {
                    // Uses System.Text.Json rather than Newtonsoft: camel-case names, enums
                    // written as their names, null properties left out, and indented output.
                    var jsonHierarchical = System.Text.Json.JsonSerializer.Serialize(result, new JsonSerializerOptions
                    {
                        WriteIndented = true,
                        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                        Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() },
                        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
                    });

                    return Content(jsonHierarchical, "application/json");
                }
                
                // CSV exists only for the flat report. A csv request with dataModelsReport falls
                // through to the JSON branch below.
                if (format.Equals("csv", StringComparison.OrdinalIgnoreCase) && mode == DifferenceMode.FlatReport)
                {
                    var csvContent = await _catalogUpdateService.ConvertToCsv(result);

                    // UTF8.GetBytes writes no byte-order mark, and the whole CSV is held in memory
                    // before sending.
                    var fileBytes = System.Text.Encoding.UTF8.GetBytes(csvContent);
                    var fileStream = new MemoryStream(fileBytes);
                    // File returns a FileStreamResult that disposes the memory stream after
                    // writing it. ComparisonReport.csv is sent as the download name.
                    return File(fileStream, "text/csv", "ComparisonReport.csv");
                }

                // Reached by flat reports whose format is json, in any casing, and by every
                // dataModelsReport request regardless of format.
                if (format.Equals("json", StringComparison.OrdinalIgnoreCase) || mode == DifferenceMode.DataModelsReport)
                {
                    var json = System.Text.Json.JsonSerializer.Serialize(result, new JsonSerializerOptions
                    {
                        WriteIndented = true,
                        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                        Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() },
                        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
                    });
                    return Content(json, "application/json");
                }

                // Only flatReport with a format other than json or csv reaches this point, for
                // example format "xml".
                return BadRequest("Invalid format parameter for the requested structure.");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.CompareWithExistingCatalog");
                // The error prefix here differs from the bare message that most other actions
                // return.
                return BadRequest($"An error occurred: {e.Message}");
            }
        }
        
        /// <summary>
        /// Gets CSV preview of update report for catalog
        /// </summary>
        /// <returns>CSV file</returns>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getUpdateReportForCatalog/{id:int}")]
        public async Task<ActionResult<string>> GetUpdateReportForCatalog(int id, CancellationToken cancellationToken)
        {
            try
            {
                // The catalog is loaded first so an unknown ID gives 404 before any registry
                // calls.
                var catalog = await _catalogService.GetCatalog(id, cancellationToken);
                if (catalog is null)
                    return NotFound($"Catalog ID {id} not found.");
                
                // ??= asks the registry for a default name by UUID only when the stored
                // DefaultName is null. The value is set on the loaded catalog object and then used
                // to fetch the update file.
                catalog.DefaultName ??= await _catalogService.GetDefaultNameFromRegistryFile(catalog.UUID, cancellationToken);
                var renlaRenResponse = await _catalogService.GetRenlaRenCatalogUpdateFile(catalog.DefaultName, cancellationToken);
                // applyUpdates is false, so this only previews the flat-report differences. They
                // are then converted to the CSV that is returned.
                var response = await _catalogUpdateService.GenerateAndProcessDifferences(id, renlaRenResponse, DifferenceMode.FlatReport, false, cancellationToken);
                var csvContent = await _catalogUpdateService.ConvertToCsv(response);

                var fileBytes =
                    System.Text.Encoding
                        .UTF8.GetBytes(csvContent);
                var fileStream = new MemoryStream(fileBytes);
                return File(fileStream, "text/csv",
                    "ComparisonReport.csv");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetUpdateReportForCatalog");
                return BadRequest(e.Message);
            }
        }
        
        /// <summary>
        /// Updates a catalog from the RenlaRen Registry GitHub repository.
        /// </summary>
        /// <param name="id">The ID of the RenlaRen catalog as it exists in the database</param>
        [HttpPut]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("updateRenlaRenCatalog/{id:int}")]
        public async Task<ActionResult<DifferencesResult>> UpdateRenlaRenCatalog(int id, CancellationToken cancellationToken)
        {
            try
            {
                var existingCatalog = await _catalogService.GetCatalog(id, cancellationToken);
                if (existingCatalog is null)
                    return NotFound($"Catalog ID {id} not found.");
                // Unlike the report action, any stored DefaultName is ignored here, and the name
                // is looked up by UUID on every call.
                var defaultName = await _catalogService.GetDefaultNameFromRegistryFile(existingCatalog.UUID);
                
                // A null or empty name means the registry holds no update entry for this catalog,
                // and it is returned as 404.
                if(string.IsNullOrEmpty(defaultName))
                {
                    return NotFound($"Update info for catalog ID {id} not found.");
                }

                // These calls are made without the request's cancellation token, so an aborted
                // request does not stop the fetch or the update.
                var renlaRenResponse = await _catalogService.GetRenlaRenCatalogUpdateFile(defaultName);
                // applyUpdates is true, so the flat-report differences are written into the stored
                // catalog. The report of those differences is returned.
                var response = await _catalogUpdateService.GenerateAndProcessDifferences(id,renlaRenResponse, DifferenceMode.FlatReport, true);
                _logger.LogError("Catalog {defaultName} has been updated successfully",defaultName);

                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.UpdateRenlaRenCatalog");
                return BadRequest(e.Message);
            }
        }
        
        /// <summary>
        /// Updates a catalog from the UCF
        /// </summary>
        /// <param name="id">The ID of the RenlaRen catalog as it exists in the database</param>
        [HttpPut]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("updateUcfCatalog/{id:int}")]
        public async Task<ActionResult<DifferencesResult>> UpdateUcfCatalog(
            [FromServices] IOptions<CoreSettings> coreSettings, int id, CancellationToken cancellationToken)
        {
            try
            {
                // UCF catalogs are found by their string ExternalId compared with the route ID as
                // text: ID 42 matches ExternalId "42", not primary key 42. Controls and their
                // objectives come with the catalog, and AsNoTracking leaves the loaded graph
                // detached from the context.
                var existingCatalog = await _dataRepository.Read<catalogues>(cancellationToken: cancellationToken)
                    .Include(c => c.SecurityControls)
                    .ThenInclude(s => s.ControlObjectives)
                    .AsNoTracking()
                    .FirstOrDefaultAsync(x => x.ExternalId == id.ToString(), cancellationToken);
                
                // No catalog with that external ID gives 404 before any UCF request is made.
                if(existingCatalog is null)
                {
                    return NotFound($"Catalog {id} not found.");
                }

                // Current details are fetched from UCF and converted synchronously into a catalog
                // creation model. The update service then compares that model with the loaded
                // catalog.
                var ucfAdDetails = await _catalogService.GetAuthorityDocumentDetails(id, coreSettings, cancellationToken);
                var response = _catalogService.UcfAdToCatalogCreationModel(ucfAdDetails, cancellationToken);
                await _catalogUpdateService.UpdateUcfCatalog(existingCatalog, response, cancellationToken);
                // Metadata is written after the update, keyed by the catalog's primary key rather
                // than the external ID from the route.
                await _catalogService.CreateUcfMetadata(existingCatalog.Id, ucfAdDetails, cancellationToken);
                _logger.LogError("Catalog {ExistingCatalogTitle} has been updated successfully", existingCatalog.Title);
                
                // The response is an empty DifferencesResult. The changes that were applied are
                // not reported back.
                return new DifferencesResult();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.UpdateUcfCatalog");
                return BadRequest(e.Message);
            }
        }
        
        /// <summary>
        /// Gets CSV preview of update report for UCF catalog
        /// </summary>
        /// <returns>CSV file</returns>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("getUpdateReportUcfCatalog/{id:int}")]
        public async Task<ActionResult<string>> GetUpdateReportUcfCatalog([FromServices] IOptions<CoreSettings> coreSettings, int id, CancellationToken cancellationToken)
        {
            try
            {
                // Same lookup as UpdateUcfCatalog, so both actions resolve the same catalog for a
                // given ID.
                var existingCatalog = await _dataRepository.Read<catalogues>(cancellationToken: cancellationToken)
                   .Include(c => c.SecurityControls)
                   .ThenInclude(s => s.ControlObjectives)
                   .AsNoTracking()
                   .FirstOrDefaultAsync(x => x.ExternalId == id.ToString(), cancellationToken);
                
                if(existingCatalog is null)
                {
                    return NotFound($"Catalog {id} not found.");
                }

                var ucfAdDetails = await _catalogService.GetAuthorityDocumentDetails(id, coreSettings, cancellationToken);
                var comparisonModel = _catalogService.UcfAdToCatalogCreationModel(ucfAdDetails, cancellationToken);
                // Builds the difference report from the loaded catalog and the fresh UCF model
                // without applying anything. It is then converted to CSV like the registry report.
                var response = _catalogUpdateService.UcfUpdateReport(existingCatalog, comparisonModel);
                var csvContent = await _catalogUpdateService.ConvertToCsv(response);

                var fileBytes =
                    System.Text.Encoding
                        .UTF8.GetBytes(csvContent);
                var fileStream = new MemoryStream(fileBytes);
                return File(fileStream, "text/csv",
                    "ComparisonReport.csv");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetUpdateReportUcfCatalog");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        ///     Updates a catalog based on the provided catalog file.
        /// </summary>
        /// <param name="file">The catalog file to update the existing catalog with (must be in JSON format).</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <response code="200">Returns the differences report.</response>
        /// <response code="400">If there are validation errors in the request or file processing errors.</response>
        [HttpPut]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("updateRenlaRenCatalog")]
        public async Task<ActionResult<DifferencesResult>> UpdateRenlaRenCatalog(IFormFile file, CancellationToken cancellationToken)
        {
            // Same upload checks as the import actions, run before the try.
            if (file == null || file.Length == 0)
                return BadRequest("The catalog file must have content.");

            if (!file.FileName.EndsWith(".json"))
                return BadRequest("The catalog file must be a JSON file.");

            try
            {
                // The file is parsed here only to read the catalog's UUID and title. The update
                // service later receives the same IFormFile and reads it again.
                var deserializedCatalog = await _catalogService.DeserializeFileContentAsync(file, cancellationToken);
                //get existing catalog using UUID
                var existingCatalog = await _catalogService.GetCatalogByGuid(deserializedCatalog.Catalog.UUID, cancellationToken);
                // The 404 message uses the title from the uploaded file, since no stored catalog
                // matched its UUID.
                if (existingCatalog is null)
                    return NotFound($"Catalog {deserializedCatalog.Catalog.Title} not found.");

                // Differences are computed against the stored catalog found by UUID and applied,
                // because applyUpdates is true.
                var response =
                    await _catalogUpdateService.GenerateAndProcessDifferences(existingCatalog.Id, file,
                        DifferenceMode.FlatReport, true, cancellationToken);
                _logger.LogError("Catalog {ExistingCatalogTitle} has been updated successfully", existingCatalog.Title);

                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.UpdateRenlaRenCatalog");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Gets all catalogs currently in Atlas, and the number of ControlMappings each has.
        /// </summary>
        /// <returns>List of catalogs and their mapping count.</returns>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.Manager}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.ReadOnly}")]
        [Route("getCatalogsWithMappings")]
        public async Task<ActionResult<List<CatalogMappingsReportModel>>> GetCatalogsWithMappings()
        {
            try
            {
                // This action takes no cancellation token, so default is passed and the query
                // cannot be cancelled by the client aborting.
                var res = await _catalogService.GetCatalogsWithMappings(default);
                return Ok(res);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetCatalogsWithMappings");
                return BadRequest(e.Message);
            }
        }


        /// <summary>
        /// Gets all the UCF catalogs in Atlas, and the number of ControlMappings each has.
        /// </summary>
        /// <returns>List of UCF catalogs and their mapping count.</returns>
        [HttpGet]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.Manager}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.ReadOnly}")]
        [Route("getInstalledUcfCatalogs")]
        public async Task<ActionResult<List<CatalogMappingsReportModel>>> GetInstalledUcfCatalogs()
        {
            try
            {
                // As in GetCatalogsWithMappings, default is passed because no request token is
                // taken.
                var res = await _catalogService.GetInstalledUcfCatalogs(default);
                return Ok(res);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetInstalledUcfCatalogs");
                return BadRequest(e.Message);
            }
        }
        
         /// <summary>
        /// Starts a catalog update from the RenlaRen Registry GitHub repository in the background.
        /// </summary>
        /// <param name="id">The ID of the RenlaRen catalog as it exists in the database</param>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpPut]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("startUpdateRenlaRenCatalog/{id:int}")]
        public ActionResult
            StartUpdateRenlaRenCatalog(int id)
        {
            // Runs a registry update in the background by calling this API's PUT
            // updateRenlaRenCatalog/{id} over HTTP. The work then happens in a separate request
            // that outlives this one.
            var client = new HttpClient();
            var origin = GetOwnBaseUrl();
                    
            var request = new HttpRequestMessage(HttpMethod.Put,($"{origin}api/catalogues/updateRenlaRenCatalog/{id}"));
            // The caller's Authorization header is forwarded. Split(' ').Last() keeps the text
            // after the last space, so "Bearer abc" becomes "abc" and is resent as "Bearer abc",
            // and a header without a scheme is resent as the bearer value unchanged.
            if (Request.Headers.TryGetValue("Authorization", out var token))
            {
                request.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token.ToString().Split(' ').Last());
            }

            // The send is not awaited. 202 is returned at once, and the inner request's status or
            // errors are not observed by this action.
            client.SendAsync(request, HttpCompletionOption.ResponseContentRead);
            
            return Accepted();
        }
        
        /// <summary>
        /// Starts a catalog update from the UCF in the background.
        /// </summary>
        /// <param name="id">The ID of the RenlaRen catalog as it exists in the database</param>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpPut]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("startUpdateUcfCatalog/{id:int}")]
        public ActionResult
            StartUpdateUcfCatalog(int id)
        {
            // UCF counterpart of the action above. The ID is forwarded unchanged to
            // updateUcfCatalog, where it is matched against ExternalId.
            var client = new HttpClient();
            var origin = GetOwnBaseUrl();
                    
            var request = new HttpRequestMessage(HttpMethod.Put,($"{origin}api/catalogues/updateUcfCatalog/{id}"));
            if (Request.Headers.TryGetValue("Authorization", out var token))
            {
                request.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token.ToString().Split(' ').Last());
            }

            // Not awaited either, so 202 goes back before the UCF update starts or finishes.
            client.SendAsync(request);
            
            return Accepted();
        }
        
        /// <summary>
        ///     Starts a catalog update based on the provided catalog file in the background.
        /// </summary>
        /// <param name="file">The catalog file to update the existing catalog with (must be in JSON format).</param>
        /// <response code="202">Returns the status of the background task.</response>
        /// <response code="400">If there are validation errors in the request or file processing errors.</response>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpPut]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.Maintainer}")]
        [Route("startUpdateRenlaRenCatalog")]
        public ActionResult StartUpdateRenlaRenCatalog(IFormFile file)
        {
            // Same content and extension checks as the synchronous file update, applied before the
            // background call is set up.
            if (file == null || file.Length == 0)
                return BadRequest("The catalog file must have content.");

            if (!file.FileName.EndsWith(".json"))
                return BadRequest("The catalog file must be a JSON file.");

            var client = new HttpClient();
            var origin = GetOwnBaseUrl();
                    
            // The route carries no ID. The target action finds the catalog by the UUID inside the
            // file.
            var uri = origin + "api/catalogues/updateRenlaRenCatalog";
                    
            var content = new MultipartFormDataContent();
            // The upload belongs to this request, so its bytes are copied into memory before the
            // 202 ends the request. The background call then sends that copy.
            var fileStream = file.OpenReadStream();
            var fileBytes = new MemoryStream();
            fileStream.CopyTo(fileBytes);
            var fileContent = new ByteArrayContent(fileBytes.ToArray());
            // The part is labelled application/json and named "file", matching the IFormFile
            // parameter name that model binding uses on the target action.
            fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            content.Add(fileContent, "file", file.FileName);
            
            var request = new HttpRequestMessage(HttpMethod.Put, uri)
            {
                Content = content
            };
            if (Request.Headers.TryGetValue("Authorization", out var token))
            {
                request.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token.ToString().Split(' ').Last());
            }

            // ContinueWith disposes the form content and the client once the send finishes,
            // whether it succeeded or faulted.
            client.SendAsync(request).ContinueWith(_ => { content.Dispose(); client.Dispose(); });
            
            // 202 only means the request was handed off. The update's result appears only in the
            // target action's log.
            return Accepted();
        }
        
        /// <summary>
        /// Generates a control framework gap report between the provided source catalog
        /// and each of the provided comparison catalogs.
        /// </summary>
        /// <param name="model">Contains source and comparison catalog IDs to run report on.</param>
        /// <returns>ControlFrameworkGapReportResponseModel</returns>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getControlFrameworkGapReport")]
        public async Task<ActionResult<ControlFrameworkGapReportResponseModel>> GetControlFrameworkGapReport([FromBody] ControlFrameworkGapReportRequestModel model,
            CancellationToken cancellationToken)
        {
            try
            {
                // The source ID and comparison IDs go to the service unchanged. A null body throws
                // inside the try and returns 400.
                var report = await _catalogService.GetControlFrameworkGapReport(model.SourceCatalogId, model.CompareCatalogIds, cancellationToken);
                return Ok(report);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetControlFrameworkGapReport");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Generates a UCF control framework overlap report between the NIST SP 800-53 Rev 5 catalog
        /// and each of the provided comparison catalogs.
        /// </summary>
        /// <param name="model">Contains source (800-53 rev 5) and comparison catalog IDs to run report on.</param>
        /// <returns>ControlFrameworkGapReportResponseModel</returns>
        [HttpPost]
        [Authorize(Roles = $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.SecurityPlanUser}, {AtlasRoles.Maintainer}, {AtlasRoles.ReadOnly}")]
        [Route("getUcfControlOverlapReport")]
        public async Task<ActionResult<ControlFrameworkGapReportResponseModel>> GetUcfControlOverlapReport([FromBody] ControlFrameworkGapReportRequestModel model,
            CancellationToken cancellationToken)
        {
            try
            {
                // Same request model and result shape as the gap report. Only the service method
                // differs.
                var report = await _catalogService.GetUcfControlOverlapReport(model.SourceCatalogId, model.CompareCatalogIds, cancellationToken);
                return Ok(report);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in CatalogController.GetUcfControlOverlapReport");
                return BadRequest(e.Message);
            }
        }
        
        #region OSCALExport

        /// <summary>
        ///     Exports the requested record in OSCAL format.
        /// </summary>
        /// <param name="module">module</param>
        /// <param name="format">
        ///     The format of file to return to the user. Can be XML or JSON.
        /// </param>
        /// <param name="type">type</param>
        /// <param name="intId">ID of the record to export.</param>
        /// <param name="exportOptions">Export options.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <response code="200">Returns whether the export succeeded</response>
        /// <response code="400">If the export fails or the request is invalid.</response>
        [HttpGet, Authorize(Roles =
            $"{AtlasRoles.Administrator}, {AtlasRoles.GeneralUser}, {AtlasRoles.Manager}, {AtlasRoles.SecurityPlanUser}")]
        [Route("OSCALExport/{module}/{intId}/{format}/{type}/{exportOptions?}")]
        public async Task<ActionResult<bool>> OscalExport(string module, int intId, string format,
            string type, CancellationToken cancellationToken, string exportOptions = null)
        {
            // Model-binding errors on the route values return 400 before any export work starts.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                // Version and OscalVersion are fixed here, so every export from this action is
                // labelled rev5 and OSCAL 1.1.2. Module, type, format and record ID come from the
                // route.
                var exportOptionsResult = await _exportService.ExportOscal(
                    new ExportService.FileMetaData
                    {
                        Module = module,
                        Type = type,
                        Format = format,
                        Version = "rev5",
                        OscalVersion = "1.1.2",
                        Id = intId
                    }, cancellationToken);
                // The export service's result is returned as the action result unchanged.
                return exportOptionsResult;
            }

            catch (Exception e)
            {
                const string message =
                    "ERROR: Unable to return the FedRAMP XML file. See server logs for this exception message: ";
                // This failure path writes the message and inner exception to the console rather
                // than the injected logger. The client receives only the top-level message.
                Console.WriteLine(message + e.Message + ". Inner exception: " + e.InnerException);
                return BadRequest(message + e.Message + ".");
            }
        }

        
        #endregion
    }
}
