/*
 * Exposes tag operations over HTTP to authenticated callers. Each action passes its route or body
 * input to one tag-service method, maps the returned models to response models with AutoMapper,
 * and answers 200 with the result. The actions share only the three injected dependencies and keep
 * no state between requests, so they can be called in any order. Every action catches any
 * exception, cancellation included, logs it under the action's name, and answers 400 with the
 * exception's message, so these methods never let an error escape as a 500.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.Extensions.Logging;

namespace atlas.Controllers;

/// <summary>
/// Every action requires an authenticated user. Routes that begin with a slash are absolute and
/// replace the /api/tags prefix instead of being appended to it. Actions with no route of their
/// own, such as Create and Update, sit directly under that prefix.
/// </summary>
[Authorize]
[Route("/api/tags")]
public class TagController : Controller
{
    /// <summary>
    /// Does the actual tag work; each action delegates to exactly one of its methods.
    /// </summary>
    private readonly ITagService _tagService;
    /// <summary>
    /// Converts service models into the response models that are returned to callers.
    /// </summary>
    private readonly IMapper _mapper;
    private readonly ILogger<TagController> _logger;

    public TagController(ITagService tagService, IMapper mapper, ILogger<TagController> logger)
    {
        _tagService = tagService;
        _mapper = mapper;
        _logger = logger;
    }

    [HttpGet]
    [Route("/api/tags/getList")]
    public async Task<ActionResult<List<TagResponseModel>>> GetList(CancellationToken cancellationToken)
    {
        try
        {
            var model = await _tagService.GetList(cancellationToken);
            var response = _mapper.Map<List<TagResponseModel>>(model);
            return Ok(response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.GetList");
            return BadRequest(ex.Message);
        }
    }

    [HttpGet]
    [Route("/api/tags/getAllByParent/{parentId}/{parentModule}")]
    public async Task<ActionResult<List<TagResponseModel>>> GetAllByParent(string parentId, string parentModule, CancellationToken cancellationToken)
    {
        try
        {
            var model = await _tagService.GetAllByParent(parentId ,parentModule, cancellationToken);
            // An empty result skips mapping and returns a new empty list, so the caller still gets
            // an empty JSON array rather than no body.
            if (model.Count > 0)
            {
                var response = _mapper.Map<List<TagResponseModel>>(model);
                return Ok(response);
            }

            return Ok(new List<TagResponseModel>());
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.GetAllByParent");
            return BadRequest(ex.Message);
        }
    }

    [HttpPost]
    public async Task<ActionResult<TagResponseModel>> Create([FromBody] TagCreateModel tag, CancellationToken cancellationToken)
    {
        // If binding the body produced validation errors, the action returns 400 with the
        // per-field messages before the service is called.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var model = await _tagService.Create(tag, cancellationToken);
            var response = _mapper.Map<TagResponseModel>(model);
            return Ok(response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.Create");
            return BadRequest(ex.Message);
        }
    }

    [HttpPost]
    [Route("/api/tags/bulkCreate")]
    public async Task<ActionResult<TagResponseModel>> BulkCreate([FromBody] List<TagCreateModel> tags, CancellationToken cancellationToken)
        {
            // Validation covers the whole list, so one invalid item rejects the entire batch
            // before the service sees any of it.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The whole list goes to the service in a single call, and every returned item is
                // mapped into the response list.
                var model = await _tagService.BulkCreate(tags, cancellationToken);
                var response = _mapper.Map<List<TagResponseModel>>(model);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagController.BulkCreate");
                return BadRequest(ex.Message);
            }
        }

    [HttpPut]
    [Route("/api/tags/bulkUpdate")]
    public async Task<ActionResult<TagResponseModel>> BulkUpdate([FromBody] List<TagUpdateModel> tags, CancellationToken cancellationToken)
        {
            // As with bulk create, one invalid item in the list rejects the whole update batch.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var model = await _tagService.BulkUpdate(tags, cancellationToken);
                var response = _mapper.Map<List<TagResponseModel>>(model);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagController.BulkUpdate");
                return BadRequest(ex.Message);
            }
        }

    [HttpPut]
    public async Task<ActionResult<TagResponseModel>> Update([FromBody] TagUpdateModel tag, CancellationToken cancellationToken)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var model = await _tagService.Update(tag, cancellationToken);
            var response = _mapper.Map<TagResponseModel>(model);
            return Ok(response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.Update");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Answers DELETE /api/tags/{id} with the integer the service returns, passed through without
    /// mapping.
    /// </summary>
    [HttpDelete("{id}")]
    public async Task<ActionResult<int>> Delete(int id, CancellationToken cancellationToken)
    {
        try
        {
            var model = await _tagService.Delete(id, cancellationToken);
            return Ok(model);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.Delete");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Route value names are matched without regard to case, so the {intID} segment binds to the
    /// intId parameter.
    /// </summary>
    [HttpGet("{intID}")]
    public async Task<ActionResult<TagResponseModel>> Get(int intId, CancellationToken cancellationToken)
    {
        try
        {
            var model = await _tagService.Get(intId, cancellationToken);
            var response = _mapper.Map<TagResponseModel>(model);
            return Ok(response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.Get");
            return BadRequest(ex.Message);
        }
    }

    [HttpGet]
    [Route("/api/tags/findObjectsByTagName/{name}")]
    public async Task<ActionResult<TagMappingResponseModel>> FindObjectsByTagName(string name, CancellationToken cancellationToken)
    {
        try
        {
            var model = await _tagService.FindObjectsByTagName(name, cancellationToken);
            // When the service finds nothing, the action answers 200 with an empty body rather
            // than 404, so callers must treat an empty body as no match.
            if (model == null)
            {
                return Ok();
            }
            var response = _mapper.Map<List<TagMappingResponseModel>>(model);
            return Ok(response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.FindObjectsByTagName");
            return BadRequest(ex.Message);
        }
    }

    [HttpGet]
    [Route("/api/tags/findByName/{name}")]
    public async Task<ActionResult<TagResponseModel>> FindByName(string name, CancellationToken cancellationToken)
    {
        try
        {
            var model = await _tagService.FindByName(name, cancellationToken);
            // A name with no matching tag likewise gets 200 with an empty body, not 404.
            if(model == null)
            {
                return Ok();
            }
            var response = _mapper.Map<TagResponseModel>(model);
            return Ok(response);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in TagController.FindByName");
            return BadRequest(ex.Message);
        }
    }
}
