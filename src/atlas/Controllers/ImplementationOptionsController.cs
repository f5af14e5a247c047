/*
 * Exposes CRUD and lookup endpoints for implementation options and hands all data work to an
 * implementation-option service. Each action checks the request, calls one service method, maps
 * the result to a response model with AutoMapper and turns outcomes into status codes. A
 * ValidationException from the service becomes 422 with its message. Any other exception is logged
 * as an error and becomes 400. Read actions also admit the ReadOnly role, while write actions do
 * not.
 */
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// The class-level Authorize requires a signed-in user for every action, and each action's Roles
/// list then narrows who may call it.
/// </summary>
[Authorize]
[Route("/api/implementationOptions")]
public class ImplementationOptionsController : Controller
{
    private readonly IImplementationOptionService _implementationOptionService;
    private readonly IMapper _mapper;
    private readonly ILogger<ImplementationOptionsController> _logger;

    public ImplementationOptionsController(IImplementationOptionService implementationOptionService, IMapper mapper, ILogger<ImplementationOptionsController> logger)
    {
        _implementationOptionService = implementationOptionService;
        _mapper = mapper;
        _logger = logger;
    }

    /// <summary>
    /// securityPlanId is a nullable route value and is passed on unchanged, so the service decides
    /// what a missing plan means.
    /// </summary>
    [HttpGet]
    [Route("/api/implementationOptions/getByControl/{controlId}/{securityPlanId}/")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
    public async Task<ActionResult<List<ImplementationOptionsByControlIdResponseModel>>> GetByControl(int controlId, int? securityPlanId)
    {
        try
        {
            var implementationOptions = await _implementationOptionService.GetByControlId(controlId, securityPlanId);
            // A null result becomes 200 with an empty list, so callers of this route always get a
            // list.
            if (implementationOptions == null)
            {
                return Ok(new List<ImplementationOptionsByControlIdResponseModel>());
            }
            return Ok(_mapper.Map<List<ImplementationOptionsByControlIdResponseModel>>(implementationOptions));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ImplementationOptionsController.Find");
            // Problem builds a ProblemDetails body with status 400 and the exception message as
            // its detail, and passes empty strings for the remaining fields.
            return Problem(e.Message, "", 400, "", "");
        }
    }

    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    public async Task<ActionResult<ImplementationOptionResponseModel>> Create([FromBody] ImplementationOptionCreateModel implementationOption)
    {
        // Model binding and data-annotation checks run before the service is called, and a failure
        // returns 400 with the ModelState errors.
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        try
        {
            var new_implementation_option = await _implementationOptionService.Create(implementationOption);
            // The service can report failure by returning null instead of throwing, and that case
            // is answered with 400.
            if (new_implementation_option == null)
            {
                return BadRequest("Error creating ImplementationOption");
            }

            return Ok(_mapper.Map<ImplementationOptionResponseModel>(new_implementation_option));
        }
        catch (ValidationException e)
        {
            // This handler is placed before the general Exception handler so validation failures
            // are logged at information level and answered with 422 instead of 400.
            _logger.LogInformation(e, "ImplementationOption Validation failed");
            return UnprocessableEntity(e.Message);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ImplementationOptionsController.Create");
            return BadRequest(e.Message);
        }
    }

    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    [Route("/api/implementationOptions/batchCreate")]
    public async Task<ActionResult<List<ImplementationOptionResponseModel>>> BatchCreate([FromBody] ImplementationOptionCreateModel[] newRecords)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        try
        {
            // The whole array goes to the service in one call, and the mapped array is the
            // response body.
            var new_implementation_options = await _implementationOptionService.BatchCreate(newRecords);
            return Ok(_mapper.Map<ImplementationOptionResponseModel[]>(new_implementation_options));
        }
        catch (ValidationException e)
        {
            _logger.LogInformation(e, "ImplementationOption Validation failed");
            return UnprocessableEntity(e.Message);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ImplementationOptionsController.BatchCreate");
            return BadRequest(e.Message);
        }
    }

    [HttpPut("{ID}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    public async Task<ActionResult<ImplementationOptionResponseModel>> Update(int ID, [FromBody] ImplementationOptionUpdateModel implementationOption)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        
        // The record to change is identified by the Id inside the body, which must be positive, so
        // 0 or -3 gives 400 before the service runs.
        if (implementationOption.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        try
        {
            // A validation failure raised here becomes 422 and any other exception 400, as in
            // Create.
            var new_implementation_option = await _implementationOptionService.Update(implementationOption);

            return Ok(_mapper.Map<ImplementationOptionResponseModel>(new_implementation_option));
        }
        catch (ValidationException e)
        {
            _logger.LogInformation(e, "ImplementationOption Validation failed");
            return UnprocessableEntity(e.Message);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ImplementationOptionsController.Update");
            return BadRequest(e.Message);
        }
        
    }

    [HttpDelete("{recordId}")] 
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
    public async Task<ActionResult<int>> Delete(int recordId)
    {
        try
        {
            // The service reports success as a bool. True echoes the id back with 200, and false
            // becomes 400 with "Record not found" rather than 404.
            var record = await _implementationOptionService.Delete(recordId);

            if (record)
            {
                return Ok(recordId);
            }
            return BadRequest("Record not found");

        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ImplementationOptionsController.Delete");
            return BadRequest(e.Message);
        }
    }

    [HttpGet("{recordId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
    public async Task<ActionResult<ImplementationOptionResponseModel>> Find(int recordId)
    {
        try
        {
            var record = await _implementationOptionService.GetById(recordId);
            // Unlike Delete, a missing record here is answered with 404.
            if (record == null)
            {
                return NotFound();
            }
            return Ok(_mapper.Map<ImplementationOptionResponseModel>(record));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ImplementationOptionsController.Find");
            return Problem(e.Message, "", 400, "", "");
        }
    }
}
