/*
 * Exposes create, read, update, bulk and delete operations on tag mappings to authenticated
 * callers. Each action passes its input straight to the tag mapping service and maps the results
 * to TagMappingResponseModel through AutoMapper. The actions share one pattern: reject invalid
 * model state where a body or id is bound, await the service with the request's cancellation
 * token, map the result, then return 200. Exceptions thrown inside the try blocks are logged with
 * the action name and returned as a 400 that carries only the exception message. Apart from the
 * three injected collaborators, the controller holds no state.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Controllers
{
    [Authorize]
    [Route("/api/tagMappings")]
    public class TagMappingController : ControllerBase
    {
        private readonly ITagMappingService _tagMappingService;
        private readonly ILogger<TagMappingController> _logger;
        private readonly IMapper _mapper;

        public TagMappingController(
            ITagMappingService tagMappingService,
            IMapper mapper,
            ILogger<TagMappingController> logger)
        {
            _tagMappingService = tagMappingService;
            _mapper = mapper;
            _logger = logger;
        }

        [HttpPost]
        [Route("/api/tagMappings")]
        public async Task<ActionResult<TagMappingResponseModel>> Create(
            [FromBody] TagMappingCreateModel model,
            CancellationToken cancellationToken)
        {
            // ModelState is invalid when the body cannot be deserialized or breaks the create
            // model's validation attributes, so returning here keeps a partly bound model away
            // from the service.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The token is the request's abort token; if the service throws on cancellation,
                // the catch below reports it as a 400 like any other error.
                var result = await _tagMappingService.Create(model, cancellationToken);
                var responseModel = _mapper.Map<TagMappingResponseModel>(result);
                // Returning the model directly uses the implicit conversion to ActionResult, which
                // yields the same 200 response as the Ok(responseModel) calls in the other
                // actions.
                return responseModel;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.Create");
                // The client receives only ex.Message, while the logger receives the full
                // exception.
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("/api/tagMappings/getTagMappingById/{id}")]
        public async Task<ActionResult<TagMappingResponseModel>> Get(
            int id,
            CancellationToken cancellationToken)
        {
            // A route value such as "abc" fails to bind to int and records a model error, so the
            // request ends here with a 400 before the service is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var result = await _tagMappingService.Get(id, cancellationToken);
                var responseModel = _mapper.Map<TagMappingResponseModel>(result);
                return responseModel;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.Get");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("/api/tagMappings/getAllByParent/{parentId}/{parentModule}")]
        public async Task<ActionResult<List<TagMappingResponseModel>>> GetAllByParent(
            string parentId,
            string parentModule,
            CancellationToken cancellationToken)
        {
            // There is no ModelState check because both route values bind as strings and cannot
            // fail conversion.
            try
            {
                var result = await _tagMappingService.GetAllByParent(parentId, parentModule, cancellationToken);
                // An empty result skips mapping and still returns 200 with an empty JSON array
                // rather than 404. A null result would throw on Count and end in the catch as a
                // 400.
                if (result.Count > 0)
                {
                    var responseModel = _mapper.Map<List<TagMappingResponseModel>>(result);
                    return Ok(responseModel);
                }
                return Ok(new List<TagMappingResponseModel>());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.GetAllByParent");
                return BadRequest(ex.Message);
            }
        }

        [HttpPut]
        [Route("/api/tagMappings")]
        public async Task<ActionResult<TagMappingResponseModel>> Update(
            [FromBody] TagMappingUpdateModel model,
            CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var result = await _tagMappingService.Update(model, cancellationToken);
                var responseModel = _mapper.Map<TagMappingResponseModel>(result);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.Update");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Route("/api/tagMappings/bulkCreate")]
        public async Task<ActionResult<List<TagMappingResponseModel>>> BulkCreate(
            [FromBody] List<TagMappingCreateModel> models,
            CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The whole list goes to the service in a single call, and the mapped list is
                // returned in the order the service returns it.
                var result = await _tagMappingService.BulkCreate(models, cancellationToken);
                var responseModel = _mapper.Map<List<TagMappingResponseModel>>(result);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.BulkCreate");
                return BadRequest(ex.Message);
            }
        }

        [HttpPut]
        [Route("/api/tagMappings/bulkUpdate")]
        public async Task<ActionResult<List<TagMappingResponseModel>>> BulkUpdate(
            [FromBody] List<TagMappingUpdateModel> models,
            CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var result = await _tagMappingService.BulkUpdate(models, cancellationToken);
                var responseModel = _mapper.Map<List<TagMappingResponseModel>>(result);
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.BulkUpdate");
                return BadRequest(ex.Message);
            }
        }

        [HttpDelete]
        [Route("/api/tagMappings/{id}")]
        public async Task<ActionResult<bool>> Delete(
            int id,
            CancellationToken cancellationToken)
        {
            // Delete has no ModelState check, so a non-integer id falls back to the int default of
            // 0 and is passed to the service as is.
            try
            {
                var result = await _tagMappingService.Delete(id, cancellationToken);
                // The service's bool is returned as the 200 body whatever its value, so a false
                // result does not become a 404.
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in TagMappingController.Delete");
                return BadRequest(ex.Message);
            }
        }
    }
}
