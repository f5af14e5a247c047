/*
 * Exposes ConMon deliverable records over HTTP under /api/conmonDeliverable. Each request goes to
 * the injected IConMonDeliverableService, and AutoMapper turns the returned entities into
 * ConMonDeliverableViewModel responses. Every action needs an authenticated user; the read actions
 * also admit the ReadOnly role, while create, batch create, update and delete do not. Each action
 * wraps its service call in try/catch, logs the failure and answers 400 with the exception
 * message, except where a specific exception or a null or false result becomes 404.
 */
using AutoMapper;
using Atlas.Application.Interfaces;
using System.ComponentModel.DataAnnotations;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.Utilities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.FeatureManagement;
using Microsoft.Extensions.Logging;
using Atlas.Application.Models;
using Microsoft.EntityFrameworkCore;
using Task = System.Threading.Tasks.Task;
using atlas.ViewModels;


namespace atlas.Controllers
{
    /// <summary>
    /// The class has no ApiController attribute, so failed model binding is not rejected
    /// automatically and each action checks ModelState itself. The class route applies only to
    /// Create, Update and Delete; the other actions give absolute routes.
    /// </summary>
    [Authorize]
    [Route("/api/conmonDeliverable")]
    public class ConmonDeliverablesController : Controller
    {
        /// <summary>
        /// Set once by dependency injection and only read afterwards, so the controller keeps no
        /// state of its own between requests.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<ConmonDeliverablesController> _logger;
        private readonly IConMonDeliverableService _conMonService;

        public ConmonDeliverablesController(
            IMapper mapper,
            IConMonDeliverableService conMonService,
            ILogger<ConmonDeliverablesController> logger)
        {
            _mapper = mapper;
            _logger = logger;
            _conMonService = conMonService;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/conmonDeliverable/getAllByParent/{intID}/{strModule}")]
        public async Task<ActionResult<List<ConMonDeliverableViewModel>>> GetAllByParent(int intID, string strModule)
        {
            try
            {
                // A null result would throw in Count() below and reach the catch, which answers
                // 400.
                var cmDeliverables = await _conMonService.GetAllByParent(intID, strModule);
                // With no matches the action still answers 200 with an empty list, never 404, so
                // clients can treat "none" and "some" alike.
                if (cmDeliverables.Count() > 0)
                {
                    var cmResult = _mapper.Map<List<ConMonDeliverableViewModel>>(cmDeliverables);
                    return Ok(cmResult);
                }
                else
                {
                    List<ConMonDeliverableViewModel> lstcm = new List<ConMonDeliverableViewModel>();

                    return Ok(lstcm);
                }


            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ConMonDeliverableController.GetAllByParent");
                return BadRequest(ex.Message);
            }

        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/conmonDeliverable/getAllByParentWithFileDetails/{intID}/{strModule}")]
        public async Task<ActionResult<IEnumerable<object>>> GetAllByParentWithFileDetails(int intID, string strModule)
        {
            // An intID segment that is not an integer, such as "abc", leaves a binding error here
            // and gets a 400 before the service is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The service builds this result and it is returned without mapping, so its JSON
                // shape is whatever objects the service produces.
                IEnumerable<object> lstResult = await _conMonService.GetAllByParentWithFileDetails(intID, strModule);
              
                return Ok(lstResult);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ConMonDeliverableController.GetAllByParentWithFileDetails");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<ConMonDeliverableViewModel>> Create([FromBody] ConMonDeliverableModel d)
        {
            // The body is checked against the data annotations on ConMonDeliverableModel before
            // anything is written.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var cm = await _conMonService.Create(d);
                // The client receives the entity the service created, mapped to the view model,
                // rather than the posted body.
                var cmResult = _mapper.Map<ConMonDeliverableViewModel>(cm);
                return Ok(cmResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ConMonDeliverableController.Create");
                return BadRequest(e.Message);
            }
        }
        /// <summary>
        /// ID comes from the URL and is passed alongside the body; this action does not compare it
        /// with any id in the body.
        /// </summary>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<ConMonDeliverableViewModel>> Update(int ID, [FromBody] ConMonDeliverableModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var cm = await _conMonService.Update(ID, d);
                return Ok(_mapper.Map<ConMonDeliverableViewModel>(cm));
            }
            catch (ValidationException ex)
            {
                // ValidationException is caught before the general handler, so validation failures
                // are logged at Information level rather than as errors.
                _logger.LogInformation(ex, "Record Validation failed");
                return BadRequest(ex.Message);
            }
            catch (ApplicationException ex)
            {
                _logger.LogInformation(ex, "Error when updating the record");
                // The check is case-sensitive: a message containing "not found" gives 404, but one
                // saying "Not Found" falls through to 400.
                if (ex.Message.Contains("not found"))
                {
                    return NotFound(ex.Message);
                }
                else
                {
                    return BadRequest(ex.Message);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ConMonDeliverableController.Update");
                return BadRequest(ex.Message);
            }
        }
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        [Route("/api/conmonDeliverable/batchCreate")]
        public async Task<ActionResult<ConmonDeliverables[]>>BatchCreate([FromBody] ConMonDeliverableModel[] cm)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The caller's identity name goes to the service with the whole array, so the
                // service receives the batch in a single call.
                await _conMonService.BatchCreate(User.Identity.Name, cm);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ConMonDeliverableController.BatchCreate");
                return BadRequest(e.Message);
            }

            // The response repeats the posted array as received, not records read back from the
            // service.
            return Ok(cm);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/conmonDeliverable/find/{intID}")]
        public async Task<ActionResult<ConMonDeliverableViewModel>> Find(int intID)
        {
            try
            {
                var cm = await _conMonService.Find(intID);
                // A missing record gives a bare 404 with no body.
                if (cm is null)
                {
                    return NotFound();
                }

                var cmResult = _mapper.Map<ConMonDeliverableViewModel>(cm);
                return Ok(cmResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ConMonDeliverableController.Find");
                return BadRequest(e.Message);
            }
        }
        /// <summary>
        /// ASP.NET Core binds the CancellationToken to the request's abort signal, so a client
        /// disconnect can cancel the service call.
        /// </summary>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            try
            {
                var isDeleted = await _conMonService.Delete(ID, cancellationToken);
                // The service signals "nothing deleted" by returning false; that becomes 404,
                // while success echoes the deleted ID.
                if (isDeleted)
                {
                    return Ok(ID);
                }
                else
                {
                    return NotFound();
                }
                    
            }
            catch (DbUpdateException e) when (e.Message is "Record Id not valid for update" or "Record not found in database")
            {
                var msg = e.Message;
                // Only the service's own two messages are caught here: the invalid id maps to 400 and
                // the missing record to 404. Any other database update error (a foreign-key or
                // concurrency conflict) goes to the catch below, which logs it and answers 400.
                if (msg == "Record Id not valid for update")
                {
                    return BadRequest("Invalid ID provided for deleting the record.");
                }
                return NotFound("Record not found");            
            }
            catch (Exception e)
            {
                // This catch also receives database update errors whose message is not one of the
                // two handled above.
                _logger.LogError(e, "Error in ConMonDeliverableController.Delete");
                return BadRequest(e.Message);
            }
        }
    }
}
