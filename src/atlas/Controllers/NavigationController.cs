/*
 * Serves /api/navigation endpoints for a record identified by id and module name. One endpoint
 * returns per-child-module counts and the other returns one page of child records of a given
 * sub-module. Both actions pass route values to the navigation service, map its result with
 * AutoMapper and return 200 OK. Application errors become 422 without logging, and any other
 * exception is logged and returned as a 400 problem response.
 */
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Atlas.Controllers
{
    /// <summary>
    /// The route is absolute, and the action templates below append id, moduleName and optionally
    /// subModuleName.
    /// </summary>
    [Route("/api/navigation")]
    public class NavigationController : ControllerBase
    {
        private readonly INavigationService _navigationService;
        private readonly IMapper _mapper;
        private readonly ILogger<NavigationController> _logger;

        public NavigationController(IMapper mapper, INavigationService navigationService, ILogger<NavigationController> logger)
        {
            _navigationService = navigationService;
            _mapper = mapper;
            _logger = logger;
        }

        /// <summary>
        /// Parameters bind from the route template by name. A non-numeric id fails binding, so the
        /// ModelState check returns 400.
        /// </summary>
        [HttpGet("{id}/{moduleName}")]
        public async Task<ActionResult<List<NavigationCountsResponseModel>>> GetRecordChildrenCounts(int id, string moduleName)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                var counts = await _navigationService.GetCounts(id, moduleName);
                var responseResult =
                    _mapper.Map<List<NavigationCountsResponseModel>>(counts);

                return Ok(responseResult);
            }
            catch (ApplicationException ex)
            {
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in NavigationController.GetRecordChildrenCounts");
                // An unexpected failure is logged and returned as ProblemDetails with status 400,
                // the message as detail and empty title, type and instance.
                return Problem(detail: ex.Message, instance: "", statusCode: 400, title: "", type: "");
            }
        }

        /// <summary>
        /// pageSize and pageIndex come from the query string and default to 10 and 1, so
        /// /api/navigation/7/a/b asks for the first ten children. Both values are passed to the
        /// service unchecked.
        /// </summary>
        [HttpGet("{id}/{moduleName}/{subModuleName}")]
        public async Task<ActionResult<List<NavigationResponseModel>>> GetRecordChildren(int id, string moduleName, string subModuleName, [FromQuery] int pageSize = 10, [FromQuery] int pageIndex = 1)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                // Despite its name, counts holds the child records returned by GetChildren, which
                // are then mapped to NavigationResponseModel.
                var counts = await _navigationService.GetChildren(id, moduleName, subModuleName, pageSize, pageIndex);
                var responseResult =
                    _mapper.Map<List<NavigationResponseModel>>(counts);
                return Ok(responseResult);
            }
            catch (ApplicationException ex)
            {
                // Application errors give 422 with their message and are not logged.
                return UnprocessableEntity(ex.Message);
            }
            catch(Exception ex)
            {
                _logger.LogError(ex, "Error in NavigationController.GetRecordChildren");
                // This uses the same handling as GetRecordChildrenCounts: the error is logged,
                // then a ProblemDetails body with status 400 is returned.
                return Problem(detail: ex.Message, instance: "", statusCode: 400, title: "", type: "");
            }
        }
    }
}
