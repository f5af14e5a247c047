/*
 * Serves the role-based access endpoints under /api/rbac by handing the route's module and parent
 * ids, and where the service takes it the caller's identity name, to the injected IRbacService.
 * Most actions return the service result unchanged with a 200. Only GetAccessLevels checks the
 * model state, maps its result through AutoMapper and turns exceptions into a logged 400. The
 * class-level cache settings forbid storing any of these responses, so clients and proxies fetch
 * permission answers fresh on each request.
 */
using Atlas.ResponseModels;
using Atlas.Application.Models;
using atlas.Helpers;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    [Route("/api/rbac")]
    [ResponseCache(
        NoStore = true,
        Location = ResponseCacheLocation.None,
        Duration = 0
        )]
    public sealed class RbacController(
        IMapper mapper,
        IRbacService rbacService,
        ILogger<RbacController> logger
        ) : Microsoft.AspNetCore.Mvc.Controller
    {
        private readonly Atlas.ServiceContracts.IRbacService _rbacService = rbacService;
        private readonly IMapper _mapper = mapper;
        private readonly ILogger<RbacController> _logger = logger;

        /// <summary>
        /// Gets the access levels for the moduleId set and the permissions in the AccessPermissionModel
        /// </summary>
        [Authorize]
        [HttpPost]
        [Route("/api/access/GetLevels")]
        public async Task<ActionResult<List<AccessPermissionResponseModel>>> GetAccessLevels([FromBody] List<AccessPermissionModel> entities, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {

                // The service result is mapped into response models before returning, unlike the
                // other actions, which pass the service output straight through.
                var response = await this._rbacService.GetAccessLevels(entities, cancellationToken);
                return Ok(this._mapper.Map<List<AccessPermissionResponseModel>>(response));
            }
            catch (Exception e)
            {
                // Any exception is caught here, including a cancellation from the token. It is
                // logged with its stack trace, and only its message goes back to the client as a
                // 400.
                this._logger.LogError(e, "Error in RbacController.GetAccessLevels");
                return BadRequest(e.Message);
            }

        }

        [Authorize]
        [HttpGet("{intModuleId}/{intParentId}")]
        public async Task<ActionResult<List<RbacResponseModel>>> GetRbacRecords(int intModuleId, int intParentId, CancellationToken cancellationToken)
        {
            // The generic argument atlas.Models.rbac picks the entity type the service works with.
            // The same type is passed to the create, delete and public-flag calls below.
            var response = await _rbacService.GetRbacRecordsFor<atlas.Models.rbac>(intModuleId, intParentId, cancellationToken: cancellationToken);

            return Ok(response);
        }

        /// <summary>
        /// The caller needs any one of the three listed roles. Creation runs over GET, with all
        /// four values taken from the route and no cancellation token.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager")]
        [HttpGet("add/{intModuleId}/{intParentId}/{intGroupId}/{intPermissionType}")]
        public async Task<IActionResult> CreateRbacRecord(int intModuleId, int intParentId,
                                                          int intGroupId, int intPermissionType)
        {
            var response = await _rbacService.CreateRbacRecordFor<atlas.Models.rbac>(intModuleId, intParentId,
                                                                                     intGroupId, intPermissionType);

            return Ok(response);
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager")]
        [HttpDelete("{intModuleId}/{intParentId}/{intRbacId}")]
        public async Task<IActionResult> DeleteRbacRecord(int intModuleId, int intParentId, int intRbacId)
        {
            // The caller's identity name travels with the ids, so the service gets both the record
            // to remove and who asked.
            var response = await _rbacService.DeleteRbacRecordFor<atlas.Models.rbac>(intModuleId, intParentId, intRbacId, User.Identity!.Name!);
            return Ok(response);
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager")]
        [HttpGet("public/{intModuleId}/{intParentId}/{isPublic}")]
        public async Task<IActionResult> SetIsPublic(int intModuleId, int intParentId, int isPublic)
        {
            // Only the route value 1 means public. Any other number, for example 0 or 2, is passed
            // as false.
            var response = await _rbacService.SetIsPublicFor<atlas.Models.rbac>(intModuleId, intParentId, isPublic == 1, User.Identity!.Name!);
            return Ok(response);
        }

        [Authorize]
        [HttpGet("detail/{intModuleId}/{intParentId}")]
        public async Task<IActionResult> GetRbacDetailPerUser(int intModuleId, int intParentId)
        {
            var response = await _rbacService.GetRbacDetailPerUser(intModuleId, intParentId, User.Identity!.Name!);

            return Ok(response);
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager")]
        [HttpGet("reset/{moduleId}/{parentId}")]
        public async Task<IActionResult> ResetRbacRecords(int moduleId, int parentId)
        {
            // The numeric module id is turned into a CLR type through ModuleDefinition. That type
            // then drives the non-generic PropagatePermissionsFor call instead of a fixed generic
            // argument.
            Type ParentObject = ModuleDefinition.GetModuleTypeForId(moduleId);

            // Call on the service to reset the permissions
            var response = await _rbacService.PropagatePermissionsFor(ParentObject, parentId);

            return Ok(response);
        }
    }
}
