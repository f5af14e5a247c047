/*
 * Provides create, read, update and delete endpoints for tool records attached to a parent record
 * of a given module, scoped to the caller's tenant. Create and Update first check model state and
 * then call Validate, which concatenates error messages; an empty string means the input passed.
 * Create stamps tenant, user and UTC times on the server side. Update loads a tracked entity by
 * route ID within the tenant and overwrites only the editable fields. Reads use no-tracking
 * queries.
 */
using atlas.Models;
using Atlas.Domain;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/tools")]

    public class ToolsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        /// <summary>
        /// Used only by Validate to check that the parent id and module refer to a valid parent.
        /// </summary>
        private readonly IValidatorService _validatorService;

        public ToolsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

        [HttpGet]
        [Route("/api/tools/getAllByParent/{intParentID}/{strModule}")]

        public async Task<ActionResult<List<ToolsViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Unlike the time-travel lookup, module uses plain equality with no lowering, so case
            // handling depends on the database comparison. Results come in ascending Id order.
            var c = await context.Tools.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.ParentId == intParentID && t.ParentModule == strModule).OrderBy(s => s.Id).ToListAsync();
            // An empty match still returns 200 with an empty list.
            if (c.Count > 0)
            {
                List<ToolsViewModel> m = mapper.Map<List<ToolsViewModel>>(c);
                return Ok(m);
            }
            else
                return Ok(new List<ToolsViewModel>());
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] ToolsCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Any text returned here becomes the 400 body, so all problems are reported together.
            string msg = Validate(d);
            if (msg == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // Tenant and user ids come from the signed-in user, not from the body. At
                // creation, both timestamps share the same UTC moment, and creator and last
                // updater are the same user.
                Tools r = new()
                {
                    IsPublic = d.IsPublic,
                    Name = d.Name,
                    Version = d.Version,
                    Purpose = d.Purpose,
                    Notes = d.Notes,
                    ParentID = d.ParentID,
                    ParentModule = d.ParentModule,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };

                context.Tools.Add(r);
                await context.SaveChangesAsync();
                // Returns the saved entity rather than a view model.
                return Ok(r);
            }
            else
                return BadRequest(msg);
        }

        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] ToolsCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            string msg = Validate(d);

            // The body Id only has to be positive; the lookup uses the route ID. This check runs
            // before the validation message is examined, so a body with Id 0 and a blank Name gets
            // the ID message, not the name message.
            if(d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (msg == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // The query is tracked, unlike the reads, so edits to c are written by
                // SaveChangesAsync. An ID owned by another tenant yields NotFound.
                Tools? c = await context.Tools.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (c == null) return NotFound();
                // CreatedById, DateCreated and TenantsId are left as they were; only these fields
                // and the update stamps change.
                c.IsPublic = d.IsPublic;
                c.Name = d.Name;
                c.Version = d.Version;
                c.Purpose = d.Purpose;
                c.Notes = d.Notes;
                c.ParentID = d.ParentID;
                c.ParentModule = d.ParentModule;
                c.DateLastUpdated = DateTime.UtcNow;
                c.LastUpdatedById = strUser;

                context.Tools.Update(c);
                await context.SaveChangesAsync();
                // Echoes the request body, not the stored entity.
                return Ok(d);
            }
            else
                return BadRequest(msg);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ToolsCreateModel r)
        {
            string result = string.Empty;
            // The parent check's output comes first, then each missing field adds a line ending in
            // "\n". For example, a blank Name and Purpose append "Tool name is required.\nTool
            // purpose is required.\n".
            result += _validatorService.ValidateParent(r.ParentID, r.ParentModule);
            // Trimming first means a whitespace-only value counts as missing.
            if (string.IsNullOrEmpty(r.Name.Trim()))
                result += "Tool name is required.\n";
            if (string.IsNullOrEmpty(r.Version.Trim()))
                result += "Tool version is required.\n";
            if (string.IsNullOrEmpty(r.Purpose.Trim()))
                result += "Tool purpose is required.\n";
            return result;
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter runs before removal, so a record can only be deleted by its own
            // tenant. The response body is the deleted id.
            Tools? m = await context.Tools.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (m == null) return NotFound();
            context.Remove(m);
            await context.SaveChangesAsync();
            return Ok(ID);

        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Both user navigations are loaded so the mapped view model can draw on the creator
            // and the last updater.
            Tools? m = await context.Tools.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (m == null) return NotFound();
            ToolsViewModel r = mapper.Map<ToolsViewModel>(m);
            return Ok(r);
        }
    }
}
