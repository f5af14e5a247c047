/*
 * Exposes one authorized POST endpoint that asks the smart-activity service to process wayfinder
 * smart activities for a parent and returns the service result unmapped. An
 * InvalidOperationException from the service is logged as a warning and returned as 404. Other
 * exceptions are logged as errors and returned as 400.
 */
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

using Microsoft.Extensions.Logging;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/wayfinderSmartActivity")]
    public class WayfinderSmartActivityController : Controller
    {
        /// <summary>
        /// The logger's category is WayfinderController, so entries from this class are grouped
        /// under that category.
        /// </summary>
        private readonly ILogger<WayfinderController> _logger;
        private readonly IWayfinderSmartActivityService _wayfinderSmartActivityService;


        public WayfinderSmartActivityController(ILogger<WayfinderController> logger, IWayfinderSmartActivityService wayfinderSmartActivityService) 
        {
            _logger = logger;
            _wayfinderSmartActivityService = wayfinderSmartActivityService;
        }

        /// <summary>
        /// The route takes the module before the id, the reverse of WayfinderController's routes.
        /// </summary>
        [HttpPost("processSmartActivities/{parentModule}/{parentId}")]
        public async Task<ActionResult<WayfinderHeaderResponseModel>> ProcessSmartActivities(string parentModule, int parentId, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                
                return BadRequest("Invalid model");
            }

            try
            {
                var wfh = await _wayfinderSmartActivityService.ProcessWayfinderSmartActivities(parentId, parentModule, cancellationToken);
                return Ok(wfh);
            }
            catch (InvalidOperationException ex)
            {
                // This catch must precede the general one, or business-rule failures would be
                // reported as 400 errors.
                _logger.LogWarning(ex, "Business logic error in WayfinderSmartActivityController.ProcessSmartActivities");
                return NotFound(ex.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in WayfinderSmartActivityController.ProcessSmartActivities");
                return BadRequest(e.Message);
            }
        }
    }
}
