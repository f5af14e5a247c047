/*
 * Serves read-only dashboard, report and lookup endpoints over control implementation records,
 * most of them picked by a parent id plus a module name. Grouping endpoints take a caller-supplied
 * property path and pass it to Dynamic LINQ only after IsMemberPath has accepted it; each returns
 * rows of the shape Name and Count. Lookup endpoints load the related owner, control, parameter
 * and user records and map the entities to view models, so the mapper has the related data it
 * needs. Status-by-owner, completeness and plan-with-parts results come from the injected service,
 * which turns exceptions or empty results into 400 or 404 responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Threading.Tasks;
using Asp.Versioning;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using AutoMapper;
using LinqKit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Microsoft.FeatureManagement;
using Atlas.Application.Interfaces;
using Microsoft.AspNetCore.Identity;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// Internal single-record read, kept out of routing and the API description. The related
        /// entities are included so the mapper can fill the view model's nested fields.
        /// </summary>
        [ApiExplorerSettings( IgnoreApi = true )]
        [NonAction]
        public async Task<ActionResult<ControlImplementationViewModel>> Get(int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Ordering by Id before FirstOrDefaultAsync makes the pick well defined; Id is
            // compared for equality, so at most one row is expected anyway.
            controlImplementation? controlImplementation = await _dataRepository.Read<controlImplementation>()
                .Include(x => x.Control)
                .Include(x => x.ControlOwner)
                .Include(x => x.SystemRole)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Where(x => x.Id == intId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (controlImplementation == null)
            {
                return null;
            }

            return Ok(_mapper.Map<ControlImplementationViewModel>(controlImplementation));
            
        }

        /// <summary>
        /// Counts the records under one parent, grouped by a caller-chosen property path. The
        /// response-cache attribute stops clients and proxies from storing the counts, so each call
        /// reflects current data.
        /// </summary>
        [HttpGet("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<IActionResult> DashboardByParent(string strGroupBy, int intId, string strModule)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // strGroupBy goes into a Dynamic LINQ expression below, so it must first resolve to a
            // chain of public, non-secret properties of controlImplementation; anything else gets
            // a 400 before a query is built.
            if (!IsMemberPath(typeof(controlImplementation), strGroupBy))
            {
                return BadRequest();
            }

            var dbController = _dataRepository.Read<controlImplementation>()
                .Include(x => x.ControlOwner)
                .AsNoTracking()
                .Where(x => x.ParentId == intId && x.ParentModule == strModule);

            // For strGroupBy "ControlID", three rows with ControlID 7 and one with ControlID 9
            // give [{Name:7, Count:3}, {Name:9, Count:1}], sorted by Name.
            var query = dbController.AsQueryable()
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name");

            List<dynamic> controls = await query.ToDynamicListAsync();

            return Ok(controls);
        }

        /// <summary>
        /// Same grouped count as DashboardByParent, but over every implementation of one control
        /// (ControlID) across all parents, and without the no-store cache attribute.
        /// </summary>
        [HttpGet("securityControlDashboard/{strGroupBy}/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> SecurityControlDashboard(string strGroupBy, int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (!IsMemberPath(typeof(controlImplementation), strGroupBy))
            {
                return BadRequest();
            }

            var dbController = _dataRepository.Read<controlImplementation>()
              .Include(x => x.ControlOwner)
              .Where(x => x.ControlID == intId);

            var query = dbController.AsQueryable()
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name");

            List<dynamic> controls = await query.ToDynamicListAsync();

            return Ok(controls);
        }
        /// <summary>
        /// Grouped count for one security plan limited to one catalogue. The module text is fixed,
        /// so only records whose ParentModule equals that literal are counted.
        /// </summary>
        [HttpGet("dashboardByParentAndCatalogue/{strGroupBy}/{intId}/{intCatId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> DashboardByParentAndCatalogue(string strGroupBy, int intId, int intCatId)
        {
            // Unlike the other dashboards there is no ModelState check here; the path check alone
            // guards the dynamic expression.
            if (!IsMemberPath(typeof(controlImplementation), strGroupBy))
            {
                return BadRequest();
            }
            // ToListAsync loads the filtered rows first, so the grouping, projection and ordering
            // below run in memory rather than in the database.
            var dbController = await _dataRepository.Read<controlImplementation>()
                .Include(x => x.ControlOwner)
                .Where(x => x.CatalogueId == intCatId && x.ParentId == intId && x.ParentModule == "securityPlans")
                .ToListAsync();

            var query = dbController.AsQueryable()
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name");

            List<dynamic> controls = await query.ToDynamicListAsync();

            return Ok(controls);
        }

        /// <summary>
        /// Counts a security plan's implementations by control family, taken as the first two
        /// characters of ControlName.
        /// </summary>
        [HttpGet("groupByFamily/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GroupByFamily(int intSecurityPlan)
        {
            var dbController = await _dataRepository.Read<controlImplementation>()
              .Include(x => x.ControlOwner)
              .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
              .ToListAsync();

            // Runs in memory on the loaded list, so Substring(0,2) needs every ControlName to hold
            // at least two characters; "AC-2" and "AC-17" both fall in group "AC". String(Key)
            // makes the group name text, and the groups are not sorted.
            var query = dbController.AsQueryable()
               .GroupBy("ControlName.Substring(0,2)")
               .Select("new(String(Key) AS Name, COUNT() AS Count)");
            List<dynamic> controls = await query.ToDynamicListAsync();

            return Ok(controls);
        }

        /// <summary>
        /// Grouped counts for a security plan, limited to the first ten groups in Name order, with
        /// caching disabled like DashboardByParent.
        /// </summary>
        [HttpGet("dashboardBySP/{strGroupBy}/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true )]
        public async Task<IActionResult> DashboardBySp(string strGroupBy, int intSecurityPlan)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (!IsMemberPath(typeof(controlImplementation), strGroupBy))
            {
                return BadRequest();
            }

            var dbController = _dataRepository.Read<controlImplementation>()
                .Include(x => x.ControlOwner)
                .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans");

            var query = dbController.AsQueryable()
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10);
            List<dynamic> controls = await query.ToDynamicListAsync();

            return Ok(controls);
        }

        /**
          * Get Controls.
          * @return
          */
        [HttpGet("report/{strReport}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<ActionResult<List<ControlImplementationViewModel>>> Report(string strReport)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Loads every implementation record with its owner; the report name filters nothing.
            var dbController = _dataRepository.Read<controlImplementation>().Include(x => x.ControlOwner).AsQueryable();

            // Only the exact text "New Controls" changes the query, ordering by ascending Id; any
            // other value returns the same rows in whatever order the database gives.
            if(strReport == "New Controls")
            {
                dbController = dbController.OrderBy(t => t.Id);
            }

            List<controlImplementation> controller = await dbController.ToListAsync();

            return Ok(_mapper.Map<List<ControlImplementationViewModel>>(controller));
        }

        /**
          * Get Parent Controls.
          * @return
          */
        [HttpGet("/api/controlImplementation/getByParent/{intId}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetByParent(int intId, string strModule)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Returns every implementation under one parent with user, parameter, control and
            // owner data loaded for the mapper.
            List<controlImplementation> controller = await _dataRepository.Read<controlImplementation>()
                .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Parameters).Include(x => x.Control).Include(x => x.ControlOwner)
                .Where(x => x.ParentId == intId && x.ParentModule == strModule)
                .ToListAsync();

            var result = _mapper.Map<List<ControlImplementationViewModel>>(controller);

            return Ok(result);
        }

        /**
         * Get Count of Parent Controls.
         * @return
         */
        [HttpGet("/api/controlImplementation/getCountByParent/{intID}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<ActionResult<int>> GetCountByParent(int intID, string strModule)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // CountAsync turns into a database count, so no rows are loaded to get the number.
            int iCount = await _dataRepository.Read<controlImplementation>()
                .Where(x => x.ParentId == intID && x.ParentModule == strModule).CountAsync();

            return Ok(iCount);
        }

        /**
         * Get Asset Controls.
         * @return
         */
        [HttpGet("/api/controlImplementation/getAllAssetControlsByComponent/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetAllAssetControlsByComponent(int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Component asset controls are the records whose ParentModule is the fixed
            // "componentAssets" text and whose ParentId is the component id.
            List<controlImplementation> lstAssetControl = await _dataRepository.Read<controlImplementation>()
                .Include(x => x.ControlOwner).Include(x => x.Control).Include(x => x.Parameters).Include(x => x.CreatedBy)
                    .Include(x => x.LastUpdatedBy)
                .Where(x => x.ParentModule == "componentAssets" && x.ParentId == intId).ToListAsync();

            return Ok(_mapper.Map<List<ControlImplementationViewModel>>(lstAssetControl));
        }

        /// <summary>
        /// Returns the asset controls of the component whose strField value, as text, equals
        /// strValue.
        /// </summary>
        [HttpGet("/api/controlImplementation/drilldownAssetControlsByComponent/{componentId}/{strField}/{strValue}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> DrilldownAssetControlsByComponent(int componentId, string strField, string strValue)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Loads all of the component's asset controls before filtering, because the field
            // comparison below uses reflection and cannot be turned into SQL.
            List<controlImplementation> lstAssetControl = await _dataRepository.Read<controlImplementation>()
                .Include(x => x.ControlOwner).Include(x => x.Control).Include(x => x.Parameters).Include(x => x.CreatedBy)
                    .Include(x => x.LastUpdatedBy)
                .Where(x => x.ParentModule == "componentAssets" && x.ParentId == componentId).ToListAsync();

            // Each record is kept only if the named property path, converted with ToString, equals
            // strValue exactly. For strField "ControlID" and strValue "5", a record with ControlID
            // 5 matches. An unknown or secret field yields null, which never equals a route value,
            // so the result is empty.
            lstAssetControl = lstAssetControl.Where(x => GetMemberPathValue(x, strField) == strValue).ToList();

            List<ControlImplementationViewModel> lstResult = _mapper.Map<List<ControlImplementationViewModel>>(lstAssetControl);

            return Ok(lstResult);
        }

        /// <summary>
        /// Paging values go to the service unchanged; any exception becomes a 400 carrying the
        /// exception message.
        /// </summary>
        [HttpGet("controlStatusByOwner/{intPage}/{intPageSize}")]
        public async Task<ActionResult<List<ControlOwnerStatusResponseModel>>> ControlStatusByOwner(int intPage, int intPageSize)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var result = await _controlImplementationService.ControlStatusByOwner(intPage, intPageSize);
                return Ok(result);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }

        /**
        * Get the context for harnessing inheritence.
        * @return
        */
        [HttpGet("/api/controlImplementation/getControlContext/{intControlId}/{intParentId}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetControlContext(int intControlId, int intParentId, string strModule)
        {
            // Narrows a parent's records to those whose ControlCatalogueId equals the control id
            // given in the route, and returns them mapped, possibly as an empty list.
            List<controlImplementation> controller = await _dataRepository.Read<controlImplementation>()
                .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Parameters).Include(x => x.Control).Include(x => x.ControlOwner)
                .Where(x => x.ParentId == intParentId && x.ParentModule == strModule && x.ControlCatalogueId == intControlId)
                .ToListAsync();

            var result = _mapper.Map<List<ControlImplementationViewModel>>(controller);

            return Ok(result);
        }

        [HttpGet("/api/controlImplementation/completenessCheck/{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<ActionResult<ControlImplementationCompletenessResponseModel>> CompletenessCheck(int intID)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // A null result from the service means nothing was found and becomes a 404;
                // exceptions are logged with their stack trace and returned as a 400 with the
                // message.
                var result = await _controlImplementationService.CompletenessCheck(intID);
                if (result != null)
                {
                    return Ok(result);
                }

                return NotFound();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ControlImplementationController.CompletenessCheck");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Walks a dotted path one segment at a time, case-insensitively, moving to each property's
        /// declared type. Every segment must be a public instance property that
        /// QueryHelper.IsSecret does not flag, or the answer is false. An empty segment, as in
        /// "A..B", finds no property and fails. For a collection property the next segment is
        /// looked up on the collection type itself, not on its element type.
        /// </summary>
        private static bool IsMemberPath(Type type, string path)
        {
            // Null, empty or blank paths are rejected here, before Split, which would otherwise
            // give one empty segment.
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            foreach (string part in path.Split('.'))
            {
                PropertyInfo? prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null || atlas.Helpers.QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                type = prop.PropertyType;
            }

            return true;
        }

        /// <summary>
        /// Follows the same dotted path on the runtime types of an actual object and returns the
        /// final value as text. A null step, a missing property or a secret property makes the
        /// value null, and it stays null for the remaining segments.
        /// </summary>
        private static string? GetMemberPathValue(object? obj, string path)
        {
            foreach (string part in path.Split('.'))
            {
                if (obj == null)
                {
                    return null;
                }
                // A property that is missing or flagged secret sets obj to null, so the next loop
                // pass returns null instead of reading further along the path.
                obj = obj.GetType().GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) is { } prop && !atlas.Helpers.QueryHelper.IsSecret(prop) ? prop.GetValue(obj) : null;
            }

            return obj?.ToString();
        }

        /// <summary>
        /// Hidden from the API description but still routed. Both a null and an empty list from the
        /// service are reported as 404.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpGet("/api/controlImplementation/getListBySecurityPlanWithParts/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetListBySecurityPlanWithParts(int intSecurityPlan)
        {
            var objReturn = await _controlImplementationService.GetListBySecurityPlanWithParts(intSecurityPlan);

            if (objReturn == null || !objReturn.Any())
            {
                return NotFound();
            }

            return Ok(objReturn);
        }
    }
}
