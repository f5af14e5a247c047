/*
 * Serves master assessments over HTTP under /api/masterassessments to authenticated callers. It
 * handles lookup by id, in-progress and history lists for a parent record, the assessments under
 * one master assessment, and create, update and delete. Most actions pass the caller's identity
 * name, with route or body values, to the injected service. A null service result becomes a 404,
 * and entities are mapped to response models with AutoMapper and returned with 200. Each action
 * catches any exception, logs it with the action name, and answers with a problem response
 * carrying status 400 and the exception message as its detail.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using AutoMapper;

using atlas.Models;

using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// The class-level Authorize attribute requires an authenticated user for every action. The id
/// routes and the parameterless POST hang off this base path, while the list actions declare
/// absolute routes of their own.
/// </summary>
[Authorize]
[Route("/api/masterassessments")]
public class MasterAssessmentsController(
    IMasterAssessmentService masterAssessmentService,
    IMapper mapper,
    ILogger<MasterAssessmentsController> logger) : Controller
{
    private readonly ILogger<MasterAssessmentsController> _logger = logger;
    private readonly IMapper _mapper = mapper;
    private readonly IMasterAssessmentService _masterAssessmentService = masterAssessmentService;

    [HttpGet("{id}")]
    public async Task<ActionResult<MasterAssessmentResponseModel>> Find(int id, CancellationToken cancellationToken)
    {
        try
        {
            // User.Identity?.Name is null when there is no identity or no name claim, and it is
            // passed on unchanged, so the service decides what a null name means.
            MasterAssessments? masterAssessment = await _masterAssessmentService.Get(User.Identity?.Name, id, cancellationToken);

            if (masterAssessment == null)
            {
                return NotFound("Master assessment not found.");
            }

            // Mapping runs only after the null check, so the mapper never receives a null entity.
            MasterAssessmentResponseModel viewModel = _mapper.Map<MasterAssessmentResponseModel>(masterAssessment);
            return Ok(viewModel);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.Find");
            // Title, type and instance are set to empty strings, so the response body's main
            // content is the status 400 and the exception message.
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }

    [HttpGet]
    [Route("/api/masterassessments/getInProgress/{parentId}/{parentModuleName}")]
    public async Task<ActionResult<List<MasterAssessmentResponseModel>>> GetInProgress(int parentId, string parentModuleName, CancellationToken cancellationToken)
    {
        try
        {
            // Only a null result gives 404. An empty sequence is not null, so it maps to an empty
            // list and returns 200.
            IEnumerable<MasterAssessments>? masterAssessments = await _masterAssessmentService.GetInProgress(User.Identity?.Name, parentId, parentModuleName, cancellationToken);

            if (masterAssessments == null)
            {
                return NotFound("No In Progress Master Assessments found for given parent.");
            }

            List<MasterAssessmentResponseModel> viewModel = _mapper.Map<List<MasterAssessmentResponseModel>>(masterAssessments);
            return Ok(viewModel);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.GetInProgress");
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }

    [HttpGet]
    [Route("/api/masterassessments/getHistory/{parentId}/{parentModuleName}")]
    public async Task<ActionResult<List<MasterAssessmentResponseModel>>> GetHistory(int parentId, string parentModuleName, CancellationToken cancellationToken)
    {
        try
        {
            // The history comes from GetOrderedByPlannedFinish, and mapping into a List keeps
            // whatever order the service returns.
            IEnumerable<MasterAssessments>? masterAssessments = await _masterAssessmentService.GetOrderedByPlannedFinish(User.Identity?.Name, parentId, parentModuleName, cancellationToken);

            if (masterAssessments == null)
            {
                return NotFound("No In Progress Master Assessments found for the current user.");
            }

            List<MasterAssessmentResponseModel> viewModel = _mapper.Map<List<MasterAssessmentResponseModel>>(masterAssessments);
            return Ok(viewModel);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.GetHistory");
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }

    [HttpGet]
    [Route("/api/masterassessments/getAllByMaster/{masterAssessmentId}")]
    public async Task<ActionResult<AssessmentViewModel>> GetAllByMaster(int masterAssessmentId, CancellationToken cancellationToken)
    {
        try
        {
            // Assessments are looked up by the master assessment id for the calling user. A null
            // result gives 404, and an empty result gives 200 with an empty list.
            IEnumerable<assessments>? assessments = await _masterAssessmentService.GetAllAssessmentsByMasterAssessment(User.Identity?.Name, masterAssessmentId, cancellationToken);

            if (assessments == null)
            {
                return NotFound("No In Progress Assessments found for given parent.");
            }

            // The sequence is mapped element by element into AssessmentViewModel items and
            // returned as a list.
            List<AssessmentViewModel> viewModel = _mapper.Map<List<AssessmentViewModel>>(assessments);
            return Ok(viewModel);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.GetAllByMaster");
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }

    [HttpPost]
    public async Task<ActionResult<MasterAssessmentResponseModel>> Create([FromBody] MasterAssessmentCreateModel data, CancellationToken cancellationToken)
    {
        // Validation happens outside the try, so an invalid body returns 400 with the ModelState
        // errors and nothing is logged.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            MasterAssessments? masterAssessment = await _masterAssessmentService.Create(User.Identity?.Name, data, cancellationToken);

            // A null result from the service's create call is reported as 404, not as a validation
            // failure.
            if (masterAssessment == null)
            {
                return NotFound("Master assessment not created.");
            }

            MasterAssessmentResponseModel viewModel = _mapper.Map<MasterAssessmentResponseModel>(masterAssessment);
            return Ok(viewModel);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.Create");
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }

    [HttpPut("{id}")]
    public async Task<ActionResult<MasterAssessmentResponseModel>> Update(int id, [FromBody] MasterAssessmentUpdateModel data, CancellationToken cancellationToken)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The body's Id must be positive. For example, Id 0 or -3 returns 400 before the service
        // is called, while Id 7 passes this check.
        if (data.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        try
        {
            // Unlike the other service calls, this one receives the route id and the body but not
            // the caller's name.
            MasterAssessments? masterAssessment = await _masterAssessmentService.Update(id, data, cancellationToken);

            if (masterAssessment == null)
            {
                return NotFound("Master assessment not updated.");
            }

            MasterAssessmentResponseModel viewModel = _mapper.Map<MasterAssessmentResponseModel>(masterAssessment);
            return Ok(viewModel);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.Update");
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }

    [HttpDelete("{id}")]
    public async Task<ActionResult<MasterAssessmentResponseModel>> Delete(int id, CancellationToken cancellationToken)
    {
        // Delete hands the whole ClaimsPrincipal to the service rather than only its name. It gets
        // back a tuple saying whether the record was found and which account id applies.
        try
        {
            (bool found, int? accountId) = await _masterAssessmentService.Delete(User, id, cancellationToken);

            // A result of not found, or a null account id, gives 404 whatever the other value is.
            if (!found || accountId == null)
            {
                return NotFound($"Master assessment with ID {id} not found.");
            }

            // An account id of 0 is answered with 401, and any other value is returned as the
            // body. For example, (true, 0) gives 401 and (true, 42) gives 200 with 42.
            return accountId == 0
                ? Unauthorized($"Master assessment with ID {id} could not be deleted.")
                : Ok(accountId.Value);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Error in MasterAssessmentsController.Delete");
            // Exceptions thrown by the delete call, including authorization-related ones from the
            // service, end up here as 400 responses.
            return Problem(detail: exception.Message, instance: "", statusCode: 400, title: "", type: "");
        }
    }
}
