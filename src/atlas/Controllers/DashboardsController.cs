/*
 * Serves dashboard operations over HTTP to authenticated callers: listing, fetching, creating,
 * updating and deleting dashboards, and reading or changing a dashboard's access-control groups.
 * Each action passes its input to the injected dashboards service. Where a response model is
 * needed, it maps the result through AutoMapper and returns it with a 200. Any exception from the
 * service or mapper is logged under the action's name and becomes a 400 carrying only the
 * exception message.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.Utilities;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers;

/// <summary>
/// Applies to every action, so unauthenticated requests never reach them; no action adds roles or
/// policies.
/// </summary>
[Authorize]
[Route("/api/dashboards")]
public class DashboardsController : Controller
{
    /// <summary>
    /// Does all the data work; the controller only validates input, maps results and translates
    /// errors.
    /// </summary>
    private readonly IDashboardsService _dashboardsService;
    private readonly IMapper _mapper;
    private readonly ILogger<DashboardsController> _logger;

    public DashboardsController(IDashboardsService dashboardsService, IMapper mapper, ILogger<DashboardsController> logger)
    {
        _dashboardsService = dashboardsService;
        _mapper = mapper;
        _logger = logger;
    }

    /// <summary>
    /// The leading slash makes this route absolute, so the class-level route prefix is not
    /// prepended.
    /// </summary>
    [HttpGet, Route("/api/dashboards/getList")]
    public async Task<ActionResult<List<DashboardResponseModel>>> GetList(CancellationToken cancellationToken)
    {
        try
        {
            var _entities = await _dashboardsService.GetList(cancellationToken);
            var _resultDTOs = _mapper.Map<List<DashboardResponseModel>>(_entities);
            return Ok(_resultDTOs);
        }
        catch (Exception _error)
        {
            _logger.LogError(_error, "Error in DashboardsController.GetList");
            // Only the message reaches the client; the full exception and stack trace go to the
            // log.
            return BadRequest(_error.Message);
        }
    }

    [HttpGet, Route("/api/dashboards/getAccessControlList/{intID}")]
    public async Task<ActionResult<List<object>>> GetAccessControlList(int intID, CancellationToken cancellationToken)
    {
        try
        {
            // Returned unmapped, so the JSON shape is whatever the service's objects serialize to.
            var _entities = await _dashboardsService.GetAccessControlListByDashboard(intID, cancellationToken);
            return Ok(_entities);
        }
        catch (Exception _error)
        {
            _logger.LogError(_error, "Error in DashboardsController.GetAccessControlList");
            return BadRequest(_error.Message);
        }
    }

    [HttpPost]
    public async Task<ActionResult<DashboardResponseModel>> Create([FromBody] DashboardCreateModel record, CancellationToken cancellationToken)
    {
        // The class has no ApiController attribute, so invalid bodies are not rejected
        // automatically; this check returns the validation errors before the service is called.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        try
        {
            var _entity = await _dashboardsService.Create(record, cancellationToken);
            var _result = _mapper.Map<DashboardResponseModel>(_entity);
            return Ok(_result);
        }
        catch (Exception error)
        {
            _logger.LogError(error, "Error in DashboardsController.Create");
            return BadRequest(error.Message);
        }
    }

    [HttpPut]
    public async Task<ActionResult<DashboardResponseModel>> Update([FromBody] DashboardUpdateModel record, CancellationToken cancellationToken)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        try
        {
            var _entities = await _dashboardsService.Update(record, cancellationToken);
            var _result = _mapper.Map<DashboardResponseModel>(_entities);
            return Ok(_result);
        }
        catch (Exception _error)
        {
            _logger.LogError(_error, "Error in DashboardsController.Update");
            return BadRequest(_error.Message);
        }
    }

    /// <summary>
    /// The id has no route constraint. A non-numeric value fails binding and leaves id at 0, and
    /// this action passes that 0 to the service because it does not check ModelState.
    /// </summary>
    [HttpDelete("{id}")]
    public async Task<ActionResult<int>> Delete(int id, CancellationToken cancellationToken)
    {
        try
        {
            var _entities = await _dashboardsService.Delete(id, cancellationToken);
            return Ok(_entities);
        }
        catch (Exception _error)
        {
            _logger.LogError(_error, "Error in DashboardsController.Delete");
            return BadRequest(_error.Message);
        }
    }

    /// <summary>
    /// The template's intID fills the intId parameter because route values match parameter names
    /// without regard to case.
    /// </summary>
    [HttpGet("{intID}")]
    public async Task<ActionResult<DashboardResponseModel>> Get(int intId, CancellationToken cancellationToken)
    {
        try
        {
            var _entities = await _dashboardsService.Get(intId, cancellationToken);
            var _resultDTOs = _mapper.Map<DashboardResponseModel>(_entities);
            return Ok(_resultDTOs);
        }
        catch (Exception _error)
        {
            _logger.LogError(_error, "Error in DashboardController.Get");
            return BadRequest(_error.Message);
        }
    }

    /// <summary>
    /// This route is relative, so it is appended to the class prefix to give
    /// /api/dashboards/addAccessControlGroup.
    /// </summary>
    [HttpPost, Route("addAccessControlGroup")]
    public async Task<ActionResult<DashboardResponseModel>> AddAccessControlGroup([FromBody] DashboardAccessControlCreateModel record, CancellationToken cancellationToken)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        try
        {
            var _entity = await _dashboardsService.AddAccessControlGroup(record, cancellationToken);
            var _result = _mapper.Map<DashboardAccessControlResponseModel>(_entity);
            return Ok(_result);
        }
        catch (Exception error)
        {
            _logger.LogError(error, "Error in DashboardsController.AddAccessControlGroup");
            return BadRequest(error.Message);
        }
    }

    [HttpDelete, Route("removeAccessControlGroup/{intID}")]
    public async Task<ActionResult<DashboardResponseModel>> RemoveAccessControlGroup(int intID, CancellationToken cancellationToken)
    {
        // Only the route value is bound here, so this check fails only when intID is not an
        // integer. For example, removeAccessControlGroup/abc returns a 400 without reaching the
        // service.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        try
        {
            var _entity = await _dashboardsService.RemoveAccessControlGroup(intID, cancellationToken);
            var _result = _mapper.Map<DashboardAccessControlResponseModel>(_entity);
            return Ok(_result);
        }
        catch (Exception error)
        {
            _logger.LogError(error, "Error in DashboardsController.RemoveAccessControlGroup");
            return BadRequest(error.Message);
        }
    }
}
