/*
 * ASP.NET Core API controller that exposes project queries, reports, dashboards and
 * create/update/delete over HTTP by handing each request to the injected IProjectService. The
 * controller holds no state of its own beyond that service and a logger. Every action wraps its
 * service call in a catch-all that logs the exception under the action's name and returns a
 * problem response with status 400. Create, Update and Delete also turn the action-result types
 * the service returns (bad request, not found, forbid) into the matching HTTP responses.
 */
using Atlas.Application.Interfaces;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

using Atlas.ResponseModels;
using atlas.Models;

using System.Collections;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// The class-level attribute admits only authenticated users, and each action's role list narrows
/// that further. Read actions include ReadOnly, while Create, Update and Delete leave it out.
/// Templates that start with "/" ignore the class route; the rest are appended to "/api/projects".
/// </summary>
[Authorize]
[Route("/api/projects")]
public class ProjectsController : Controller
{
    private readonly IProjectService _projectService;

    private readonly ILogger<ProjectsController> _logger;
    /// <summary>
    /// Both dependencies come from the DI container; the controller only reads them afterwards.
    /// </summary>
    public ProjectsController(IProjectService projectService, ILogger<ProjectsController> logger)
    {
        _projectService = projectService;
        _logger = logger;
    }


    /// <summary>
    /// The absolute template spells out the full path, so this resolves to GET
    /// /api/projects/getList rather than being appended to the class route.
    /// </summary>
    [HttpGet("/api/projects/getList")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<IEnumerable<dynamic>>> GetList()
    {
        try
        {
            var items = await _projectService.GetList();
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.GetList");
            // Problem's arguments are detail, instance, status code, title and type, so the
            // exception message goes back to the caller as the detail, with status 400 and empty
            // title, type and instance.
            return Problem(e.Message, "", 400, "", "");
        }
    }

    /// <summary>
    /// All four segments are required for the route to match, and none has a type constraint. A
    /// segment that doesn't convert still matches, and its parameter is bound to its default (for
    /// example fId 0).
    /// </summary>
    [HttpGet("/api/projects/calendarProjects/{dtDate}/{fId}/{orgId}/{userId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<IEnumerable<ProjectViewModel>>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
    {
        try
        {
            var items = await _projectService.Calendar(dtDate, fId, orgId, userId);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Calendar");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpGet]
    [Route("statusboard/{strSearch}/{strPhase}/{strOwner}/{intPage}/{pageSize}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<ListView<dynamic>>> StatusBoard(string strSearch, string strPhase, string strOwner, int intPage, int pageSize)
    {
        try
        {
            // Search text, phase, owner and paging values pass through unchecked; the service does
            // any filtering and page slicing.
            var items = await _projectService.StatusBoard(strSearch, strPhase, strOwner, intPage, pageSize);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.StatusBoard");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpPost]
    [Route("graph")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> Graph([FromBody] SearchModel s)
    {
        try
        {
            // The criteria come from the JSON body, and the service decides what the graph data
            // contains.
            var items = await _projectService.Graph( s );
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Graph");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpGet]
    [Route("graphByDate/{strGroupBy}/{year}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> GraphByDate(string strGroupBy, int year)
    {
        try
        {
            var items = await _projectService.GraphByDate(strGroupBy, year);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.GraphByDate");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    /// <summary>
    /// POST is used so a full SearchModel can travel in the body; the service returns one page
    /// wrapped in a ListView.
    /// </summary>
    [HttpPost]
    [Route("filterProjects")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<ListView<dynamic>>> Filter([FromBody] SearchModel s)
    {
        try
        {
            var items = await _projectService.Filter(s);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Filter");
            return Problem(e.Message, "", 400, "", "");
        }
    }
    [HttpGet("/api/projects/queryByCustomField/{strFieldName}/{strValue}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<IEnumerable<ProjectViewModel>>> QueryByCustomField(string strFieldName, string strValue)
    {
        try
        {
            // The field name and value are taken straight from the path and passed on unchanged.
            var items = await _projectService.QueryByCustomField(strFieldName, strValue);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.QueryByCustomField");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    /// <summary>
    /// With no template of its own, this action answers POST on the class route, /api/projects.
    /// </summary>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser")]
    public async Task<IActionResult> Create([FromBody] ProjectCreateModel d)
    {
        try
        {
            // This check runs before the service is called, so invalid input returns 400 with the
            // per-field validation errors and never reaches Create.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var results = await _projectService.Create(d);
            // The service reports a rejected create by returning a BadRequestObjectResult. Only
            // its Value is copied into a fresh 400; any other result is sent as the 200 body.
            if (results is BadRequestObjectResult bad)
            {
                return BadRequest(bad.Value);
            }
            return Ok(results);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Create");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpPut("{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser")]
    public async Task<IActionResult> Update(int id, [FromBody] ProjectCreateModel d)
    {
        try
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Same validation gate as Create. The service result is then tested in the order bad
            // request, not found, forbid.
            var results = await _projectService.Update(id, d);
            if (results is BadRequestObjectResult bad)
            {
                return BadRequest(bad.Value);
            }

            if (results is NotFoundResult)
            {
                return NotFound();
            }

            // Forbid() hands off to the authentication scheme's forbid handling, which is separate
            // from the role check made by the attribute.
            if (results is ForbidResult)
            {
                return Forbid();
            }

            // Any result that matches none of the three types, including other action-result
            // types, is serialized as the 200 body.
            return Ok(results);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Update");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpDelete("{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser")]
    public async Task<IActionResult> Delete(int id)
    {
        try
        {
            // Delete takes no body, so there is no model-state check, and the service result is
            // never tested for a bad request.
            var results = await _projectService.Delete(id);
            if (results is NotFoundResult)
            {
                return NotFound();
            }

            if (results is ForbidResult)
            {
                return Forbid();
            }

            // The response echoes the requested id rather than the service result, so a client
            // gets back e.g. 42 after DELETE /api/projects/42.
            return Ok(id);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Delete");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpGet("{intId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<IActionResult> Find(int intId)
    {
        try
        {
            var item = await _projectService.Find(intId);
            // Unlike Update and Delete, Find signals a missing project by returning null rather
            // than a NotFoundResult.
            if (item == null)
            {
                return NotFound();
            }
            return Ok(item);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Find");
            return Problem(e.Message, "", 400, "", "");
        }
    }
    [HttpGet]
    [Route("report/{strReport}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> Report(string strReport)
    {
        try
        {
            // The report name selects the report inside the service; the controller does not check
            // it against any list.
            var items = await _projectService.Report(strReport);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Report");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpGet]
    [Route("schedule/{year}/{dvar}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> Schedule(int year, string dvar)
    {
        try
        {
            // Year and dvar are forwarded as-is; how dvar changes the schedule is decided by the
            // service.
            var items = await _projectService.Schedule(year, dvar);
            return Ok(items);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Schedule");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpGet]
    [Route("dashboard/{strGroupBy}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> Dashboard(string strGroupBy)
    {
        try
        {
            var data = await _projectService.Dashboard(strGroupBy);
            return Ok(data);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.Dashboard");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    /// <summary>
    /// The template has no leading slash, so it resolves to GET
    /// /api/projects/mainDashboard/{intYear}.
    /// </summary>
    [HttpGet("mainDashboard/{intYear}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> MainDashboard(int intYear)
    {
        try
        {
            var data = await _projectService.MainDashboard(intYear);
            return Ok(data);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.MainDashboard");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpGet]
    [Route("mainDashboardChart/{year}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
    public async Task<ActionResult<dynamic>> MainDashboardChart(int year)
    {
        try
        {
            // Chart data for the given year comes from a separate service call from MainDashboard,
            // so each can be requested on its own.
            var data = await _projectService.MainDashboardChart(year);
            return Ok(data);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ProjectsController.MainDashboardChart");
            return Problem(e.Message, "", 400, "", "");
        }
    }
}
