/*
 * Serves ports-and-protocols records over HTTP: listing them by parent and module or by security
 * plan, finding one, and creating, updating and deleting. Each action calls IPortsProtocolsService
 * with the request's cancellation token and maps the results to PortsProtocolsViewModel through
 * AutoMapper. Every action wraps its service work in a try/catch that logs through the injected
 * logger and answers 400 with the exception message. Empty listings are answered in two shapes:
 * GetAllByParent returns an empty JSON array, and GetAllBySsp returns 200 with no body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;

namespace atlas.Controllers
{
  
    /// <summary>
    /// The class-level Authorize requires an authenticated user for every action, and each action's
    /// role list narrows this further, with ReadOnly allowed only on the read endpoints. The class
    /// derives from Controller without the ApiController attribute, so invalid models are not
    /// rejected automatically. The explicit ModelState checks in Create and Update are what turn
    /// those into 400.
    /// </summary>
    [Authorize]
    [Microsoft.AspNetCore.Mvc.Route("api/portsProtocols")]
    
    public class PortsProtocolsController : Controller
    {
        private readonly IPortsProtocolsService _portsProtocolsService;
        private readonly ILogger<PortsProtocolsController> _logger;
        private readonly IMapper _mapper;

        public PortsProtocolsController(IPortsProtocolsService portsProtocolsService, IMapper mapper, ILogger<PortsProtocolsController> logger)
        {
            _portsProtocolsService = portsProtocolsService;
            _mapper = mapper;
            _logger = logger;
        }

        /// <summary>
        /// Gets all ports and protocols by parent.
        /// </summary>
        /// <param name="parentId">The parent identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>ActionResult of type IEnumerable PortsProtocolsViewModel</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("/api/portsProtocols/getAllByParent/{parentId}/{moduleName}")]
        public async Task<ActionResult<List<PortsProtocolsViewModel>>> GetAllByParent(int parentId, string moduleName, CancellationToken cancellationToken = default)
        {

            // The route on this action starts with a slash, so it is used as written rather than
            // joined to the class prefix. The required moduleName segment goes straight to the
            // service along with parentId.
            try
            {
                // MVC binds a CancellationToken parameter to the request-aborted token, so a
                // client disconnect can reach the service call.
                var entityResult = await _portsProtocolsService.GetAllByParent(parentId, moduleName, cancellationToken);
               
                // The result is materialized once, so the count check and the mapping work on the
                // same items without enumerating the source twice.
                var entities = entityResult.ToList();
                if (entities.Count() > 0)
                {
                    var result = _mapper.Map<List<PortsProtocolsViewModel>>(entities);
                    return Ok(result);
                }
                // An empty result yields 200 with an empty array, not 404 or an empty body.
                return Ok(new List<PortsProtocolsViewModel>());
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.GetAllByParent");
                // Any exception from the service or the mapper is logged with its details, and
                // only ex.Message is returned, with status 400.
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Creates the specified portsProtocols create model.
        /// </summary>
        /// <param name="createModel">The portsProtocols create model.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>ActionResult of type PortsProtocolsViewModel</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<PortsProtocolsViewModel>> Create([FromBody] PortsProtocolsCreateModel createModel, CancellationToken cancellationToken = default)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                var entity = await _portsProtocolsService.Create(createModel, cancellationToken);
                var result = _mapper.Map<PortsProtocolsViewModel>(entity);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.Create");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Updates the specified record.
        /// </summary>
        /// <param name="updateModel">The updateModel.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>ActionResult of type PortsProtocolsViewModel</returns>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<PortsProtocolsViewModel>> Update(int id, [FromBody] PortsProtocolsUpdateModel updateModel, CancellationToken cancellationToken = default)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // A missing body can leave updateModel null, and this guard returns before the Id
            // check below would read from it.
            if (updateModel == null)
            {
                return BadRequest("Update model is null");
            }
            // Only the body's Id is checked here, but the route id is the one given to the
            // service. For example, PUT api/portsProtocols/5 with body Id 7 passes this check, and
            // the service receives id 5.
            if (updateModel.Id <= 0)
            {
                return BadRequest($"Invalid ID {updateModel.Id} provided for updating the record.");
            }

            try
            {
                var result = await _portsProtocolsService.Update(id, updateModel, cancellationToken);
                // A null from the service is answered with 404.
                if (result == null)
                {
                    return NotFound();
                }
                var model = _mapper.Map<PortsProtocolsViewModel>(result);
                return Ok(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.Update");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the specified record.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>ActionResult of type int</returns>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<int>> Delete(int id, CancellationToken cancellationToken = default)
        {
            try
            {
                var deleteId = await _portsProtocolsService.Delete(id, cancellationToken);

                // The returned value doubles as a status: 0 is read as nothing deleted and becomes
                // 404, and any other value is echoed back with 200.
                if (deleteId == 0)
                {
                    return NotFound();
                }

                return Ok(deleteId);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.Delete");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Gets the specified int identifier.
        /// </summary>
        /// <param name="intId">The int identifier.</param>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<ActionResult<PortsProtocolsViewModel>> Get(int intId,CancellationToken cancellationToken = default)
        {
            // This lookup matches Find, but Get is NonAction and hidden from API Explorer, so it
            // is callable only from code and never routed.
            try
            {
                var entity = await _portsProtocolsService.Find(intId, cancellationToken);
                var result = _mapper.Map<PortsProtocolsViewModel>(entity);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.Get");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Finds the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>ActionResult of type PortsProtocolsViewModel</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("/api/portsProtocols/find/{id}")]
        public async Task<ActionResult<PortsProtocolsViewModel>> Find(int id, CancellationToken cancellationToken = default)
        {
            // Only the absolute route GET api/portsProtocols/find/{id} reaches this action. No
            // null check follows the lookup, so whatever the mapper produces for a missing record
            // is returned with 200.
            try
            {
                var entity = await _portsProtocolsService.Find(id, cancellationToken);
                var result = _mapper.Map<PortsProtocolsViewModel>(entity);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.Find");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Get all Ports and Protocols for an SSP.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssetUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("/api/portsProtocols/getAllBySsp/{securityPlanId}")]
        public async Task<ActionResult<IEnumerable<PortsProtocolsViewModel>>> GetAllBySsp(int securityPlanId, CancellationToken cancellationToken = default)
        {
            // Reached only through the absolute route getAllBySsp/{securityPlanId}.
            try
            {
                var retVal = await _portsProtocolsService.GetAllBySsp(securityPlanId, cancellationToken);

                // An empty result gives 200 with no body at all, unlike GetAllByParent, which
                // returns an empty array, so clients receive two different shapes for "nothing
                // found".
                if (!retVal.Any())
                {
                    return Ok();
                }

                var result = _mapper.Map<IEnumerable<PortsProtocolsViewModel>>(retVal);
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PortsProtocols.GetAllBySsp");
                return BadRequest(ex.Message);
            }

        }
    }
}
