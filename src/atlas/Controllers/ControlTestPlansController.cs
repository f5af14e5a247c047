/*
 * Exposes the HTTP endpoints for control test plans and passes all data work to
 * IControlTestPlanService. Each action calls one service method and maps the result to
 * ControlTestPlanResponseModel with AutoMapper. Any exception is logged and returned as a 400 with
 * its message. Update and Delete also catch ArgumentException from the service and return it as a
 * 404. Write actions check the bound model first and call the service only when it is valid.
 */
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// The class attribute requires an authenticated caller for every action, and each action's role
/// list narrows that further. The ReadOnly role is listed only on the two GET actions.
/// </summary>
[Authorize]
[Route("/api/controlTestPlans")]
public class ControlTestPlansController : Controller
{
    /// <summary>
    /// Converts the service's entities into the response models returned to the client.
    /// </summary>
    private readonly IMapper _mapper;
    private readonly ILogger<ControlTestPlansController> _logger;
    private readonly IControlTestPlanService _controlTestPlanService;

    public ControlTestPlansController(IMapper mapper, ILogger<ControlTestPlansController> logger,
        IControlTestPlanService controlTestPlanService)
    {
        _mapper = mapper;
        _logger = logger;
        _controlTestPlanService = controlTestPlanService;
    }

    [HttpGet]
    [Authorize(Roles="Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
    [Route("getByControl/{id}/")]
    public async Task<ActionResult<List<ControlTestPlanResponseModel>>> GetByControl(int id)
    {
        try
        {
            // The list is returned without Ok; the implicit conversion of ActionResult<T> still
            // produces a 200 with the mapped list.
            return _mapper.Map<List<ControlTestPlanResponseModel>>(await _controlTestPlanService.GetByControl(id));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlTestPlansController.GetByControl");
            return BadRequest(e.Message);
        }
    }

    [HttpPost]
    [Authorize(Roles="Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    public async Task<ActionResult<ControlTestPlanResponseModel>> Create(
        [FromBody] ControlTestPlanCreateModel model)
    {
        // An invalid body returns 400 with the validation errors, and the service is not called.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            return Ok(_mapper.Map<ControlTestPlanResponseModel>(await _controlTestPlanService.Create(model)));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlTestPlansController.Create");
            return BadRequest(e.Message);
        }
    }

    /// <summary>
    /// The route starts with "/", so it is absolute and replaces the controller's route prefix
    /// instead of being appended to it.
    /// </summary>
    [HttpPost]
    [Authorize(Roles="Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    [Route("/api/ControlTestPlans/batchCreate")]
    public async Task<ActionResult<List<ControlTestPlanResponseModel>>> BatchCreate(
        [FromBody] List<ControlTestPlanCreateModel> models)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // The whole list goes to the service in one call. If the service throws, the whole
            // batch gets a single 400.
            return Ok(_mapper.Map<List<ControlTestPlanResponseModel>>
                (await _controlTestPlanService.BatchCreate(models)));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlTestPlansController.BatchCreate");
            return BadRequest(e.Message);
        }
    }

    [HttpPut("{id}")]
    [Authorize(Roles="Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    public async Task<ActionResult<ControlTestPlanResponseModel>> Update(int id,
        [FromBody] ControlTestPlanUpdateModel model)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Rejects non-positive ids before the service is called, so PUT /api/controlTestPlans/0
        // returns 400.
        if (id <= 0) 
        { 
            return BadRequest("Invalid ID provided for updating the record");
        }

        try
        {
            return Ok(_mapper.Map<ControlTestPlanResponseModel>(await _controlTestPlanService.Update(id, model)));
        }
        catch (ArgumentException) 
        { 
            return NotFound("Test plan not found");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlTestPlansController.Update");
            return BadRequest(e.Message);
        }
    }
    
    [HttpDelete("{id}")]
    [Authorize(Roles="Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    public async Task<ActionResult<int>> Delete(int id)
    {
        try
        {
            // The response body is the int the service returns.
            return Ok(await _controlTestPlanService.Delete(id));
        } 
        catch (ArgumentException)
        {
            return NotFound("Test Plan not found");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlTestPlansController.Delete");
            return BadRequest(e.Message);
        }
    }
    
    [HttpGet("{id}")]
    [Authorize(Roles="Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
    public async Task<ActionResult<ControlTestPlanResponseModel>> Find(int id)
    {
        try
        {
            var testPlan = await _controlTestPlanService.Find(id);
            // A null from the service returns 404 instead of mapping a null to the client.
            if (testPlan == null)
            {
                return NotFound("Record not found");
            }
            return Ok(_mapper.Map<ControlTestPlanResponseModel>(testPlan));
        } 
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ControlTestPlansController.Find");
            return BadRequest(e.Message);
        }
    }
}
