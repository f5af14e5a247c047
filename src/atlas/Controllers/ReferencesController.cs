/*
 * Provides create, read, update and delete endpoints for reference records attached to a parent
 * item, identified by a parent id and a module name string. Each action first resolves the
 * caller's tenant from the identity name through IUserService. Queries filter References rows by
 * that tenant, and new rows are stamped with it. Create and Update run the model-state check and
 * then Validate, where an empty string means the input passed. A successful create or edit writes
 * an audit entry through IHistoryService after SaveChangesAsync has completed; delete writes none.
 */
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Because the authorization attribute sits on the class, every action requires an
    /// authenticated caller, and User.Identity.Name is read without further checks.
    /// </summary>
    [Authorize]
    [Route("/api/references")]
    public class ReferencesController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;
        private readonly IHistoryService _historyService;

        public ReferencesController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
                                  IValidatorService validatorService, IHistoryService historyService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
            this._historyService = historyService;
        }

        // GET api/references/getAllByParent
        [HttpGet]
        [Route("/api/references/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<ReferenceViewModel>>> GetAllByParent(int intParentID, string strModule)
        {

            int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Rows must match the tenant, the parent id and the exact parent module string, and
            // are sorted by title. Tracking is off because the rows are only read and mapped.
            var result = await this.context.References.AsNoTracking()
                                      .Where(x => x.TenantsId == tenantId)
                                      .Where(t => t.ParentID == intParentID && t.ParentModule == strModule)
                                      .OrderBy(s => s.Title).ToListAsync();
            // When nothing matches, the caller still gets a 200 with an empty list, not a 404.
            if (result.Count > 0)
            {
                var references = this.mapper.Map<List<ReferenceViewModel>>(result);
                return Ok(references);
            }
            else
                return Ok(new List<ReferenceViewModel>());
        }

        // POST api/references
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] ReferenceCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validate concatenates every failure message, so the request proceeds only when no
            // check added any text.
            string validationResult = Validate(d);

            if (validationResult == string.Empty)
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);
                var reference = new References();
                // A UUID supplied by the client is kept; otherwise a new GUID string is generated.
                if (string.IsNullOrEmpty(d.UUID))
                {
                    reference.UUID = Guid.NewGuid().ToString();
                }
                else
                {
                    reference.UUID = d.UUID;
                }
                reference.IsPublic = d.IsPublic;
                reference.IdentificationNumber = d.IdentificationNumber;
                reference.Title = d.Title;
                reference.Description = d.Description;
                reference.Version = d.Version;
                reference.DatePublished = d.DatePublished;
                reference.ReferenceType = d.ReferenceType;
                reference.Link = d.Link;
                reference.ParentID = d.ParentID;
                reference.ParentModule = d.ParentModule;
                // Creation and last-update stamps both come from the UTC clock, and the same user
                // id fills both the creator and the updater fields.
                reference.DateCreated = DateTime.UtcNow;
                reference.DateLastUpdated = DateTime.UtcNow;
                reference.CreatedById = strUser;
                reference.LastUpdatedById = strUser;
                reference.TenantsId = tenantId;
                this.context.References.Add(reference);
                await this.context.SaveChangesAsync();
                // The audit entry is written only after the save succeeds. If SaveChangesAsync
                // throws, no audit is logged.
                await this._historyService.CreateAuditLog(reference.ParentModule, reference.ParentID, "Save Reference");
                // The saved entity itself is returned, including the Id assigned by the database.
                return Ok(reference);
            }
            return BadRequest(validationResult);
        }

        // PUT api/references/:ID
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] ReferenceCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Only the body Id's sign is checked here. The row to change is found by the route ID
            // together with the tenant.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            string validationResult = Validate(d);

            if (validationResult == string.Empty)
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

                var reference = await context.References
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id).FirstOrDefaultAsync();

                // A row that exists under another tenant also yields a 404, because the tenant
                // filter removes it.
                if (reference == null)
                {
                    return NotFound();
                }

                // An empty UUID in the body replaces the stored UUID with a newly generated one
                // rather than keeping the old value.
                if (string.IsNullOrEmpty(d.UUID))
                {
                    reference.UUID = Guid.NewGuid().ToString();
                }
                else
                {
                    reference.UUID = d.UUID;
                }
                reference.IsPublic = d.IsPublic;
                reference.IdentificationNumber = d.IdentificationNumber;
                reference.Title = d.Title;
                reference.Description = d.Description;
                reference.Version = d.Version;
                reference.DatePublished = d.DatePublished;
                reference.ReferenceType = d.ReferenceType;
                reference.Link = d.Link;
                reference.ParentID = d.ParentID;
                reference.ParentModule = d.ParentModule;
                reference.DateLastUpdated = DateTime.UtcNow;
                // CreatedById and DateCreated are left untouched, so an edit changes only the
                // last-update stamp and user.
                reference.LastUpdatedById = strUser;

                context.References.Update(reference);

                await context.SaveChangesAsync();

                await this._historyService.CreateAuditLog(reference.ParentModule, reference.ParentID, "Edit Reference");
                // The request body is echoed back, not the updated entity.
                return Ok(d);
            }
            return BadRequest(validationResult);
        }

        /// <summary>
        /// NonAction keeps this public helper from being routed as an endpoint, and the ApiExplorer
        /// setting hides it from API descriptions.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ReferenceCreateModel r)
        {
            string message = string.Empty;
            // The parent validator's output is appended first, so parent messages come before the
            // field messages.
            message = message + _validatorService.ValidateParent(r.ParentID, r.ParentModule);

            // A title made only of whitespace counts as missing. For example, a blank title and a
            // blank reference type add "Title is required.\nReference Type is required.\n" after
            // any parent message.
            if (string.IsNullOrEmpty(r.Title.Trim())) { message = message + "Title is required." + '\n'; }
            if (string.IsNullOrEmpty(r.ReferenceType.Trim())) { message = message + "Reference Type is required." + '\n'; }
            return message;
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            var reference = await context.References.
                Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (reference == null)
            {
                return NotFound();
            }

            // The row is removed directly, with no audit entry, and the 200 response carries only
            // the deleted ID.
            context.Remove(reference);
            await context.SaveChangesAsync();

            return @Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The creator and last-updater navigation rows are loaded in the same query. The
            // result is untracked because it is only mapped for output.
            var reference = await context.References
                                .Where(d => d.Id == intID && d.TenantsId == tenantId)
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy).AsNoTracking()
                                .FirstOrDefaultAsync();
            if (reference == null)
            {
                return NotFound();
            }
            var mREference = this.mapper.Map<ReferenceViewModel>(reference);
            return Ok(mREference);
        }
    }
}
