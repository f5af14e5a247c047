/*
 * Serves security-control data over HTTP under /api/SecurityControls. Every lookup, count, create,
 * update, delete and re-sort goes to the injected security-control service, and the results are
 * shaped into response models either by inline projections or through AutoMapper. The controller
 * holds no state besides its three injected dependencies, so actions share nothing between
 * requests and need no call order. Read actions admit six roles, writes drop ReadOnly, and
 * re-sorting needs Administrator. Every action ends in a catch-all that logs the exception and
 * answers 400, and most single-item lookups answer 404 when the service returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using atlas.Helpers;
using atlas.Models;
using System.Linq.Dynamic.Core;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated user for every action, and each action's
    /// own role list is checked on top of it. A role string such as "Administrator, GeneralUser"
    /// admits a user who is in any one of the listed roles. Because the class derives from
    /// Controller without ApiController, invalid models are not rejected automatically, so the
    /// write actions check ModelState themselves.
    /// </summary>
    [Microsoft.AspNetCore.Authorization.Authorize]
    [Route("/api/SecurityControls")]
    public class SecurityControlsController : Controller
    {
        /// <summary>
        /// Used only where a response is mapped wholesale (single gets, create, update, batch
        /// create, and the detail lists); the list endpoints project by hand instead.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<SecurityControlsController> _logger;
        /// <summary>
        /// All data access goes through this service; the controller never touches storage
        /// directly.
        /// </summary>
        private readonly Atlas.Application.Interfaces.ISecurityControlService _securityControlService;

        /// <summary>
        /// All three dependencies come from the dependency-injection container per controller
        /// instance and are only read afterwards.
        /// </summary>
        public SecurityControlsController(IMapper mapper, ILogger<SecurityControlsController> logger, Atlas.Application.Interfaces.ISecurityControlService securityControlService)
        {
            _mapper = mapper;
            _logger = logger;
            _securityControlService = securityControlService;
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getList/{catalogId}/")]
        public async Task<ActionResult<IEnumerable<SecurityControlResponseModel>>> GetList(int catalogId)
        {
            // This try/catch shape repeats in every action: any exception from the service or the
            // projection becomes a logged 400 whose body is the exception message, so callers
            // never see a 500 from these paths.
            try
            {
                // The awaited result is projected and ordered in memory afterwards, so the service
                // decides which controls belong to the catalog and this action only picks four
                // fields.
                var securityControls = await _securityControlService.GetForCatalog(catalogId);
                // Ordering happens after projection on Title, so two controls with the same title
                // keep no particular relative order. An unknown catalog yields an empty array
                // rather than 404.
                return Ok(securityControls.Select(x => new Atlas.ResponseModels.SecurityControlResponseModel
                {
                    Id = x.Id,
                    Title = x.Title,
                    ControlId = x.ControlId,
                    CatalogueId = x.CatalogueID
                }).OrderBy(s => s.Title));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetList");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getControlStatusByFamilyAndCatalog/{catalogId}/")]
        public async Task<ActionResult<IEnumerable<ControlFamilyCountResponseModel>>> GetControlStatusByFamilyAndCatalog(int catalogId)
        {
            try
            {
                // The service result is returned unchanged, so its shape and ordering come
                // entirely from ControlStatusByFamilyAndCatalog.
                var results = await _securityControlService.ControlStatusByFamilyAndCatalog(catalogId);
                return Ok(results);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetControlStatusByFamilyAndCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getControlAssessmentResultsByFamilyAndCatalog/{catalogId}/")]
        public async Task<ActionResult<IEnumerable<ControlFamilyAssessmentCountResponseModel>>>ControlAssessmentResultsByFamilyAndCatalog(int catalogId)
        {
            try
            {
                // The action name lacks the Get prefix that its route and log message use, but
                // routing goes by the Route attribute, so the URL is unaffected.
                var results = await _securityControlService.ControlAssessmentResultsByFamilyAndCatalog(catalogId);
                return Ok(results);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetControlAssessmentResultsByFamilyAndCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getControlDrilldownByFamilyAndCatalog/{catalogId}/{strFamily}")]
        public async Task<ActionResult<IEnumerable<Atlas.ResponseModels.ControlDrilldownCountResponseModel>>> GetControlDrilldownByFamilyAndCatalog(int catalogId, string strFamily)
        {
            try
            {
                // Routing already percent-decodes route values except for an encoded slash, so
                // this second decode is what turns a family sent as "A%2FB" into "A/B". It also
                // turns a literal '+' into a space, so a family name containing '+' cannot
                // round-trip through this route.
                strFamily = HttpUtility.UrlDecode(strFamily);
                var results = await _securityControlService.ControlDrilldownByFamilyAndCatalog(catalogId, strFamily);
                return Ok(results);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetControlDrilldownByFamilyAndCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getControlDrilldownByFamilyAssessmentAndCatalog/{catalogId}/{strFamily}")]
        public async Task<ActionResult<IEnumerable<Atlas.ResponseModels.ControlDrilldownAssessmentCountResponseModel>>> GetControlDrilldownByFamilyAssessmentAndCatalog(int catalogId, string strFamily)
        {
            try
            {
                // Same extra decode as the status drilldown, applied before the assessment-count
                // query so both drilldowns receive family names in the same form.
                strFamily = HttpUtility.UrlDecode(strFamily);
                var results = await _securityControlService.ControlDrilldownByFamilyAssessmentAndCatalog(catalogId, strFamily);
                return Ok(results);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetControlDrilldownByFamilyAssessmentAndCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Route("getListByCatalogGUID/{catalogUuid}/")]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<IEnumerable<SecurityControlByCatalogResponseModel>>> GetListByCatalogGuid(string catalogUuid)
        {
            try
            {
                // This overload takes the catalog's UUID string rather than its integer id. No
                // ordering is applied here, so controls come back in whatever order the service
                // yields them.
                var securityControls = await _securityControlService.GetForCatalog(catalogUuid);
                // Reading x.Catalogue.Id and x.Catalogue.UUID needs each control's Catalogue
                // navigation to be populated; if it is null, the resulting exception is caught
                // below and answered with 400.
                return Ok(securityControls.Select(x => new Atlas.ResponseModels.SecurityControlByCatalogResponseModel
                {
                    Id = x.Id,
                    CatalogueId = x.Catalogue.Id,
                    CatalogueGUID = x.Catalogue.UUID,
                    ControlId = x.ControlId,
                    ControlGUID = x.UUID
                }));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetListByCatalogGUID");
                return BadRequest(e.Message);
            }
        }
        [HttpPost]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("graph")]
        public async Task<ActionResult<List<SecurityControlGraphResponseModel>>> Graph([FromBody] SearchModel searchCriteria)
        {
            try
            {
                // Graph() yields a query whose execution is deferred. The two helper calls below
                // only add conditions from searchCriteria, so nothing is sent to the data source
                // until ToDynamicListAsync runs.
                var graphQuery = _securityControlService.Graph();
                // The base query is applied before FilterQuery so that the caller's filters narrow
                // the already-scoped set rather than the reverse.
                graphQuery = graphQuery.SecurityControlBaseQuery(searchCriteria);
                graphQuery = graphQuery.FilterQuery(searchCriteria);

                // Grouping, projection and ordering are built from strings by
                // System.Linq.Dynamic.Core, so searchCriteria.GroupBy must name a property on the
                // graph query's element type (a dotted path such as Catalogue.Title walks one
                // property at a time) or the caller gets 400. Only the first 10 groups by
                // name are returned, so a field with more distinct values is truncated, not paged.
                if (!QueryHelper.IsPropertyPath(graphQuery.ElementType, searchCriteria.GroupBy))
                {
                    return BadRequest("Invalid GroupBy field");
                }

                // Worked example: if GroupBy names a property with 15 distinct values, each group
                // becomes one row carrying the key as Name and its row count as Count, and only
                // the 10 alphabetically first names are returned.
                var results = await graphQuery.GroupBy(searchCriteria.GroupBy)
                    .Select("new(Key AS Name, COUNT() AS Count)")
                    .OrderBy("Name")
                    .Take(10)
                    .ToDynamicListAsync();

                // Name and Count are read from dynamic objects, so they bind at run time against
                // the aliases in the Select string above; renaming either alias without changing
                // this projection throws, and the catch turns that into 400.
                return Ok(results.Select(item => new SecurityControlGraphResponseModel
                {
                    Name = item.Name,
                    Count = item.Count
                }).ToList());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.Graph");
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("filterSecurityControls")]
        public async Task<ActionResult<ListView<SecurityControlResponseModel>>> Filter([FromBody] SearchModel searchCriteria)
        {
            try
            {
                // The service performs the search and paging described by searchCriteria and
                // builds the ListView; this action passes it through untouched.
                var results = await _securityControlService.Filter(searchCriteria);

                return Ok(results);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.Filter");
                return BadRequest(e.Message);
            }
        }
        
        [HttpGet]
        [Route("getSCList/{catalogId}/")]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<IActionResult> GetSecurityControlsForCatalog(int catalogId)
        {
            try
            {
                // Returned as an untyped IActionResult, so the response shape is whatever
                // GetForCatalogWithObjectiveCounts produces and is not described by the action
                // signature.
                var results = await _securityControlService.GetForCatalogWithObjectiveCounts(catalogId);

                return Ok(results);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetSecurityControlsForCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Route("getMappings/{catalogId}/")]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<IEnumerable<SecurityControlResponseModel>>> GetMappings(int catalogId)
        {
            try
            {
                // The mapping controls are projected with the same four fields and Title ordering
                // as GetList, so clients can treat both responses alike.
                var securityControls = await _securityControlService.GetMappingControlsForCatalog(catalogId);

                return Ok(securityControls.Select(x => new Atlas.ResponseModels.SecurityControlResponseModel
                {
                    Id = x.Id,
                    Title = x.Title,
                    ControlId = x.ControlId,
                    CatalogueId = x.CatalogueID
                }).OrderBy(s => s.Title));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.GetMappings");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("filterSecurityControlsByCatalogue/{catalogId}")]
        public async Task<ActionResult<IEnumerable<SecurityControlResponseModel>>> FilterByCatalog(int catalogId)
        {
            try
            {
                var securityControls = await _securityControlService.FilterByCatalogId(catalogId);

                // Sorting by Family then SortId happens before projection. Worked example:
                // controls (Family "B", SortId 1), (Family "A", SortId 2) and (Family "A", SortId
                // 1) come out as A/1, A/2, B/1. Unlike GetList, this projection also carries
                // Description and SortId.
                return Ok(securityControls
                    .OrderBy(x => x.Family)
                    .ThenBy(x => x.SortId)
                    .Select(x => new SecurityControlResponseModel
                    {
                        Id = x.Id,
                        Title = x.Title,
                        Family = x.Family,
                        SortId = x.SortId,
                        Description =  x.Description,
                        CatalogueId = x.CatalogueID,
                        ControlId = x.ControlId
                    }));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.FilterByCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("filterSecurityControlsByCatalogueWithDetails/{catalogId}")]
        public async Task<ActionResult<SecurityControlDetailedResponseModel>> FilterByCatalogWithDetails(int catalogId)
        {
            try
            {
                // The catalog is fetched first so that an unknown id returns 404 before any of the
                // four detail queries runs.
                var catalog = await _securityControlService.GetCatalogAndSecurityControls(catalogId);
                if (catalog == null)
                {
                    return NotFound($"Catalog ID {catalogId} not found");
                }

                // The four detail queries are awaited one after another. Each list is mapped to
                // its response type, while the catalog object itself is placed in the response
                // unmapped.
                var objectives = await _securityControlService.GetObjectivesForCatalog(catalogId);
                var objectiveModels = _mapper.Map<List<ControlObjectiveResponseModel>>(objectives);

                var parameters = await _securityControlService.GetParametersForCatalog(catalogId);
                var parameterModels = _mapper.Map<List<ControlParameterResponseModel>>(parameters);

                var testPlans = await _securityControlService.GetTestPlansForCatalog(catalogId);
                var testPlansModels = _mapper.Map<List<ControlTestPlanResponseModel>>(testPlans);

                var ccis = await _securityControlService.GetCCIsForCatalog(catalogId);
                var ccisModels = _mapper.Map<List<CciResponseModel>>(ccis);

                return Ok(new SecurityControlDetailedResponseModel
                {
                    Catalogue = catalog,
                    Objectives = objectiveModels,
                    Parameters = parameterModels,
                    Tests = testPlansModels,
                    Ccis = ccisModels
                });
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.FilterByCatalogWithDetails");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getAllByCatalog/{catalogId}")]
        public async Task<ActionResult<List<SecurityControlResponseModel>>> GetAllByCatalog(int catalogId)
        {
            try
            {
                // The same service call as FilterByCatalog, but the result is ordered only by
                // SortId across all families and mapped through AutoMapper instead of an inline
                // projection.
                var controls = await _securityControlService.FilterByCatalogId(catalogId);
                var sorted = controls
                    .OrderBy(x => x.SortId)
                    .ToList();

                return Ok(_mapper.Map<List<SecurityControlResponseModel>>(sorted));
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Error in SecurityControlsController.GetAllByCatalog");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getAllByCatalogWithDetails/{catalogId}")]
        public async Task<ActionResult<List<SecurityControlGetAllByCatalogWithDetailsResponseModel>>> GetAllByCatalogWithDetails(int catalogId)
        {
            try
            {
                // Controls are ordered by ControlId and materialised with ToList, so the loop
                // below walks a fixed, ordered list.
                var controls = await _securityControlService.GetForCatalog(catalogId);
                controls = controls
                    .OrderBy(x => x.ControlId)
                    .ToList();

                // Parameters, objectives, test plans and implementation options are each fetched
                // once for the whole catalog and then split per control in memory, rather than
                // queried once per control.
                var parameters = await _securityControlService.GetParametersForCatalog(catalogId);

                var objectives = await _securityControlService.GetObjectivesForCatalog(catalogId);

                var testPlans = await _securityControlService.GetTestPlansForCatalog(catalogId);

                var options = await _securityControlService.GetImplementationOptionsForCatalog(catalogId);

                var response = new List<SecurityControlGetAllByCatalogWithDetailsResponseModel>();
                // Each filter below rescans its whole catalog-wide list. With 3 controls and 12
                // parameters, for example, the parameter list is scanned 3 times, so the cost
                // grows with controls times related items.
                foreach(var ctrl in controls)
                {
                    // These Where calls are lazy and are enumerated only when the response is
                    // serialised after the loop. Each lambda captures its own ctrl because a
                    // foreach variable is fresh on every iteration, so every entry still filters
                    // by its own control id.
                    var ctrlParameters = parameters.Where(x => x.SecurityControlId == ctrl.Id);
                    var ctrlObjectives = objectives.Where(x => x.SecurityControlId == ctrl.Id);
                    var ctrlTestPlans = testPlans.Where(x => x.SecurityControlId == ctrl.Id);
                    var ctrlOptions = options.Where(x => x.SecurityControlId == ctrl.Id);

                    response.Add(new SecurityControlGetAllByCatalogWithDetailsResponseModel
                    {
                        Control = ctrl,
                        Parameters = ctrlParameters,
                        Objectives= ctrlObjectives,
                        Tests = ctrlTestPlans,
                        Options = ctrlOptions
                    });
                }

                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Error in SecurityControlsController.GetAllByCatalogWithDetails");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("filterSecurityControlsByCatalogueAndFamily/{catalogId}/{securityControlFamily}")]
        public async Task<ActionResult<List<SecurityControlResponseModel>>> FilterByCatalogAndFamily(int catalogId, string securityControlFamily)
        {
            try
            {
                // Unlike the drilldown routes, the family route value is passed on without an
                // extra UrlDecode.
                var securityControls = await _securityControlService.FilterByCatalogAndFamily(catalogId, securityControlFamily);
                
                // The projection leaves out ControlId and SortId, so clients of this route get
                // fewer fields than FilterByCatalog returns.
                return Ok(securityControls
                    .OrderBy(x => x.Family)
                    .ThenBy(x => x.Title)
                    .Select(x => new SecurityControlResponseModel
                    {
                        Id = x.Id,
                        Title = x.Title,
                        Family = x.Family,
                        Description = x.Description,
                        CatalogueId = x.CatalogueID
                    }).ToList());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.FilterByCatalogAndFamily");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Carries no Route of its own, so it answers POST on the controller root
        /// /api/SecurityControls.
        /// </summary>
        [HttpPost]
        [Authorize(
            Roles =
                "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<SecurityControlResponseModel>> Create(
            [FromBody] Atlas.Application.Models.SecurityControlCreationModel securityControlToCreate)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The service reports outcome through a result object rather than exceptions. A
                // failed result becomes 400 with its ErrorMessage; a successful result without a
                // control becomes 404; only then is the control mapped and returned.
                var result = await _securityControlService.Create(securityControlToCreate);
                if (!result.Success)
                {
                    return BadRequest(result.ErrorMessage);
                }
                if (result.Control == null)
                {
                    return NotFound("Security control not created");
                }

                var response = _mapper.Map<SecurityControlResponseModel>(result.Control);
                return Ok(response);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.Create");
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Authorize(
            Roles =
                "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        [Route("/api/SecurityControls/batchCreate")]
        public async Task<ActionResult<List<SecurityControlResponseModel>>> BatchCreate(
            [FromBody] SecurityControlCreationModel[] securityControlsToCreate)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // A missing or unparseable body binds to null, and this check turns that into a 400
            // before the service is called. An empty array is not rejected and goes on to the
            // service.
            if (securityControlsToCreate == null)
            {
                return BadRequest("securityControlsToCreate collection is null");
            }

            try
            {
                var formData = securityControlsToCreate.ToList();

                // The whole list goes to the service in one call, and only the controls it returns
                // are mapped, so the response can be shorter than the request if the service
                // creates fewer.
                var results = await _securityControlService.BatchCreate(formData);

                return Ok(_mapper.Map<List<SecurityControlResponseModel>>(results));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.BatchCreate");
                return BadRequest(e.Message);
            }
        }

        [HttpPut("{id}")]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<SecurityControlResponseModel>> Update(int id, [FromBody] Atlas.Application.Models.SecurityControlUpdateModel updatedSecurityControl)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Ids of zero or below are refused up front with 400 and never reach the service.
            if (id <= 0)
            {
                return BadRequest($"Invalid ID {id} for updating a security control");
            }

            try
            {
                var result = await _securityControlService.Update(id, updatedSecurityControl);
                // The null check must come before the Success check: a null result means the id
                // was not found (404) and would throw if Success were read first.
                if (result == null)
                {
                    return NotFound($"Security control with ID {id} not found.");
                }
                if (!result.Success)
                {
                    return BadRequest(result.ErrorMessage);
                }

                var securityControlResponse = _mapper.Map<SecurityControlResponseModel>(result.Control);
                return Ok(securityControlResponse);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.Update");
                return BadRequest(e.Message);
            }
        }

        [HttpDelete("{id}")]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<int>> Delete(int id)
        {
            // For a route value typed int, ModelState is invalid when the segment does not parse,
            // such as "abc", so that case returns 400 instead of reaching the lookup.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The control is loaded with resolveParameters false so the service deletes the
                // loaded entity; a missing id is answered with 404 before any delete is attempted.
                var control = await _securityControlService.Get(id, false);

                if (control == null)
                {
                    return NotFound($"Security control {id} not found");
                }

                await _securityControlService.Delete(control);

                return Ok(id);
            }
            catch (Atlas.Application.Exceptions.DependentDataException e)
            {
                _logger.LogError(e, "Security control {Id} could not be deleted because it is referenced by other data", id);
                return BadRequest(e.Message);
            }
            catch (System.InvalidOperationException e)
            {
                return Unauthorized(e.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.Delete");
                return BadRequest(e.Message);
            }
        }



        [HttpGet("{id}")]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<SecurityControlResponseModel>> Get(int id, [FromQuery]bool resolveParameters = false)
        {
            try
            {
                var savedSecurityControl = await _securityControlService.Get(id, resolveParameters);

                if (savedSecurityControl == null)
                {
                    return NotFound($"Security control {id} not found");
                }

                return Ok(_mapper.Map<SecurityControlResponseModel>(savedSecurityControl));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.Get");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("/api/SecurityControls/findAny/{id}")]
        public async Task<ActionResult<SecurityControlResponseModel>> FindAny(int id)
        {
            try
            {
                // Calls the same service method as Get with resolveParameters fixed to false, on a
                // separate absolute route, and returns 404 the same way.
                var savedSecurityControl = await _securityControlService.Get(id, false);

                if (savedSecurityControl == null)
                {
                    return NotFound($"Security control {id} not found");
                }

                return Ok(_mapper.Map<SecurityControlResponseModel>(savedSecurityControl));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.FindAny");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles =
            "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("/api/SecurityControls/findByUniqueID/{uniqueControlId}/{catalogId:int}")]
        public async Task<ActionResult<SecurityControlResponseModel>> FindByUniqueId(string uniqueControlId, int catalogId)
        {
            try
            {
                var savedSecurityControl = await _securityControlService.FindByUniqueId(uniqueControlId, catalogId);
                // A missing control is passed to Ok as null instead of being turned into 404, so
                // callers must handle an empty success response.
                return Ok(savedSecurityControl == null
                    ? null
                    : _mapper.Map<SecurityControlResponseModel>(savedSecurityControl));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in SecurityControlsController.FindByControlIdAndCatalogId");
                return BadRequest(e.Message);
            }
        }

        [Authorize(Roles = "Administrator")]
        [HttpGet("/api/securityControls/defaultSort")]
        public async Task<ActionResult<bool>> DefaultSorts()
        {
            try
            {
                await _securityControlService.DefaultSorts();
                return Ok(true);
            }
            catch (Exception ex)
            {
                // Failure is reported on the console and through the logger, and the client
                // receives status 400 with a body of false instead of the exception message that
                // the other actions return.
                Console.WriteLine("ERROR: Unable to sort security controls. See server logs - " + ex.Message + ". " +
                                  ex.InnerException);
                _logger.LogError(ex.Message, ex);
                return StatusCode((int)HttpStatusCode.BadRequest, false);
            }
        }
    }
}
