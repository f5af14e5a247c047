/*
 * Exposes tenant-scoped REST endpoints for control tests. Each action other than Delete first
 * resolves the caller's tenant from the signed-in user name, then reads or writes rows of that
 * tenant through the shared database context. Create, BatchCreate and Update run the body through
 * Validate before building or changing an entity. Reads map entities to view models through
 * AutoMapper. Delete is handed to the control test service, which reports whether a row was
 * removed.
 */
using Microsoft.AspNetCore.Mvc;
using atlas.Models;
using AutoMapper;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Atlas.Models;
using System;
using Microsoft.AspNetCore.Hosting.Server;
using Atlas.Application.Interfaces;
using Atlas.Application.Entities;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, because the tenant and user ids are looked up from
    /// User.Identity.Name.
    /// </summary>
    [Route("/api/controltests")]
    [Authorize]
    public class ControlTestsController : Controller
    {
        /// <summary>
        /// Shared database context; BatchCreate depends on it queuing several additions before one
        /// save.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly ILogger<ControlTestsController> _logger;
        private readonly IControlTestsService _controlTestService;
        /// <summary>
        /// Supplies the caller's user id for the warning logged when a delete is refused.
        /// </summary>
        private readonly RequestContext _requestContext;

        public ControlTestsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, ILogger<ControlTestsController> logger, IControlTestsService controlTestService, RequestContext requestContext)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _logger = logger;
            _controlTestService = controlTestService;
            _requestContext = requestContext;
        }

        [HttpGet]
        [Route("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            // The tenant filter on the next query keeps other tenants' rows unreachable even when
            // the id exists.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // No-tracking read that loads both user navigations for the view model;
            // SingleOrDefault expects at most one matching row.
            var t = context.ControlTests.AsNoTracking().Include(t => t.CreatedBy).Include(t => t.LastUpdatedBy).Where(x => x.TenantsId == tenantId && x.Id == intID).SingleOrDefault();
            if (t == null)
            {
                return NotFound();
            }
            ControlTestViewModel o = mapper.Map<ControlTestViewModel>(t);
            return Ok(o);
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] ControlTestCreateModel d)
        {
            // Model binding errors are returned before any lookups or writes take place.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            IActionResult response;
            // An empty string from Validate means the model passed; otherwise it holds the
            // newline-separated messages.
            string strErrors = Validate(d);
            if (strErrors == String.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                ControlTest t = new ControlTest();
                t.TenantsId = tenantId;
                t.CreatedById = strUser;
                t.LastUpdatedById = strUser;
                t.TestCriteria = d.TestCriteria;
                t.ParentTestPlanId = d.ParentTestPlanId;
                // Creation and last-update stamps are both set in UTC.
                t.DateCreated = DateTime.UtcNow;
                t.DateLastUpdated = DateTime.UtcNow;
                // A parent id of 0 means no parent and is stored as null, so 0 becomes null while
                // 5 stays 5; the control parent on the next line follows the same rule.
                t.ParentRequirementId = d.ParentRequirementId == 0 ? null : d.ParentRequirementId;
                t.ParentControlId = d.ParentControlId == 0 ? null : d.ParentControlId;
                // A caller-supplied UUID is kept; a null or empty one is replaced with a new GUID
                // string.
                t.UUID = !string.IsNullOrEmpty(d.UUID) ? d.UUID : Guid.NewGuid().ToString();
                try
                {
                    context.ControlTests.Add(t);
                    await context.SaveChangesAsync();
                    // Returns the saved entity, including the id the database generated.
                    return Ok(t);
                }
                catch (Exception e)
                {
                    // The full exception is logged, and the client receives only a generic problem
                    // response.
                    _logger.LogError(e.ToString());
                    return Problem("ERROR: Unable to save control test.  Please check logs for more information.");
                }
            }
            else
            {
                response = BadRequest(strErrors);
            }
            return response;
        }

        [HttpPost]
        [Route("/api/controltests/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] ControlTestCreateModel[] newArray)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // The tenant and user are resolved once and reused for every item in the array.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            foreach (ControlTestCreateModel d in newArray)
            {
                // The first invalid item ends the request with its errors; SaveChangesAsync is
                // never reached, so no item from the array is saved.
                string strErrors = Validate(d);
                if (strErrors == String.Empty)
                {
                    ControlTest t = new ControlTest();
                    t.TenantsId = tenantId;
                    t.CreatedById = strUser;
                    t.LastUpdatedById = strUser;
                    t.DateCreated = DateTime.UtcNow;
                    t.DateLastUpdated = DateTime.UtcNow;
                    t.TestCriteria = d.TestCriteria;
                    t.ParentTestPlanId = d.ParentTestPlanId;
                    t.ParentRequirementId = d.ParentRequirementId == 0 ? null : d.ParentRequirementId;
                    t.ParentControlId = d.ParentControlId == 0 ? null : d.ParentControlId;
                    t.UUID = !string.IsNullOrEmpty(d.UUID) ? d.UUID : Guid.NewGuid().ToString();
                    try
                    {
                        context.ControlTests.Add(t);
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(e.ToString());
                        return Problem("ERROR: Unable to update control test.  Please check logs for more information.");
                    }
                }
                else
                {
                    return BadRequest(strErrors);
                }
            }
            try
            {
                await context.SaveChangesAsync();
                // Returns the input array as received, not the saved entities, so generated ids
                // are not included.
                return Ok(newArray);
            }
            catch (Exception e)
            {
                _logger.LogError(e.ToString());
                return Problem("ERROR: Unable to update control test.  Please check logs for more information.");
            }
        }

        [HttpPut]
        [Route("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] ControlTestCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // This checks the Id in the body, but the record loaded below is chosen by the route
            // ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            IActionResult response;
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Loads a tracked entity limited to the caller's tenant; a missing row or one from
            // another tenant both give 404.
            ControlTest? t = await context.ControlTests.Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (t == null)
            {
                return NotFound();
            }
            else
            {
                string strErrors = Validate(d);
                if (strErrors == String.Empty)
                {
                    // Only the test criteria, the parent test plan and the update stamps change;
                    // the parent requirement, parent control and UUID stay as they were.
                    t.DateLastUpdated = DateTime.UtcNow;
                    t.LastUpdatedById = strUser;
                    t.TestCriteria = d.TestCriteria;
                    t.ParentTestPlanId = d.ParentTestPlanId;
                    try
                    {
                        context.ControlTests.Update(t);
                        await context.SaveChangesAsync();
                        // Returns the request body rather than the updated entity.
                        return Ok(d);
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(e.ToString());
                        return Problem("ERROR: Unable to update control test.  Please check logs for more information.");
                    }
                }
                else
                {
                    response = BadRequest(strErrors);
                }
            }
            return response;
        }

        /// <summary>
        /// Hidden from routing and API docs so it can serve as a plain helper for the create and
        /// update actions.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ControlTestCreateModel ctrl)
        {
            string strMessage = String.Empty;
            // The criteria is trimmed first, so a value of only whitespace counts as missing.
            if (String.IsNullOrEmpty(ctrl.TestCriteria.Trim()))
            {
                strMessage += "Test criteria is required.\n";
            }
            return strMessage;
        }

        [HttpDelete("{ID}")]
        public async Task<ActionResult<int>> Delete(int ID)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            try
            {
                // The service returns false when nothing was deleted, which becomes 404.
                var result = await _controlTestService.Delete(ID);
                if (result)
                {
                    return Ok(ID);
                }
                return NotFound();
            }
            catch (UnauthorizedAccessException ex)
            {
                // An access refusal from the service is logged as a warning with the caller's id
                // and returned as 401.
                _logger.LogWarning(ex, "Unauthorized Access Attempt on Issue #{IssueId} by #{UserId}", ID, _requestContext.UserId);
                return Unauthorized();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ControlTestsController.Delete");
                // Any other failure is logged and reported as 400 with a fixed message.
                return BadRequest("Failed to delete the control test record.");
            }
        }

        [HttpGet]
        [Route("/api/controltests/getByControl/{intControl}")]
        public async Task<Object> GetByControl(int intControl)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Returns the caller's tests under one parent control; if none match, the list is
            // empty rather than a 404.
            List<ControlTest>? t = await context.ControlTests.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentControlId == intControl).ToListAsync();
            List<ControlTestViewModel> o = mapper.Map<List<ControlTestViewModel>>(t);
            return o;
        }

        [HttpGet]
        [Route("/api/controltests/getByRequirement/{intREQ}")]
        public async Task<Object> GetByRequirement(int intREQ)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Same as GetByControl, but filters on the parent requirement id.
            List<ControlTest>? t = await context.ControlTests.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentRequirementId == intREQ).ToListAsync();
            List<ControlTestViewModel> o = mapper.Map<List<ControlTestViewModel>>(t);
            return o;
        }
    }
}
