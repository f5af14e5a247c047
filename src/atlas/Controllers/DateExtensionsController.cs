/*
 * Exposes tenant-scoped endpoints to list, create, update, delete and fetch date extension
 * records, each linked to a parent item by an id and a module string. Every action first resolves
 * the caller's tenant through the user service from the authenticated user name, and every query
 * filters on that tenant, so another tenant's records read as missing. Create and Update share
 * Validate, which only demands a non-blank justification. Reads return mapped view models, while
 * writes return the entity itself.
 */
using System.Data;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Date Extensions API Endpoints
    /// </summary>
    [Authorize]
    [Route("/api/dateExtensions")]
    public class DateExtensionsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        /// <summary>
        /// Turns the identity name into the tenant and user id that scope and stamp every record.
        /// </summary>
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public DateExtensionsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }

        [HttpGet]
        [Route("/api/dateExtensions/getAllByParent/{intID}/{strModule}")]
        public async Task<ActionResult<List<DateExtensionViewModel>>> GetAllByParent(int intID, string strModule)
        {
            var strName = User.Identity.Name;
            var tenantId = await userSvc.GetUserTenantByUserName(strName);

            // Untracked read, since the list is only mapped and returned; a row must match tenant,
            // parent id and module string, and rows come oldest first by creation time.
            var lst = await context.DateExtensions.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.ParentId == intID && x.ParentModule == strModule)
                .OrderBy(s => s.DateCreated)
                .ToListAsync();

            if (lst.Count > 0)
            {
                var lstR = mapper.Map<List<DateExtensionViewModel>>(lst);
                return Ok(lstR);
            }

            // An empty match still answers 200 with an empty list rather than NotFound.
            return Ok(new List<DateExtensionViewModel>());
        }         

        // POST: DateExtension
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] DateExtensionCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // An empty string means valid; any other text is the joined error messages sent back
            // as the BadRequest body.
            var strValidationResult = Validate(d);

            if (strValidationResult == string.Empty)
            {
                var strName = User.Identity.Name;
                var tenantId = await userSvc.GetUserTenantByUserName(strName);

                var strUser = await userSvc.GetUserIdByUserName(strName);

                // Tenant, creator and timestamps come from the caller and the server clock in UTC,
                // never from the request body; creator and last updater start as the same user.
                var dt = new DateExtensions
                {
                    IsPublic = d.IsPublic,
                    OriginalDate = d.OriginalDate,
                    RequestedDate = d.RequestedDate,
                    Justification = d.Justification,
                    ParentId = d.ParentId,
                    ParentModule = d.ParentModule,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };

                context.DateExtensions.Add(dt);

                await context.SaveChangesAsync();

                return Ok(dt);
            }

            return BadRequest(strValidationResult);
        }

        // PUT: Date Extension
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] DateExtensionCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validation runs first, but a body Id of zero or less is reported before any
            // validation message.
            var strValidationResult = Validate(d);

            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strValidationResult == string.Empty)
            {
                var strName = User.Identity.Name;
                var tenantId = await userSvc.GetUserTenantByUserName(strName);
                var strUser = await userSvc.GetUserIdByUserName(strName);


                // The record is looked up by the route ID, not the body Id, and only within the
                // caller's tenant, so a record of another tenant yields NotFound.
                var c = await context.DateExtensions
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (c == null)
                    return NotFound();

                // Creation date, creator and tenant are kept; every other editable field,
                // including the parent link, is overwritten from the body.
                c.IsPublic = d.IsPublic;
                c.OriginalDate = d.OriginalDate;
                c.RequestedDate = d.RequestedDate;
                c.Justification = d.Justification;
                c.ParentId = d.ParentId;
                c.ParentModule = d.ParentModule;
                c.DateLastUpdated = DateTime.UtcNow;
                c.LastUpdatedById = strUser;

                context.DateExtensions.Update(c);

                await context.SaveChangesAsync();

                return Ok(c);
            }

            return BadRequest(strValidationResult);
        }        

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(DateExtensionCreateModel r)
        {
            var result = string.Empty;

            // Null, empty or whitespace-only text fails, so "  " trims to "" and adds the message;
            // each failed rule appends one line ending in a newline.
            if (string.IsNullOrEmpty(r.Justification?.Trim()))
            {
                result += "Justification is required.\n";
            }

            return result;
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // As elsewhere, a record outside the caller's tenant is reported as NotFound instead
            // of being deleted.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var c = await context.DateExtensions
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (c == null)
                return NotFound();

            context.Remove(c);

            await context.SaveChangesAsync();

            // Success echoes the deleted ID rather than the removed record.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Loads the creator and last updater navigations so the mapper can use them in the
            // view model.
            var model = await context.DateExtensions.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (model == null)
                return NotFound();

            var mapped = mapper.Map<DateExtensionViewModel>(model);

            return Ok(mapped);
        }
    }
}
