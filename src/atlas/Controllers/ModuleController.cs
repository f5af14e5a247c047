/*
 * Serves the /api/modules endpoints for reading one, several or all modules and for reading
 * modules with their form fields. Only callers in the Administrator role may update or reset a
 * module. Each action calls the module service, maps the returned Atlas.Models.Module objects to
 * ModuleResponseModel with AutoMapper and wraps the result in 200 OK. Most actions turn an
 * unexpected exception into a logged error and a 400 with its message. Update also maps validation
 * and application errors to 422, and reset maps InvalidOperationException to 404.
 */
using System;
using System.Collections.Generic;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Atlas.Controllers
{
    /// <summary>
    /// The leading slash makes the route absolute. Since no [ApiController] attribute is present,
    /// each action checks ModelState itself.
    /// </summary>
    [Route("/api/modules")]
    public class ModuleController : ControllerBase
    {
        private readonly IModuleService _moduleService;
        private readonly ILogger<ModuleController> _logger;
        private readonly IMapper _mapper;

        public ModuleController(IModuleService moduleService, ILogger<ModuleController> logger, IMapper mapper)
        {
            _moduleService = moduleService;
            _logger = logger;
            _mapper = mapper;
        }

        /// <summary>
        /// Only callers in the Administrator role reach this action, because the authorization
        /// attribute is enforced before the body runs.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        [Route("")]
        public async Task<ActionResult<ModuleResponseModel>> UpdateModule([FromBody] ModuleUpdateModel module)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                var updatedModule = await _moduleService.Update(module);
                return Ok(_mapper.Map<ModuleResponseModel>(updatedModule));
            }
            catch (ValidationException ex)
            {
                // ValidationException here is the DataAnnotations type brought in by the using
                // directives. It is logged at information level and returned as 422.
                _logger.LogInformation(ex, "Module Update Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                // Application errors give 422 without logging. They are caught before the general
                // Exception handler, so they never reach the 400 path.
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                // Any remaining exception is logged and returned as a plain 400 with its message,
                // not as a ProblemDetails body.
                _logger.LogError(ex, "Error in ModuleController.Update");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("{moduleId}")]
        public async Task<ActionResult<ModuleResponseModel>> GetModule([FromRoute] int moduleId)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                // Any exception from the lookup is logged and returned as 400. Unlike ResetModule,
                // this action has no separate not-found result.
                var module = await _moduleService.GetModuleById(moduleId);
                return Ok(_mapper.Map<ModuleResponseModel>(module));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ModuleController.GetModule");
                return BadRequest(e.Message);
            }
        }
        
        /// <summary>
        /// The ids arrive as a JSON array in the POST body, for example [1, 2, 3], and are passed
        /// unchanged to the service.
        /// </summary>
        [HttpPost]
        [Route("multiple")]
        public async Task<ActionResult<List<ModuleResponseModel>>> GetMultipleModules([FromBody] List<int> moduleIds)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                var modules = await _moduleService.GetModulesByIds(moduleIds);
                return Ok(_mapper.Map<List<ModuleResponseModel>>(modules));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ModuleController.GetMultipleModules");
                return BadRequest(e.Message);
            }
        }

        [HttpGet]
        [Route("")]
        public async Task<ActionResult<List<ModuleResponseModel>>> GetAllModules()
        {
            // There is no ModelState check and no try/catch here. The action binds no parameters,
            // and a service exception propagates to the pipeline.
            var modules = await _moduleService.GetModules();
            // The explicit source and destination types map the whole list of Atlas.Models.Module
            // to a list of ModuleResponseModel.
            return Ok(_mapper.Map<List<Atlas.Models.Module>, List<ModuleResponseModel>>(modules));
        }

        [HttpGet]
        [Route("getAllModulesWithFormFields")]
        public async Task<ActionResult<ModuleResponseModel>> GetAllModulesWithFormFields()
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                // The modules come back from the service with their form fields and are mapped
                // with the same list-to-list mapping as GetAllModules.
                var modules = await _moduleService.GetModulesWithFormFields();
                return Ok(_mapper.Map<List<Atlas.Models.Module>, List<ModuleResponseModel>>(modules));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ModuleController.GetAllModulesWithFormFields");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Only callers in the Administrator role can use this action, even though it is reached
        /// with a GET request.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator")]
        [Route("reset/{moduleId}")]
        public async Task<ActionResult<ModuleResponseModel>> ResetModule([FromRoute] int moduleId)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                var module = await _moduleService.ResetModuleById(moduleId);
                return Ok(_mapper.Map<Atlas.Models.Module, ModuleResponseModel>(module));
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException from the service is answered with 404, for example
                // "No Module found with ID 5" when moduleId is 5. Other failures fall through to
                // the logged 400 below.
                return NotFound($"No Module found with ID {moduleId}");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ModuleController.ResetModule");
                return BadRequest(e.Message);
            }
        }
    }
}
