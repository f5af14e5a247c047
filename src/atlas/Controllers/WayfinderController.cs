/*
 * Exposes authorized HTTP endpoints under /api/wayfinder that create, import, list, fetch, update
 * and delete wayfinder records tied to a parent, which is identified by an id and a module name.
 * Each action hands its work to the injected wayfinder service. Where needed, it maps the service
 * result to WayfinderHeaderResponseModel through AutoMapper. Exceptions are logged and returned as
 * 400-style responses. The two deprecated actions add an HTTP Warning header before doing their
 * work, and Delete also requires the Administrator role on top of the class-level authorization.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/wayfinder")]
    public class WayfinderController : Controller
    {
        private readonly IWayfinderService _wayfinderService;
        readonly IMapper _mapper;
        private readonly ILogger<WayfinderController> _logger;


        public WayfinderController(IWayfinderService wayfinderService,
          ILogger<WayfinderController> logger,
          IMapper mapper)
        {
            _logger = logger;
            _mapper = mapper;
            _wayfinderService = wayfinderService;
        }

        #region Controller Endpoints

        [HttpGet]
        [Route("getWayfinderHeaderOptions")]
        [Obsolete("This endpoint is deprecated. Please use endpoints in the WayfinderTemplateController.")]
        public async Task<ActionResult<JArray>> GetWayfinderHeaderOptions()
        {
            // TryAdd leaves an existing Warning header untouched rather than replacing it. 299 is
            // the HTTP warn-code for a persistent miscellaneous warning, so clients see the
            // deprecation notice even on success.
            HttpContext.Response.Headers.TryAdd("Warning", @"299 - ""Deprecated: This endpoint is obsolete. Please use endpoints in WayfinderTemplateController.""");
            try
            {
                var opts = await _wayfinderService.GetWayfinderHeaderOptionsAsync();
                return Ok(opts);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in WayfinderController.GetWayfinderHeaderOptions");
                // Any failure, including a fault inside the service, is reported as 400 with the
                // exception message as the body.
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Route("createFromTemplate/{parentId}/{parentModule}")]
        public async Task<ActionResult<WayfinderHeaderResponseModel>> CreateFromTemplate(
            int parentId,
            string parentModule,
            [FromBody] WayfinderTemplateResponseModel model)
        {
            // Rejects a body that failed binding or validation before the service is called,
            // returning the validation errors.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var r = await _wayfinderService.CreateWayfinderFromTemplate(parentId, parentModule, model);
                // The service result is mapped, not returned as is, so the client receives the
                // response-model shape.
                var h = _mapper.Map<WayfinderHeaderResponseModel>(r);
                return Ok(h);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in WayfinderController.Create");
                return BadRequest(e.Message);
            }
        }

        [HttpPost]
        [Route("import/{parentId}/{parentModule}")]
        public async Task<ActionResult<WayfinderHeaderResponseModel>> Import(int parentId, string parentModule, IFormFile file)
        {
            // The null test comes first, so Length is never read on a missing upload. An upload of
            // zero bytes is refused with the same message.
            if (file == null || file.Length == 0)
            {
                return BadRequest("The Wayfinder file must have content.");
            }

            // Only the file name is checked, not its content. The check is case-sensitive, so a
            // name such as "data.JSON" is rejected.
            if (!file.FileName.EndsWith(".json"))
            {
                return BadRequest("The Wayfinder file must be a JSON file.");
            }

            try
            {
                var result = await _wayfinderService.CreateWayfinderFromImportedFile(parentId, parentModule, file);
                var wfh = _mapper.Map<WayfinderHeaderResponseModel>(result);
                return Ok(wfh);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in Wayfindercontroller.Import");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// This endpoint is obsolete. Please use the CreateFromTemplate endpoint.
        /// </summary>
        [HttpPost]
        [Route("/api/wayfinder/{parentId}/{parentModule}")]
        [Obsolete("This endpoint is deprecated. Please use createFromTemplate endpoint.")]
        public async Task<ActionResult<WayfinderHeaderResponseModel>> Create(int parentId, string parentModule, [FromBody] WayfinderOptionsArray path)
        {
            HttpContext.Response.Headers.TryAdd("Warning", @"299 - ""Deprecated: This endpoint is obsolete. Please use createFromTemplate endpoint.""");
            try
            {
                // The service yields candidate locations for the requested path. They are tried in
                // order, and the first non-null created wayfinder wins, so later candidates are
                // never attempted. If every candidate yields null, the response is 400.
                var possiblePaths = _wayfinderService.GetPossibleWayfinderPathsForFile(path.Path);
                WayfinderHeaderResponseModel? foundWayfinder = null;

                foreach (var possiblePath in possiblePaths)
                {
                    var wf = await _wayfinderService.CreateWayfinderFromPathAsync(possiblePath, parentId, parentModule);

                    if (wf != null)
                    {
                        foundWayfinder = wf;
                        break;
                    }
                }

                return foundWayfinder != null
                    ? Ok(foundWayfinder)
                    : BadRequest($"Unable to find Wayfinder ${path.Path} in any of the expected locations.");
            }
            catch (Exception e)
            {
                _logger.LogError("Error in WayfinderController: {ExceptionMessage}", e.Message);
                return BadRequest("Unable to process Wayfinder file $" + e.Message);
            }
        }

        [HttpDelete("{wayfinderHeaderId}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<int>> Delete(int wayfinderHeaderId, CancellationToken cancellationToken)
        {
            try
            {
                // The caller's ClaimsPrincipal is passed to the service. A true result echoes the
                // id back with 200, and false becomes 400 naming the id.
                var status = await _wayfinderService.DeleteWayfinder(User, wayfinderHeaderId, cancellationToken);

                return status
                    ? Ok(wayfinderHeaderId)
                    : BadRequest($"Unable to delete Wayfinder ID {wayfinderHeaderId}");
            }
            catch (DbUpdateException)
            {
                // A DbUpdateException is reported as 404 without logging. This catch has to stay
                // ahead of the general catch below, which would otherwise take it.
                return NotFound("Wayfinder not found");
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Error in WayfinderController.Delete");
                return BadRequest(exception.Message);
            }
        }

        /// <summary>
        /// Gets all wayfinders for the specified resource, ordered by title.
        /// If none exist, return NotFound.
        /// </summary>
        [HttpGet]
        [Route("/api/wayfinder/getAllByParent/{parentId}/{parentModule}")]
        public async Task<ActionResult<List<WayfinderHeaderResponseModel>>> GetAllByParent(int parentId, string parentModule, CancellationToken cancellationToken)
        {
            try
            {
                var wfs = await _wayfinderService.GetWayfindersByParent(parentId, parentModule, cancellationToken);
                // The property pattern matches both a null list and an empty one. For example,
                // null or Count 0 both give 404, while Count 1 continues.
                if (wfs is not { Count: > 0 })
                    return NotFound();

                // Ordering happens here, in memory after the service returns, using the default
                // string comparison on DisplayTitle.
                var orderedWayfinders = wfs.OrderBy(x => x.DisplayTitle);
                var r = _mapper.Map<List<WayfinderHeaderResponseModel>>(orderedWayfinders);

                return Ok(r);

            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Error in WayfinderController.GetAllByParent");
                // Problem returns a problem-details body with status 400 and an empty type,
                // instead of the plain-text BadRequest used by other actions.
                return Problem(exception.Message, "", 400);
            }
        }
        /// <summary>
        /// Gets the Wayfinder instance for the specified resource.
        /// If none exist, return an empty result.
        /// </summary>
        [HttpGet]
        [Route("/api/wayfinder/getInstance/{parentId}/{parentModule}")]
        public async Task<ActionResult<WayfinderHeaderResponseModel>> GetInstance(int parentId, string parentModule, CancellationToken cancellationToken)
        {
            try
            {
                var wfs = await _wayfinderService.GetWayfindersByParent(parentId, parentModule, cancellationToken);

                if (!wfs.Any()) 
                    return Ok(null); //if we return NotFound, the client will throw a 404 error. This is a valid response, trying to keep all handled responses in 200 responses.

                // Only the first header from the list is used, and the rest are ignored.
                var wf = wfs.FirstOrDefault();

                // Reached only when the list is non-empty but its first element is null.
                if (wf == null)
                    return NotFound();

                // The full instance is loaded again by the header's Id, so the response is the
                // service's instance view, not the list entry.
                var wfInstance = await _wayfinderService.GetWayfinderInstanceById(wf.Id);
                return Ok(wfInstance);

            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Error in WayfinderController.GetAllByParent");
                return Problem(exception.Message, "", 400);
            }
        }

        /// <summary>
        /// Updates the Wayfinder directly.
        /// </summary>
        [HttpPut("{instanceId}")]
        public async Task<ActionResult> Update(int instanceId, [FromBody] ActivityData d, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                // The activity is written first and the instance is then re-read, so the response
                // reflects the stored state after the update.
                await _wayfinderService.UpdateInstanceActivity(instanceId, d);
                var wayfinderHeaderResponseModel = await _wayfinderService.GetWayfinderInstanceById(instanceId);
                return Ok(wayfinderHeaderResponseModel);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in WayfinderController.Update");
                return Problem(e.Message, "", 400);
            }
        }
        #endregion
    }
}
