/*
 * Serves authenticated HTTP endpoints under /api/cci to list, look up, create, batch-create,
 * update and delete CCI records. Each action passes its input to the injected CCI service, maps
 * what comes back to response models with AutoMapper, and returns it with 200 OK. Exceptions
 * thrown during service calls or mapping are logged and returned as 400 responses carrying the
 * exception message. Update and Find turn a null service result into 404, and Delete turns an
 * ArgumentException into 404. The controller keeps no state across requests beyond its injected
 * dependencies.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Authorization;
using AutoMapper;
using atlas.Models;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, and each action's own Roles list must also be
    /// satisfied, so ReadOnly users can reach only the two GET actions.
    /// </summary>
    [Authorize]
    [Route("/api/cci")]
    public class CciController : Controller
    {
        /// <summary>
        /// Set once by the constructor from dependency injection and only read afterwards.
        /// </summary>
        private readonly Atlas.Application.Interfaces.ICciService _cciService;
        private readonly ILogger<CciController> _logger;
        private readonly IMapper _mapper;

        public CciController(Atlas.Application.Interfaces.ICciService cciService, IMapper mapper, ILogger<CciController> logger)
        {
            _cciService = cciService;
            _mapper = mapper;
            _logger = logger;
        }

        /// <summary>
        /// The :int constraint keeps non-numeric ids from matching, so a request such as
        /// getByControl/abc/ gets a routing 404 and never reaches this action.
        /// </summary>
        [HttpGet]
        [Route("getByControl/{controlId:int}/")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<Atlas.ResponseModels.CciResponseModel>>> GetByControl(int controlId, CancellationToken cancellationToken)
        {
            try
            {
                var cciList = await _cciService.GetListByControlId(controlId, cancellationToken);
                // Each service item maps to one response model, so a control with no CCIs comes
                // back as an empty JSON array with 200 rather than 404.
                var result = _mapper.Map<List<Atlas.ResponseModels.CciResponseModel>>(cciList);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CciController.GetByControl");
                // Cancellation exceptions are also caught here, so an aborted request is logged
                // and reported as 400 like any other failure.
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<Atlas.ResponseModels.CciResponseModel>> Create([FromBody] Atlas.Application.Models.CciCreateModel cciToCreate, CancellationToken cancellationToken)
        {
            // This class derives from Controller without an ApiController attribute, so invalid
            // bodies are not rejected automatically and this check returns the validation errors
            // instead.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var cci = await _cciService.Create(cciToCreate, cancellationToken);
                var result = _mapper.Map<Atlas.ResponseModels.CciResponseModel>(cci);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CciController.CreateSingle");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        [Route("batchCreate")]
        public async Task<ActionResult<List<Atlas.ResponseModels.CciResponseModel>>> BatchCreate([FromBody] List<Atlas.Application.Models.CciCreateModel> cciToCreateArray, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The whole list goes to the service in one call, and a failure for any item
                // surfaces as a single 400 for the entire request.
                var ccis = await _cciService.BatchCreate(cciToCreateArray, cancellationToken);
                var result = _mapper.Map<List<Atlas.ResponseModels.CciResponseModel>>(ccis);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CciController.CreateMultiple");
                return BadRequest(ex.Message);
            } 
                      
        }

        [HttpPut("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<Atlas.ResponseModels.CciResponseModel>> Update(int id, [FromBody] Atlas.Application.Models.CciUpdateModel cciToUpdate, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // A body Id of zero or below is rejected before the service is called. For example,
            // PUT /api/cci/5 with Id 0 returns 400 "Invalid CCI ID".
            if (cciToUpdate.Id <= 0)
            {
                return BadRequest("Invalid CCI ID");
            }


            try
            {
                // The route id, not the body Id, is what the service receives.
                var cci = await _cciService.Update(id, cciToUpdate, cancellationToken);

                // A null result means the service found no record for the route id.
                if (cci == null)
                {
                    return NotFound($"Unable to located CCI ID {id}");
                }

                var result = _mapper.Map<Atlas.ResponseModels.CciResponseModel>(cci);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CciController.Update");
                return BadRequest(ex.Message);
            }
        }

        [HttpDelete("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<int>> Delete(int id, CancellationToken cancellationToken)
        {
            try
            {
                // The integer returned by the service is sent back unchanged as the response body.
                var result = await _cciService.Delete(id, cancellationToken);
                return Ok(result);
            }
            catch (ArgumentException)
            {
                // This also covers ArgumentException subclasses such as ArgumentNullException,
                // which therefore give 404 instead of 400.
                return NotFound($"CCI with ID {id} could not be found");
            } catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CciController.Delete");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This role list matches GetByControl, so anyone who can list CCIs by control can also
        /// look one up by id.
        /// </summary>
        [HttpGet("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<Atlas.ResponseModels.CciResponseModel>> Find(int id, CancellationToken cancellationToken)
        {
            try
            {
                var cci = await _cciService.Get(id, cancellationToken);

                // A missing record yields null rather than an exception, so this branch is the
                // only source of 404 for this action.
                if (cci == null)
                {
                    return NotFound($"CCI ID {id} not found");
                }

                var result = _mapper.Map<Atlas.ResponseModels.CciResponseModel>(cci);

                return Ok(result);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CciController.Find");
                return BadRequest(ex.Message);
            }
        }

    }

}
