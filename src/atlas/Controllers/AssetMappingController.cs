/*
 * Serves an authorized HTTP API under /api/assetmapping for the links between assets and
 * components, reading and writing AssetMappings rows through the injected repository. Filter and
 * GetMappingsAsAssets build a query in steps, count the matching rows, then fetch one page. Create
 * takes the tenant and user from the RequestContext, and the lookup endpoints load rows by
 * mapping, component or asset id. Entities go through AutoMapper before they are returned. The
 * controller holds no state beyond the four services its constructor stores.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using OneOf;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/assetmapping")]
public class AssetMappingController : Controller
{
    private readonly IMapper _mapper;
    private readonly ILogger<AssetMappingController> _logger;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly RequestContext _requestContext;

    public AssetMappingController(IAtlasDataRepository dataRepository, RequestContext requestContext, IMapper mapper,
        ILogger<AssetMappingController> logger)
    {
        _dataRepository = dataRepository;
        _requestContext = requestContext;
        _mapper = mapper;
        _logger = logger;
    }

    /// <summary>
    ///     Get list of asset mappings
    /// </summary>
    [HttpGet("filterAssetMappings/{intAsset}/{intComp}/{strSearch}/{intPage}/{intPageSize}")]
    public async Task<ListView<AssetMappingViewModel>> Filter(int intAsset, int intComp, string strSearch, int intPage,
        int intPageSize)
    {
        // The search text arrives as a route segment and is URL-decoded here before it is used in
        // the Contains tests below.
        strSearch = System.Net.WebUtility.UrlDecode(strSearch);
        // Asset and Component are included so that the search can reach their fields and the
        // mapper receives them loaded.
        IQueryable<AssetMappings> query = _dataRepository.Read<AssetMappings>()
            .Include(t => t.Asset)
            .Include(t => t.Component);

        // An asset or component id of zero means no filter on that column.
        if (intAsset != 0)
        {
            query = query.Where(t => t.AssetId == intAsset);
        }


        if (intComp != 0)
        {
            query = query.Where(t => t.ComponentId == intComp);
        }

        // The literal "undefined" turns the search off. Any other text is matched as a substring
        // of the asset name, the component title, or the mapping, component or asset id as text,
        // so "12" also matches id 112.
        if (strSearch != "undefined")
        {
            query = query.Where(t => t.Asset.Name.Contains(strSearch) ||
                                     t.Component.Title.Contains(strSearch) ||
                                     t.Id.ToString().Contains(strSearch) ||
                                     t.Component.Id.ToString().Contains(strSearch) ||
                                     t.Asset.Id.ToString().Contains(strSearch));
        }

        // The count runs before Skip and Take, so TotalItems holds every filtered row rather than
        // one page.
        var result = new ListView<AssetMappingViewModel> { TotalItems = await query.CountAsync() };

        // Sizes and pages of zero or less fall back to 25 and 1. For example, page 3 with size 25
        // skips 50 rows and takes the next 25.
        if (intPageSize <= 0) intPageSize = 25;
        if (intPage <= 0) intPage = 1;

        // Rows are ordered by id so that each page holds a stable set of rows.
        var projects = await query.OrderBy(t => t.Id).Skip((intPage - 1) * intPageSize)
            .Take(intPageSize)
            .ToListAsync();


        var models = _mapper.Map<List<AssetMappingViewModel>>(projects);

        foreach (var t in models)
        {
            // After the list is mapped, each item's nested Component and Asset go through the
            // mapper a second time, into ComponentViewModel and AssetResponseModel.
            t.Component = _mapper.Map<ComponentViewModel>(t.Component);
            t.Asset = _mapper.Map<AssetResponseModel>(t.Asset);
        }

        result.Items = models;

        return result;
    }


    /// <summary>
    /// Create new Record
    /// </summary>
    [HttpPost]
    public async Task<ActionResult<AssetMappingViewModel>> Create([FromBody] AssetMappingCreateModel record)
    {
        // A body that fails validation returns 400 with the model state errors.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Tenant and user ids come from the request context, not from the body. The two UtcNow
        // calls are separate, so the created and updated times can differ slightly.
        var newRecord = new AssetMappings
        {
            AssetId = record.AssetId,
            ComponentId = record.ComponentId,
            TenantsId = _requestContext.TenantId,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            UUID = Guid.NewGuid().ToString()
        };

        // The new record is passed to AddOrUpdate, and the same object is then mapped into the
        // response.
        await _dataRepository.AddOrUpdate<AssetMappings>(newRecord);

        return Ok(_mapper.Map<AssetMappingViewModel>(newRecord));
    }

    /// <summary>
    /// Delete existing record
    /// </summary>
    [HttpDelete("{id}")]
    public async Task<ActionResult<int>> Delete(int id)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);

        // A missing id gives 404 below instead of an error from the repository.
        var model = await _dataRepository.Read<AssetMappings>()
            .Where(x => x.Id == id)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();

        if (model is null) return NotFound();

        await _dataRepository.Delete<AssetMappings>(model);

        // On success the response body is the id that was deleted.
        return Ok(id);
    }


    /// <summary>
    /// Gets one record
    /// </summary>
    [HttpGet("{intId}")]
    public async Task<ActionResult<AssetMappingViewModel>> Find(int intId)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);

        // Only the CreatedBy and LastUpdatedBy users are included here, not the asset or
        // component.
        var model = await _dataRepository.Read<AssetMappings>()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Where(d => d.Id == intId)
            .FirstOrDefaultAsync();

        if (model == null) return NotFound();

        return Ok(_mapper.Map<AssetMappingViewModel>(model));
    }


    /// <summary>
    /// Gets all mappings of a component, ordered by asset name
    /// </summary>
    [HttpGet("/api/assetmapping/findMappings/{intId}")]
    public async Task<ActionResult<List<AssetMappingViewModel>>> FindMappings(int intId)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);

        var model = await _dataRepository.Read<AssetMappings>()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Where(d => d.ComponentId == intId)
            .OrderBy(s => s.Asset.Name)
            .ToListAsync();

        // A component with no mappings returns 404 rather than an empty list.
        if (model.Count == 0) return NotFound();

        return Ok(_mapper.Map<List<AssetMappingViewModel>>(model));
    }


    /// <summary>
    /// Gets all of the components that were associated to an asset.
    /// </summary>
    [HttpGet("/api/assetmapping/getMappingsAsComponents/{intId}")]
    public async Task<object> GetMappingsAsComponents(int intId)
    {
        // Mappings are inner-joined to components on ComponentId, filtered by asset id, sorted by
        // title and projected to anonymous objects. An asset with no mappings yields an empty
        // array, not 404.
        var result = await _dataRepository.Read<AssetMappings>()
            .Join(_dataRepository.Read<Components>(), am => am.ComponentId, a => a.Id,
                (am, a) => new { am, a })
            .Where(h => h.am.AssetId == intId)
            .OrderBy(h => h.a.Title)
            .Select(h => new { MappingId = h.am.Id, ComponentId = h.a.Id, h.a.Title, h.a.Status, h.a.ComponentType })
            .ToListAsync();
        return result;
    }

    /// <summary>
    /// Gets all of the assets that were associated to a component (componentId).
    /// </summary>
    [HttpGet("/api/assetmapping/getMappingsAsAssets/{intId}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
    public async Task<ActionResult<PagingResponseModel<AssetMappingFilterResponseModel>>> GetMappingsAsAssets(int intId, string strSortBy, string strDirection, int intPage, int intPageSize)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);
        try
        {
            // The query joins mappings to assets for one component. It is not run until it is
            // counted below.
            var assets = _dataRepository.Read<AssetMappings>()
                .Join(_dataRepository.Read<Atlas.Models.assets>(), am => am.AssetId, a => a.Id, (am, a) => new { am, a })
                .Where(h => h.am.ComponentId == intId)
                .Select(h => h.a);
            // The keys are the sort names that are accepted. An unknown strSortBy throws
            // KeyNotFoundException, which the catch turns into a 400.
            var orderBy = new Dictionary<string, System.Linq.Expressions.Expression<Func<Atlas.Models.assets, object>>>
            {
                ["id"] = t => t.Id,
                ["name"] = t => t.Name,
                ["otherTrackingNumber"] = t => t.OtherTrackingNumber,
                ["manufacturer"] = t => t.Manufacturer,
                ["operatingSystem"] = t => t.OperatingSystem,
                ["assetType"] = t => t.AssetType
            };

            // Only the exact, case-sensitive "Ascending" sorts ascending. Any other direction
            // sorts descending.
            if(strDirection.Equals("Ascending"))
            {
                assets = assets.OrderBy(orderBy[strSortBy]);
            }else
            {
                assets = assets.OrderByDescending(orderBy[strSortBy]);
            }
            

            // TotalItems is counted on the sorted but unpaged query, so it holds every asset
            // mapped to the component.
            var result = new PagingResponseModel<AssetMappingFilterResponseModel>
            {
                TotalItems = await assets.CountAsync()
            };

            if (intPageSize <= 0) intPageSize = 25;
            if (intPage <= 0) intPage = 1;

            assets = assets.Skip((intPage - 1) * intPageSize)
             .Take(intPageSize);

            // The projection is not run here. Items is given the unexecuted query, which runs when
            // it is enumerated.
            var assetResponse = assets.Select(x => new AssetMappingFilterResponseModel
                { 
                    Id = x.Id, 
                    Name = x.Name, 
                    AssetType = x.AssetType, 
                    Manufacturer = x.Manufacturer, 
                    OperatingSystem = x.OperatingSystem, 
                    OtherTrackingNumber = x.OtherTrackingNumber 
                }
            );
            result.Items = assetResponse;
            return Ok(result);
        }
        catch (System.Exception ex)
        {
            // A failure is logged and returned as a 400 problem response that carries the
            // exception message.
            _logger.LogError(ex, "Error in AssetMappingController.getMappingsAsAssets");
            return Problem(detail: ex.Message, statusCode: 400);
        }
    }
}
