/*
 * Exposes create, update, delete and lookup endpoints for categorization answers, all limited to
 * the caller's tenant. Each action first gets the tenant from the signed-in user name through the
 * user service, then uses the database context. Create stamps new rows with that tenant. Update,
 * Delete, Find, FindByParent and Get filter every query by it, so a record owned by another tenant
 * behaves as if it did not exist. Create and Update share Validate, which returns an empty string
 * when the input passes and a list of messages otherwise.
 */
using atlas.Models;
using Asp.Versioning;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement.Mvc;
using Microsoft.FeatureManagement;
using Atlas.Entities;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// This attribute sits on the class, so every action here needs one of the three listed roles.
    /// </summary>
    [Authorize(Roles = "Administrator, Maintainer, SecurityPlanUser")]
    [Route("/api/categorizationAnswer")]
    public class CategorizationAnswerController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IUserService userSvc;
        private readonly IMapper mapper;
        private readonly ILogger<CategorizationAnswerController> _logger;
        public CategorizationAnswerController(
            ATLASDbContext context, IUserService userSvc, IMapper mapper, ILogger<CategorizationAnswerController> logger
        )
        {
            this.context = context;
            this.userSvc = userSvc;
            this.mapper = mapper;
            this._logger = logger;
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] CategorizationAnswerCreateModel d)
        {
            // The tenant comes from the user service, not the request body, so a client cannot
            // pick which tenant the new answer is stored under.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);
            var user = await userSvc.GetUserByUserName(User.Identity.Name, default);

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // An empty string from Validate means success; any other value is sent to the client
            // as the 400 body.
            string strError = Validate(d);
            if (strError == string.Empty)
            {
                var c = new CategorizationAnswers();
                c.TenantsId = tenantId;
                c.InstanceId = d.InstanceId;
                c.QuestionId = d.QuestionId;
                c.Applicable = d.Applicable;
                context.CategorizationAnswers.Add(c);
                await context.SaveChangesAsync();
                // Returns the entity itself, unlike Update and Find, which return the mapped view
                // model.
                return Ok(c);
            }
            return BadRequest(strError);
        }

        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] CategorizationAnswerCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);
            var user = await userSvc.GetUserByUserName(User.Identity.Name, default);

            // Filtering by both Id and tenant means an answer owned by another tenant comes back
            // null, and the caller gets 404 just as for a missing Id.
            var c = await context.CategorizationAnswers.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (c is null)
            {
                return NotFound();
            }

            // Validation runs after the lookup, so a missing record returns 404 before any input
            // errors are reported.
            string strError = Validate(d);

            // Check if the ID is valid
            if (d.Id <= 0)
            {
                // Only the body's Id is tested here. The row being changed was already chosen by
                // the route ID, and the body Id is not copied onto it.
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strError == string.Empty)
            {
                // Only the instance, the question and the applicable flag are copied. The stored
                // tenant is kept, so an update cannot move an answer to another tenant.
                c.InstanceId = d.InstanceId;
                c.QuestionId = d.QuestionId;
                c.Applicable = d.Applicable;

                // A failed save is logged in full and returned as a generic 500 message without
                // the exception details.
                try
                {
                    context.CategorizationAnswers.Update(c);
                    await context.SaveChangesAsync();
                    return Ok(mapper.Map<CategorizationAnswerViewModel>(c));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex.ToString());
                    return StatusCode(500, "An error occurred while saving the record.");
                }
            }
            return BadRequest(strError);
        }

        /// <summary>
        /// NonAction stops this public helper from being routed as an endpoint, and the explorer
        /// setting hides it from the API description.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(CategorizationAnswerCreateModel ct)
        {
            // Errors build up instead of returning on the first one. A body with both ids at zero
            // gets "Categorization Instance is required.\nQuestion is required.\n".
            string strError = string.Empty;

            if (ct.InstanceId <= 0)
            {
                strError += "Categorization Instance is required.\n";
            }

            if (ct.QuestionId <= 0)
            {
                strError += "Question is required.\n";
            }

            return strError;
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);

            var c = await context.CategorizationAnswers.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (c is null)
            {
                return NotFound();
            }
            // The entity removed is the one just loaded with the tenant filter, so the route ID
            // alone cannot delete another tenant's row. The response echoes that ID.
            context.Remove(c);
            await context.SaveChangesAsync();
            return Ok(ID);
        }

        [HttpGet("{ID}")]
        public async Task<IActionResult> Find(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);

            // AsNoTracking fits this read-only lookup, and Include loads the related question so
            // the mapper has it available.
            var c = await context.CategorizationAnswers
                .AsNoTracking()
                .Include(x => x.Question)
                .Where(x => x.Id == ID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (c is null)
            {
                return NotFound();
            }

            var mapped = mapper.Map<CategorizationAnswerViewModel>(c);

            return Ok(mapped);
        }

        [HttpGet]
        [Route("/api/categorizationAnswer/findByParent/{intID}")]
        public async Task<IEnumerable<CategorizationAnswerViewModel>> FindByParent(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);

            // Returns every answer of the given instance for the caller's tenant. An unknown
            // instance, or one from another tenant, gives an empty list rather than 404.
            var c = await context.CategorizationAnswers
                .AsNoTracking()
                .Include(x => x.Question)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.InstanceId == intID)
                .ToListAsync();

            return mapper.Map<List<CategorizationAnswerViewModel>>(c);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<CategorizationAnswerViewModel> Get(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);

            var c = await context.CategorizationAnswers
                .AsNoTracking()
                .Include(x => x.Question)
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (c is null)
            {
                return null;
            }

            var mapped = mapper.Map<CategorizationAnswerViewModel>(c);

            return mapped;
        }
    }
}
