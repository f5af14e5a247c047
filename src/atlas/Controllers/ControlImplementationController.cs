/*
 * Serves HTTP endpoints that read control implementation records. Each endpoint filters by a
 * parent id and module, by a control id, or counts everything. Some endpoints build Entity
 * Framework queries on the repository, with eager Include chains. Others pass the request to the
 * control implementation service. Results go back as AutoMapper view or export models, raw
 * entities, service objects or anonymous month/year counts. An empty result is handled differently
 * per endpoint: some return 404, one returns an empty list, two return a null body, and the date
 * endpoints return whatever groups they find.
 */
namespace atlas.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using AutoMapper;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Controllers;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.Logging;

    using atlas.Models;

    using Atlas.RepositoryContracts;
    using Atlas.ResponseModels;
    using Atlas.Utilities;
    using Atlas.Application.Entities;
    using Atlas.Application.Interfaces;
using atlas.ViewModels;
using Atlas.ExportModels;
using ControlType = atlas.Services.ControlImplementationService.ControlType;

    [Authorize]
    [Route("/api/controlImplementation")]
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// The repository supplies Read&lt;T&gt;(), a composable query that the actions extend with
        /// Include, Where and OrderBy, and CountAsync&lt;T&gt;() for totals.
        /// </summary>
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;
        private readonly ILogger<ControlImplementationController> _logger;
        private readonly IControlImplementationService _controlImplementationService;
        private readonly Atlas.ServiceContracts.IHistoryService _historyService;
        private readonly ATLASDbContext _context;

        /// <summary>
        /// All dependencies come from the ASP.NET Core container and are kept in readonly fields
        /// for the life of the request-scoped controller.
        /// </summary>
        public ControlImplementationController(
            IAtlasDataRepository dataRepository,
            RequestContext requestContext,
            IMapper mapper,
            ILogger<ControlImplementationController> logger,
            ATLASDbContext context,
            IControlImplementationService controlImplementationService,
            Atlas.ServiceContracts.IHistoryService historyService)
        {
            this._dataRepository = dataRepository;
            this._requestContext = requestContext;
            this._mapper = mapper;
            this._logger = logger;
            this._controlImplementationService = controlImplementationService;
            this._historyService = historyService;
            this._context = context;
        }

        /// <summary>
        /// Get the count of all the control implementations
        /// </summary>
        /// <returns>Number of control implementations</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getAllCount")]
        public async Task<ActionResult<decimal>> GetAllCount()
        {
            // Counts every controlImplementation row, with no filter by parent or module, and
            // returns the number as-is.
            int intCount = await this._dataRepository.CountAsync<atlas.Models.controlImplementation>();
            return this.Ok(intCount);
        }

        /// <summary>
        /// Get all the controlImplementation by plan
        /// </summary>
        /// <returns>List of controlImplementationViewModel</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getAllByPlan/{intSecurityPlan}")]
        public async Task<ActionResult<List<ControlImplementationViewModel>>> GetAllByPlan(int intSecurityPlan)
        {
            // The class derives from Controller and has no ApiController attribute, so binding
            // failures are not turned into 400 responses automatically. A route segment that does
            // not bind to int makes ModelState invalid, and this check returns the errors
            // explicitly.
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // Get the control implementation list
            List<atlas.Models.controlImplementation> implementation = await this._dataRepository.Read<atlas.Models.controlImplementation>()
                .Include(t => t.Control)
                .ThenInclude(y => y.Catalogue)
                .Include(t => t.ControlOwner)
                .Include(t => t.CreatedBy)
                .Include(t => t.LastUpdatedBy)
                .Include(t => t.Parameters)
                .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                .OrderBy(x => x.Control.Title)
                .ToListAsync();

            // ToListAsync yields an empty list rather than null, so in practice the Count check
            // decides. A plan with no implementations in the "securityplans" module gets 404 here,
            // unlike GetAllByParent, which answers 200 with an empty list.
            if (implementation == null || implementation.Count == 0)
            {
                return this.NotFound();
            }

            // The query eagerly loaded Control with its Catalogue, plus owner, creator, last
            // updater and Parameters, so the mapper reads those navigations from memory. The list
            // keeps the ascending Control.Title order set by the query.
            List<ControlImplementationViewModel> response = this._mapper.Map<List<ControlImplementationViewModel>>(implementation);
            return this.Ok(response);
        }

        /// <summary>
        /// Unlike GetAllByPlan, the module is not fixed to "securityplans": whatever string the
        /// route carries is passed to the service with the parent id.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<ControlImplementationViewModel>>> GetAllByParent(int intParentId, string strModule)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // Get the control implementation list
            List<atlas.Models.controlImplementation> implementation = await this._controlImplementationService.GetAllByParent(intParentId, strModule);

            // The service's list is used directly; a nonzero count is mapped to view models, and
            // any other count falls through to the empty response below.
            if (implementation.Count > 0)
            {
                List<ControlImplementationViewModel> response = this._mapper.Map<List<ControlImplementationViewModel>>(implementation);
                return this.Ok(response);
            }
            else
            {
                // An empty result still answers 200, with an empty JSON array instead of 404, so
                // callers can render an empty table without special handling.
                return this.Ok(new List<ControlImplementationViewModel>());
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getAssessmentResultsByParent/{intParentId}/{strModule}")]
        public async Task<IActionResult> GetAssessmentResultsByParent(int intParentId, string strModule)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // Any exception from the service, including query failures, is caught here. It is
            // logged with the controller and method name, and its message goes back to the caller
            // as a 400 body.
            try
            {
                // Get the control implementation list
                List<object> response = await this._controlImplementationService.GetAssessmentResultsByParent(intParentId, strModule);

                if (response.Count > 0)
                {
                    return this.Ok(response);
                }
                else
                {
                    // A successful call that yields no assessment results is reported as 404, not
                    // as an empty array.
                    return this.NotFound();
                }
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ControlImplementationController.GetAssessmentResultsByParent");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getControlWithAllChildDetails/{intId}")]
        public async Task<IActionResult> GetControlWithAllChildDetails(int intId)
        {
            // This action has no ModelState check. The service builds the full detail object for
            // one implementation id, and a null result is the only case mapped to 404.
            Atlas.Application.Models.ControlImplementationDetails response = await this._controlImplementationService.GetControlWithAllChildDetails(intId);

            if (response == null)
            {
                return this.NotFound();
            }

            return this.Ok(response);
        }

        /// <summary>
        /// Get all the controlImplementation by plan
        /// </summary>
        /// <returns>List of controlImplementationViewModel</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getAllByPlanWithControls/{intSecurityPlan}")]
        public async Task<ActionResult<List<ControlImplementationExportModel>>> GetAllByPlanWithControls(int intSecurityPlan)
        {
            // This runs the same query as GetAllByPlan: same includes, the fixed "securityplans"
            // module and ordering by control title. The difference is that the rows are mapped to
            // the export model instead of the view model.
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // Get the control implementation list
            List<atlas.Models.controlImplementation> implementation = await this._dataRepository.Read<atlas.Models.controlImplementation>()
                .Include(t => t.Control)
                .ThenInclude(y => y.Catalogue)
                .Include(t => t.ControlOwner)
                .Include(t => t.CreatedBy)
                .Include(t => t.LastUpdatedBy)
                .Include(t => t.Parameters)
                .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                .OrderBy(x => x.Control.Title)
                .ToListAsync();

            // An empty plan returns 404. Otherwise the AutoMapper configuration for
            // ControlImplementationExportModel decides which fields appear in the export.
            if (implementation.Count > 0)
            {
                var response = this._mapper.Map<List<ControlImplementationExportModel>>(implementation);
                return this.Ok(response);
            }
            else
            {
                return this.NotFound();
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/GetComplianceHistoryByPlan/{intParent}/{strModule}")]
        public async Task<IActionResult> GetComplianceHistoryByPlan(int intParent, string strModule)
        {
            // The module comes from the route rather than being fixed to security plans. History
            // rows for any parent type can therefore be read, ordered oldest first by EventDate.
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // Get the compliance history list
            List<atlas.Models.complianceHistory> history = await this._dataRepository.Read<atlas.Models.complianceHistory>()
                .Where(x => x.ParentId == intParent)
                .Where(x => x.ParentModule == strModule)
                .OrderBy(x => x.EventDate)
                .ToListAsync();

            if (history.Count > 0)
            {
                // The complianceHistory entities are serialized directly, without mapping, so
                // every public property of the model reaches the response.
                return this.Ok(history);
            }
            else
            {
                return this.NotFound();
            }
        }

        /// <summary>
        /// Get all the control implementations of a plan with their objectives
        /// </summary>
        /// <returns>List of controlImplementation</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/controlImplementation/getAllByPlanWithObjectives/{intSecurityPlan}")]
        public async Task<IActionResult> GetAllByPlanWithObjectives(int intSecurityPlan)
        {
            // This query includes only Control and Objectives, so other navigations such as owner
            // or parameters are not loaded on the returned entities.
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // Get the control implementation list
            List<atlas.Models.controlImplementation> implementation = await this._dataRepository.Read<atlas.Models.controlImplementation>()
                .Include(t => t.Control)
                .Include(t => t.Objectives)
                .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                .OrderBy(x => x.Control.Title)
                .ToListAsync();

            if (implementation.Count > 0)
            {
                // Entities are returned without mapping, so the JSON shape follows the
                // controlImplementation model and its loaded Objectives collection.
                return this.Ok(implementation);
            }
            else
            {
                return this.NotFound();
            }
        }

        [HttpGet("/api/controlImplementation/getSCListByPlan/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetScListByPlan(int intSecurityPlan)
        {
            // The HTTP verb and route are declared together on the attribute above, and the role
            // list matches the other read endpoints.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var controlImplementations = new List<ControlType>();
            var controlImplementation = await _controlImplementationService.GetScListByPlan(intSecurityPlan);
            controlImplementations = controlImplementation;
            // A null or empty service result is answered with Ok(null). With ASP.NET Core's
            // default output formatters, a null object result is written as 204 No Content rather
            // than an empty array.
            if (controlImplementations == null || !controlImplementations.Any())
            {
                return Ok(null);
            }
            return Ok(controlImplementations);
        }

        // getListByComponent
        [HttpGet("/api/controlImplementation/getSCListByComponent/{intComponent}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetScListByComponent(int intComponent)
        {
            // This has the same flow as GetScListByPlan, keyed by a component id instead of a
            // security plan id.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var controlImplementations = new List<ControlType>();
            var controlImplementation = await _controlImplementationService.GetScListByComponent(intComponent);
            controlImplementations = controlImplementation;
            // Null or empty again becomes Ok(null), so callers of both list endpoints must handle
            // a no-content response as well as an array.
            if (controlImplementations == null || !controlImplementations.Any())
            {
                return Ok(null);
            }
            return Ok(controlImplementations);
        }

        //drillDownControlsByComplianceRollupId 
        [HttpPost("/api/controlImplementation/drillDownControlsByComplianceRollupId/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = 0)]
        public async Task<ActionResult<ListView<ControlImplementationDrilldownData>>> DrillDownControlsByComplianceRollupId(int intId, [FromBody] SearchModel s)
        {
            // This is a POST so that the SearchModel with paging and filter criteria can travel in
            // the body. The ResponseCache attribute with NoStore and Location None tells clients
            // and proxies not to cache the drill-down page.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The rollup id and search model go to the service unchanged, and the service
                // returns a ListView of drill-down rows ready for serialization.
                var ret = await _controlImplementationService.DrillDownControlsByComplianceRollupId(intId, s);
                return Ok(ret);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ControlImplementationController.DrillDownControlsByComplianceRollupId");
                // As in GetAssessmentResultsByParent, a failure is logged and its message is
                // returned as 400 instead of propagating as a 500.
                return BadRequest(e.Message);
            }
        }

        //GetDateLastAssessedByParent
        [HttpGet("/api/controlImplementation/getDateLastAssessedByParent/{intRecord}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedByParent(int intRecord)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // All implementations of the security plan are loaded into memory first, because the
            // grouping below uses Convert.ToDateTime, which runs client-side in LINQ to Objects.
            var dbItems = await _dataRepository.Read<controlImplementation>()
                .Where(t => t.ParentId == intRecord && t.ParentModule == "securityplans").ToListAsync();

            // Rows are bucketed by the calendar month and year of DateLastAssessed. A null value
            // converts to DateTime.MinValue, so such rows fall into a Year 1, Month 1 bucket. For
            // example, two rows assessed in month 3 of one year and one in month 1 of the next
            // give Month 3 with count 2 first, then Month 1 with count 1.
            var groupedItems = dbItems
                .GroupBy(a => new { month = Convert.ToDateTime(a.DateLastAssessed).Month, year = Convert.ToDateTime(a.DateLastAssessed).Year })
                .Select(r => new { Month = r.Key.month, Year = r.Key.year, count = r.Count() })
                .OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            // Only months that contain at least one row appear in the result. Months with no
            // assessments are not filled in with zero counts.
            return Ok(groupedItems);


        }

        //GetDateLastAssessedByParentAndModule
        [HttpGet("/api/controlImplementation/getDateLastAssessedByParentAndModule/{strModule}/{intRecord}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedByParentAndModule(int intRecord, string strModule)
        {

            // The route lists the module before the record id while the method signature lists
            // them the other way. Binding works by parameter name, so the order does not matter.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // This has the same filter as GetDateLastAssessedByParent, except that the module
            // comes from the route instead of being fixed to "securityplans".
            var dbItems = await _dataRepository.Read<controlImplementation>()
                .Where(t => t.ParentId == intRecord && t.ParentModule == strModule).ToListAsync();

            // The grouping is identical to the other date endpoints: client-side month and year
            // buckets, null dates counted under Year 1 Month 1, and ordering by year then month.
            var groupedItems = dbItems
                .GroupBy(a => new { month = Convert.ToDateTime(a.DateLastAssessed).Month, year = Convert.ToDateTime(a.DateLastAssessed).Year })
                .Select(r => new { Month = r.Key.month, Year = r.Key.year, count = r.Count() })
                .OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            return Ok(groupedItems);


        }


        //GetDateLastAssessedForAllAssets
        [HttpGet("/api/controlImplementation/getDateLastAssessedForAllAssets/{intRecord}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedForAllAssets(int intRecord)
        {
            var   retLst = new List<object>();
            return Ok(retLst);


        }

        //GetDateLastAssessedByControl
        [HttpGet("/api/controlImplementation/getDateLastAssessedByControl/{intControl}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetDateLastAssessedByControl(int intControl)
        {

            // Route values that fail to bind to int are rejected here before any query is run.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The filter is on ControlID alone, so implementations of the same control under every
            // parent and module are counted together.
            var dbItems = await _dataRepository.Read<controlImplementation>()
                .Where(t => t.ControlID == intControl).ToListAsync();

            // The monthly bucketing matches the other date endpoints, so this reports how many
            // implementations of the control were last assessed in each month.
            var groupedItems = dbItems
                .GroupBy(a => new { month = Convert.ToDateTime(a.DateLastAssessed).Month, year = Convert.ToDateTime(a.DateLastAssessed).Year })
                .Select(r => new { Month = r.Key.month, Year = r.Key.year, count = r.Count() })
                .OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            return Ok(groupedItems);


        }
    }
}
