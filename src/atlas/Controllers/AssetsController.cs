/*
 * Serves the asset HTTP API under /api/assets. Each action asks IAssetService for assets, either
 * as a query it can still refine or as an already loaded result, shapes them into response models
 * through AutoMapper or inline projections, and wraps them in an HTTP result. Query-based actions
 * add ordering, paging, counting or grouping before the database runs them. The grouping actions
 * first pass a caller-supplied property path through GroupByMember and only then hand it to
 * System.Linq.Dynamic.Core. Write actions pass request models to the service and translate its
 * exceptions into 400, 404 or 422 responses, and Find also records a view entry through
 * IHistoryService.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Asp.Versioning;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using Atlas.Models;
using atlas.Helpers;
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core;
using System.Reflection;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires an authenticated caller, and each action narrows access
    /// further with a role list. Read actions admit ReadOnly; the create, update and delete actions
    /// do not. Actions without MapToApiVersion answer under both declared versions, 1.0 and 2.0.
    /// Routes that start with a slash replace the controller prefix, and the others are appended to
    /// it, so every route still ends up under /api/assets.
    /// </summary>
    [ApiController]
    [Microsoft.AspNetCore.Authorization.Authorize]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Route("/api/assets")]
    public class AssetsController : ControllerBase
    {
        /// <summary>
        /// Turns loaded entities into response models. The actions that project inside the query
        /// build their models inline instead and do not use it.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Catch blocks write error entries here, and the write actions also write information
        /// entries for validation and not-found style failures.
        /// </summary>
        private readonly ILogger<AssetsController> _logger;
        /// <summary>
        /// Supplies every asset query and performs every create, update and delete in this
        /// controller.
        /// </summary>
        private readonly IAssetService _assetService;
        /// <summary>
        /// Only Find uses this, to record a view entry after an asset has been loaded.
        /// </summary>
        private readonly IHistoryService _historyService;

        /// <summary>
        /// Dependencies arrive through ASP.NET Core dependency injection and are kept for the
        /// controller instance, which serves a single request.
        /// </summary>
        public AssetsController(ILogger<AssetsController> logger, IMapper mapper, IAssetService assetService, IHistoryService historyService)
        {
            _logger = logger;
            _mapper = mapper;
            _assetService = assetService;
            _historyService = historyService;
        }

        /// <summary>
        /// Checks that a dotted property path such as "AssetOwner.LastName" exists on the query's
        /// element type before Dynamic LINQ parses it. Each segment is trimmed and looked up as a
        /// public instance property, ignoring case, and the next segment is then looked up on that
        /// property's type. A missing segment, or one that QueryHelper.IsSecret flags, throws
        /// ArgumentException, which the calling actions' catch blocks turn into a 400 problem
        /// response.
        /// </summary>
        private static string GroupByMember(IQueryable query, string groupBy)
        {
            var type = query.ElementType;
            // A null path becomes an empty string, which splits into a single empty segment that
            // matches no property. Null and empty input therefore both throw.
            foreach (var segment in (groupBy ?? string.Empty).Split('.'))
            {
                // The lookup ignores case, so a segment written as "status" matches a property
                // named Status.
                var property = type.GetProperty(segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || QueryHelper.IsSecret(property))
                {
                    throw new ArgumentException($"'{groupBy}' is not a property of {query.ElementType.Name}");
                }
                // Moves to the property's type so the next segment is resolved on it. For
                // "AssetOwner.LastName", the second lookup runs on the type of the AssetOwner
                // property.
                type = property.PropertyType;
            }
            // Returns the caller's text as given, not the names of the matched properties.
            return groupBy;
        }

        /// <summary>
        /// Drilldown returns assets in the selected category type
        /// </summary>
        /// <param name="month"></param>
        /// <param name="category"></param>
        /// <returns>List of AssetDrillDownResponseModel</returns>        
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("drilldown/{month}/{category}")]
        public async Task<ActionResult<AssetDrillDownResponseModel>> Drilldown(string month, string category, CancellationToken cancellationToken)
        {
            try
            {
                // The returned query is still unexecuted, so the Select below is translated
                // together with it and runs as a single database query.
                var query = _assetService.GetByCategoryAndMonth(month, category);
                // Owner is built as LastName, a comma and a space, then FirstName, so the parts A
                // and B give "A, B". DueDate is taken from EndOfLifeDate.
                var Assets = await query.Select(x =>
                    new AssetDrillDownResponseModel
                    {
                        Title = x.Name,
                        Id = x.Id,
                        Owner = x.AssetOwner.LastName + ", " + x.AssetOwner.FirstName,
                        OwnerID = x.AssetOwnerId,
                        Status = x.Status,
                        DueDate = x.EndOfLifeDate
                    }).ToListAsync(cancellationToken);
                // An empty list is still returned with status 200, because this action has no
                // not-found branch.
                return Ok(Assets);
            }
            catch (ArgumentNullException ex)
            {
                // A null argument gets its own detail prefix, and every other failure goes to the
                // general handler below. Problem's arguments are detail, instance, status code,
                // title and type, so both handlers produce a status-400 problem response with the
                // exception text as the detail.
                return Problem("Property was null: " + ex.Message, "", 400, "", "");
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Drilldown");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Returns the number of Assets for given user
        /// </summary>
        /// <returns>Count</returns>    
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/getCount")]
        public async Task<ActionResult<int>> GetCount(CancellationToken cancellationToken)
        {
            try
            {
                // The service computes the number, and zero is returned as an ordinary 200 result
                // rather than as not found.
                int assetsCount = await _assetService.GetCount(cancellationToken);
                return Ok(assetsCount);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.GetCount");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Retrieves a list of assets grouped by component for a specific security plan.
        /// </summary>
        /// <param name="securityPlanId">The unique identifier of the security plan.</param>
        /// <returns>List of asset models.</returns>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/getAssetsGroupedByComponent/{securityPlanId}")]
        public async Task<ActionResult<List<AssetResponseModel>>> GetAssetsGroupedByComponent(int securityPlanId)
        {
            try
            {
                var assets = await _assetService.GetAssetsGroupedByComponent(securityPlanId);

                // Null and empty are treated alike, so a plan with no assets gets 404 instead of
                // an empty list.
                if (assets == null || assets.Count == 0)
                {
                    return NotFound();
                }

                return Ok(assets);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in AssetsController.GetAssetsGroupedByComponent");
                return Problem(ex.Message, "", 400, "", "");
            }
        }
       
        /// <summary>
        /// This is the version 1.0 form of the paged listing. Obsolete only affects callers at
        /// compile time; HTTP clients learn of the deprecation from the Warning header added below.
        /// </summary>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/getAllByParent/v2/{parentId}/{module}/{intPage}/{intPageSize}")]
        [Obsolete("/api/assets/getAllByParent/v2/ has been obsoleted and will be removed. Please use api/assets/getAllByParent (API v2 with x-api-version) to retrieved the assets paged")]
        [MapToApiVersion("1.0")]
        public async Task<ActionResult<PagingResponseModel<AssetResponseModel>>> GetAllByParent(int parentId, string module, int intPage, int intPageSize)
        {
            // Warn-code 299 is the HTTP Warning header's miscellaneous persistent warning. The
            // header is appended to the response before the delegated call, so it goes out with
            // that call's result.
            HttpContext.Response.Headers.Append("Warning", "299 - \"Deprecated: This endpoint is obsolete. Use version 2.0 instead.\"");

            // Calls the version 2.0 action directly as a method, with intPage and intPageSize
            // passed as pageNumber and pageSize, so the same counting and paging apply.
            var result = await GetAllByParentPaged(parentId, module, intPage, intPageSize);
            return result;
        }

        /// <summary>
        /// Returns a list of AssetResponseModel from a given parent entity
        /// </summary>        
        /// <remarks>
        /// GET api/assets/getAllByParent/{parentId}/{module}/{pageNumber}/{pageSize} 
        /// </remarks>
        /// <param name="parentId"></param>
        /// <param name="module"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns>List of AssetResponseModel</returns>

        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("getAllByParent/{parentId}/{module}/{pageNumber}/{pageSize}")]
        [MapToApiVersion("2.0")]
        public async Task<ActionResult<PagingResponseModel<AssetResponseModel>>> GetAllByParentPaged(int parentId, string module, int pageNumber = 1, int pageSize = 10)
        {
            // The query is not executed here. It is used twice below, once for the total and once
            // for the page, so it reaches the database twice.
            var assetsQuery = _assetService.GetAssetsByParent(parentId, module);

            var pagedAssets = new PagingResponseModel<AssetResponseModel>();
            // TotalItems counts every matching asset before paging, which lets a client work out
            // how many pages exist.
            pagedAssets.TotalItems = await assetsQuery.CountAsync();

            // Ordering by Name before Skip gives the pages a fixed sequence. The skip equals
            // (pageNumber - 1) * pageSize, so page 3 with size 10 skips 20 rows and returns rows
            // 21 to 30.
            var assets = await assetsQuery.OrderBy(x => x.Name)
                .Skip(pageNumber * pageSize - pageSize)
                .Take(pageSize)
                .ToListAsync();

            // This action has no try/catch, unlike the other reads. A failing query therefore goes
            // to the framework's exception handling instead of being turned into a 400 problem.
            pagedAssets.Items = _mapper.Map<List<AssetResponseModel>>(assets);
            return Ok(pagedAssets);
        }

        /// <summary>
        /// Returns a list of AssetResponseModel from a given parent entity
        /// </summary>        
        /// <remarks>
        /// GET api/assets/getAllByParent/{parentId}/{module} 
        /// </remarks>
        /// <param name="parentId"></param>
        /// <param name="module"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/getAllByParent/{parentId}/{module}")]
        [MapToApiVersion("1.0")]
        public async Task<ActionResult<List<AssetResponseModel>>> GetAllByParent(int parentId, string module, CancellationToken cancellationToken)
        {
            try
            {
                // Uses the same parent query as the paged action. A null query and a query with no
                // rows both end in 404.
                var results = _assetService.GetAssetsByParent(parentId, module);

                // AnyAsync makes its own database round trip before the list query, so an empty
                // result is detected without loading any rows.
                if (results != null && await results.AnyAsync(cancellationToken))
                {
                    // Sorted by Name in the database before mapping, so the client receives the
                    // assets in name order.
                    var assets = await results.OrderBy(x => x.Name).ToListAsync(cancellationToken);
                    var return_assets = _mapper.Map<List<AssetResponseModel>>(assets);

                    return Ok(return_assets);
                }
                else
                {
                    // The filter returned no results, so return a NotFound response
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.DashboardByParent");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Returns a list of Assets based on a SearchModel
        /// </summary>
        /// <returns></returns>

        [HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/getAllBySearch")]
        public async Task<ActionResult<PagingResponseModel<AssetResponseModel>>> GetAllBySearch([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                (var assets, var totalCount) = await _assetService.GetAssetsBySearch(s);

                // The service call takes no token, so cancellation is checked only once, after the
                // search returns. A request cancelled by then gets this problem response instead
                // of the results.
                if (cancellationToken.IsCancellationRequested)
                {
                    _logger.LogError("AssetsController.GetAllBySearch cancelled");
                    // This Problem call passes no status code, so the response carries the default
                    // problem status of 500, not the 400 used elsewhere.
                    return Problem("AssetsController.GetAllBySearch cancelled");
                }

                var result = new PagingResponseModel<AssetResponseModel>();
                if (assets != null)
                {
                    // The total comes from the service for the whole search. It is stored before
                    // SortAndPageQuery refines the query, so it is not limited to the returned
                    // page.
                    result.TotalItems = totalCount;
                    // SortAndPageQuery receives the same SearchModel and returns a refined query.
                    // The query stays unexecuted until ToListAsync below, so that work is part of
                    // the single database call.
                    assets = assets.SortAndPageQuery(s);
                    result.Items = _mapper.Map<List<AssetResponseModel>>(await assets.ToListAsync(cancellationToken));
                    return Ok(result);
                }
                else
                {
                    // Only a null query means not found. An empty but non-null query still returns
                    // 200 with zero items.
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.GetAllBySearch");
                return Problem(ex.Message);
            }
        }

        /// <summary>
        /// Returns a List of assets within a security plan
        /// </summary>
        /// <param name="securityPlanId"></param>
        /// <returns></returns>
       
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/getAllBySSP/{securityPlanId}")]
        public async Task<ActionResult<List<AssetResponseModel>>> GetAllBySSP(int securityPlanId, CancellationToken cancellationToken)
        {
            try
            {
                // This service call returns a loaded collection, not a query, so the ordering
                // below runs in memory.
                var assets = await _assetService.GetAssetsBySSP(securityPlanId, cancellationToken);

                if (assets == null || assets.Count == 0)
                {
                    return NotFound();
                }

                // Ordering runs only after the emptiness check, so a plan with no assets never
                // reaches the mapper.
                var orderedAssets = assets.OrderBy(x => x.Name);
                var return_assets = _mapper.Map<List<AssetResponseModel>>(orderedAssets);
                return Ok(return_assets);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.GetAllBySSP");
                // Failures here return a plain 400 with the message as the body, not a
                // problem-details response.
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns assets as a GraphResponseModel - grouped by parameter 'group'
        /// </summary>
        /// <returns></returns>     
        [HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("graph")]
        public async Task<ActionResult<AssetGraphResponseModel>> Graph([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                (var assets, var totalCount) = await _assetService.GetAssetsBySearch(s);
                // As in GetAllBySearch, cancellation can only be noticed after the service call
                // returns. Here it is reported as a 400 problem.
                if (cancellationToken.IsCancellationRequested)
                {
                    _logger.LogError("AssetsController.Graph cancelled");
                    return Problem("AssetsController.Graph cancelled", "", 400, "", "");
                }

                // The group path is checked first. Dynamic LINQ then groups by it, projects each
                // group to Name (the key) and Count, sorts by Count descending and keeps ten
                // groups. For groups counted Active 15, Retired 7 and Pending 3, they come back in
                // that order. With more than ten groups, those beyond the ten largest are dropped.
                var assetQuery = await assets.GroupBy(GroupByMember(assets, s.GroupBy))
                    .Select("new(Key AS Name, COUNT() AS Count)")
                    .OrderBy("Count DESC")
                    .Take(10)
                    .ToDynamicListAsync(cancellationToken);

                return Ok(assetQuery);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Graph");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("graphByDate/{groupBy}/{year}")]
        public async Task<ActionResult<AssetGraphResponseModel>> GraphByDate(string groupBy, int year, CancellationToken cancellationToken)
        {
            try
            {
                // The group path comes from the route rather than a request body, but
                // GroupByMember checks it in the same way before any grouping.
                var query = _assetService.GetAssetsByYear(year);
                // Sorted by the group key, not by count, so Take(10) keeps the first ten keys in
                // ascending order. With keys 1 to 12, only groups 1 to 10 are returned, whatever
                // their sizes.
                var resultQuery = await query.GroupBy(GroupByMember(query, groupBy))
                    .Select("new(Key AS Name, COUNT() AS Count)")
                    .OrderBy("Name")
                    .Take(10)
                    .ToDynamicListAsync(cancellationToken);
                return Ok(resultQuery);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.GraphByDate");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("filterDashboard/{startDate}/{endDate}")]
        public async Task<ActionResult<PagingResponseModel<AssetFilterResponseModel>>> FilterDashboard(DateTime startDate, DateTime endDate, [FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                (var assets, int totalCount) = await _assetService.GetAssetsBySearch(s, startDate, endDate);
                // The date range and search go to the service without a token, so cancellation is
                // checked only after they return.
                if (cancellationToken.IsCancellationRequested)
                {
                    _logger.LogError("AssetsController.FilterDashboard cancelled");
                    return Problem("AssetsController.FilterDashboard cancelled", "", 400, "", "");
                }
                if (assets != null)
                {
                    var result = new PagingResponseModel<AssetFilterResponseModel>();
                    result.TotalItems = totalCount;
                    // TotalItems is set before this refinement, so it counts every match for the
                    // dates and search while Items holds only the refined subset.
                    assets = assets.AsQueryable().SortAndPageQuery(s);
                    // Uses an inline projection instead of AutoMapper, so only these columns are
                    // selected. The owner is flattened to "LastName, FirstName", with the owner id
                    // alongside it.
                    var resultQuery = await assets.Select(x => new AssetFilterResponseModel()
                    {
                        Id = x.Id,
                        Name = x.Name,
                        AssetType = x.AssetType,
                        AssetCategory = x.AssetCategory,
                        Status = x.Status,
                        AssetOwner = x.AssetOwner.LastName + ", " + x.AssetOwner.FirstName,
                        AssetOwnerId = x.AssetOwnerId
                    }).ToListAsync();

                    result.Items = resultQuery;

                    return Ok(result);
                }
                else
                {
                    return NotFound();
                }

            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.FilterDashboard");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("dashboard/{groupBy}")]
        public async Task<ActionResult<AssetGraphResponseModel>> Dashboard(string groupBy, CancellationToken cancellationToken)
        {
            try
            {
                // GetAssetsByUser takes no arguments, so any scoping of the assets is applied
                // inside the service.
                var query = _assetService.GetAssetsByUser();

                // A null query means not found. Otherwise the first ten group keys in ascending
                // order are returned with their counts, as in GraphByDate.
                if (query != null)
                {
                    var returnQuery = await query.GroupBy(GroupByMember(query, groupBy))
                        .Select("new(Key AS Name, COUNT() AS Count)")
                        .OrderBy("Name")
                        .Take(10)
                        .ToDynamicListAsync(cancellationToken);
                    return Ok(returnQuery);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Dashboard");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("dashboardByParent/{groupBy}/{id}/{module}")]
        public async Task<ActionResult<AssetGraphResponseModel>> DashboardByParent(string groupBy, int id, string module, CancellationToken cancellationToken)
        {
            try
            {
                // Uses the same parent query as GetAllByParent, so these counts cover the assets
                // that listing would return.
                var query = _assetService.GetAssetsByParent(id, module);

                if (query != null)
                {
                    // The group path is checked before Dynamic LINQ parses it. A bad or flagged
                    // path throws, which the catch below turns into a 400 problem.
                    var returnQuery = await query.GroupBy(GroupByMember(query, groupBy))
                        .Select("new(Key AS Name, COUNT() AS Count)")
                        .OrderBy("Name")
                        .Take(10)
                        .ToDynamicListAsync(cancellationToken);
                    return Ok(returnQuery);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.DashboardByParent");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Returns an AssetDateGroupCount
        /// </summary>
        /// <param name="year"></param>
        /// <param name="dvar"></param>
        /// <returns></returns>   
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("schedule/{year}/{dvar}")]
        public async Task<ActionResult<AssetDateGroupCount>> Schedule(int year, string dvar, CancellationToken cancellationToken)
        {
            try
            {
                // year and dvar are passed to the service as given, and this action only checks
                // the result for null.
                var result = await _assetService.GetAssetsGroupedByDate(year, dvar, cancellationToken);

                if (result != null)
                {
                    // ToList materialises the result before serialisation. An empty result gives
                    // 200 with an empty array; only null gives 404.
                    return Ok(result.ToList());
                }

                return NotFound();


            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Schedule");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Returns a filter of Assets based on parameter 'report'
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns> 
       
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("report/{report}")]
        public async Task<ActionResult<AssetFilterResponseModel>> Report(string report, CancellationToken cancellationToken)
        {
            try
            {
                // The report name from the route is handed to the service unchanged, and a null
                // query leads to 404.
                var query = _assetService.GetAssetsByReportName(report);

                if (query != null)
                {
                    // GetValueOrDefault turns a missing purchase or end-of-life date into
                    // default(DateTime), so clients see the minimum DateTime value instead of
                    // null. Unlike FilterDashboard, this projection carries the two dates but no
                    // owner id.
                    var reportAssets = await query.Select(x => new AssetFilterResponseModel
                    {
                        Id = x.Id,
                        Name = x.Name,
                        AssetType = x.AssetType,
                        AssetCategory = x.AssetCategory,
                        Status = x.Status,
                        AssetOwner = x.AssetOwner.LastName + ", " + x.AssetOwner.FirstName,
                        PurchaseDate = x.PurchaseDate.GetValueOrDefault(),
                        EndOfLifeDate = x.EndOfLifeDate.GetValueOrDefault()
                    }).ToListAsync(cancellationToken);

                    return Ok(reportAssets);
                }

                return NotFound();
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Filter");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Returns a filter of Assets based on a SearchModel
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns> 
      
        [HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("filterAssets")]
        public async Task<ActionResult<PagingResponseModel<AssetFilterResponseModel>>> Filter([FromBody] SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                // DateTime.MinValue and DateTime.MaxValue are the widest bounds a DateTime can
                // hold, so the date arguments exclude no DateTime value. FilterDashboard catches
                // its own exceptions, so this handler only sees failures that escape it.
                var results = await FilterDashboard(System.DateTime.MinValue, System.DateTime.MaxValue, s, cancellationToken);
                return results;
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Filter");
                return Problem(ex.Message, "", 400, "", "");
            }

        }

        /// <summary>
        /// Returns the assets whose custom field 'fieldName' has the value 'fieldvalue'
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldvalue"></param>
        /// <returns></returns>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/assets/queryByCustomField/{fieldName}/{fieldvalue}")]
        public async Task<ActionResult<AssetResponseModel>> QueryByCustomField(string fieldName, string fieldvalue, CancellationToken cancellationToken)
        {
            try
            {
                // The field name and value come straight from the route, and the service decides
                // how they are matched.
                var query = _assetService.GetAssetsByCustomField(fieldName, fieldvalue);

                if (query != null)
                {
                    // A non-null query with no matches returns 200 and an empty list; only a null
                    // query gives 404.
                    var asset = await query.ToListAsync(cancellationToken);
                    var return_assets = _mapper.Map<List<AssetResponseModel>>(asset);
                    return Ok(return_assets);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.QueryByCustomField");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<AssetResponseModel>> Create([FromBody] AssetCreateModel assetCreateModel, CancellationToken cancellationToken)
        {
            // An invalid request body is answered with 400 and the ModelState errors before the
            // service is called.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // The service returns the created asset, which is mapped to the response model.
                var asset = await _assetService.CreateAsset(assetCreateModel, cancellationToken);

                var result = _mapper.Map<AssetResponseModel>(asset);
                return Ok(result);
            }
            catch (ValidationException ex)
            {
                // ValidationException here is the DataAnnotations type imported above. Validation
                // failures raised by the service become 422 with the message as the body.
                _logger.LogInformation(ex, "Asset Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                // ApplicationException also becomes a 422, but it is not logged.
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Create");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpPost]
        [Route("batchCreate")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<AssetResponseModel[]>> BatchCreate([FromBody] AssetCreateModel[] assets, CancellationToken cancellationToken)
        {
            // The array is validated as one model, so a single invalid element rejects the whole
            // batch with 400.
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // The whole list goes to the service in one call, so the service decides whether a
                // failure stops some items or all of them. This action returns either every mapped
                // result or an error.
                var results = await _assetService.BatchCreate(assets.ToList(), cancellationToken);

                var result = _mapper.Map<AssetResponseModel[]>(results);
                return Ok(result);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Asset Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                _logger.LogInformation(ex, "Error when processing the asset");
                // The status depends on the message text. An InvalidOperationException whose
                // message contains "not found" (the check is case-sensitive) becomes 404, and any
                // other becomes 422.
                if (ex.Message.Contains("not found"))
                {
                    return NotFound(ex.Message);
                }
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.HandleAssetOperation");
                // Unexpected failures return a plain 400 with the message, not a problem-details
                // response.
                return BadRequest(ex.Message);
            }
        }

        [HttpPut]
        [Route("batchUpdate")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<AssetResponseModel[]>> BatchUpdate([FromBody] AssetUpdateModel[] assets, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                // Follows the same flow as BatchCreate, but with update models. The service
                // receives the full list in one call.
                var results = await _assetService.BatchUpdate(assets.ToList(), cancellationToken);

                var result = _mapper.Map<AssetResponseModel[]>(results);
                return Ok(result);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Asset Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                _logger.LogInformation(ex, "Error when processing the asset");
                // Uses the same case-sensitive "not found" rule as BatchCreate to choose between
                // 404 and 422.
                if (ex.Message.Contains("not found"))
                {
                    return NotFound(ex.Message);
                }
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.HandleAssetOperation");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// The route's assetId selects the asset, and the body carries the new values. Both are
        /// handed to the service together.
        /// </summary>
        [HttpPut("{assetId}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<AssetResponseModel>> Update(int assetId, [FromBody] AssetUpdateModel assetToUpdate, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            try
            {
                var asset = await _assetService.UpdateAsset(assetId, assetToUpdate, cancellationToken);

                var result = _mapper.Map<AssetResponseModel>(asset);
                return Ok(result);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Asset Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                _logger.LogInformation(ex, "Error when updating the asset");
                // Unlike Create, Update classifies ApplicationException by its message. Text
                // containing "not found" gives 404, and anything else gives 422.
                if (ex.Message.Contains("not found"))
                {
                    return NotFound(ex.Message);
                }
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Update");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [HttpDelete("{assetId}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<int>> Delete(int assetId, CancellationToken cancellationToken)
        {
            try
            {
                // The service reports whether the delete happened. true is answered with 200
                // carrying the id, and false with 404.
                var deleted = await _assetService.Delete(assetId, cancellationToken);

                if (deleted)
                {
                    return Ok(assetId);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (DbUpdateException e)
            {
                var message = e.Message;
                // Only these exact message texts give a plain 400 or 404. Any other DbUpdateException
                // is logged and reported as a 400 problem carrying its message.
                if (message == "Asset Id not valid for update")
                    return BadRequest("Invalid ID provided for deleting the record.");
                if (message == "Asset not found in database")
                    return NotFound("Asset not found");

                _logger.LogError(e, "Error in AssetsController.Delete");
                return Problem(e.Message, "", 400, "", "");
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Delete");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Returns a given Asset
        /// </summary>
        /// <param name="assetId"></param>
        /// <returns></returns>
        [HttpGet("{assetId}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        public async Task<ActionResult<AssetResponseModel>> Find(int assetId, CancellationToken cancellationToken)
        {
            try
            {
                var asset = await _assetService.GetAssetByID(assetId, cancellationToken);

                // Not-found is decided before any audit entry is written, so a view is only
                // recorded for an asset that was loaded.
                if (asset == null)
                {
                    return NotFound();
                }

                var result = _mapper.Map<AssetResponseModel>(asset);

                // The view is recorded after mapping and before the response is sent. If writing
                // the audit entry throws, the catch turns the request into a 400 problem even
                // though the asset was found.
                await _historyService.CreateAuditLog("assets", asset.Id, "View", cancellationToken);

                return Ok(result);
            }
            catch (Exception ex)
            {
                // Catch unexpected exceptions
                _logger.LogError(ex, "Error in AssetsController.Find");
                return Problem(ex.Message, "", 400, "", "");
            }
        }
    }
}
