/*
 * Serves a tenant-scoped REST API for inherited-control records stored in the InheritedControls
 * set of the ATLASDbContext. Every action first gets the caller's tenant from the user service,
 * using the signed-in user name. Every query is filtered by that tenant id and every new record is
 * stamped with it, so another tenant's records act as if they do not exist. Reads map entities to
 * view models through AutoMapper. Create and Update first run Validate, which hands the parent
 * check to the validator service, and each write ends in a single SaveChangesAsync call.
 */
namespace atlas.Controllers
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using AutoMapper;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ApplicationParts;   
    using atlas.Models;
    using MediatR;
    using Microsoft.AspNetCore.Identity.UI.Services;
    using System.Data;
    using Atlas.ServiceContracts;
    using Microsoft.EntityFrameworkCore;
    using Atlas.ResponseModels;
    using System.Collections.Generic;
    using Atlas.RequestModels;
    using Atlas.Helpers;
    using Atlas.Utilities;
    using Atlas.Services;
using atlas.ViewModels;

    /// <summary>
    /// The class-level Authorize only requires an authenticated caller; the read actions rely on it
    /// alone, while each write action adds a role list on top of it.
    /// </summary>
    [Authorize]
    [Route("/api/inheritedControls")]

    public class InheritedControlsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        /// <summary>
        /// Used only by Validate to check the parent reference.
        /// </summary>
        private readonly IValidatorService _validatorService;
        #region Constructor
        public InheritedControlsController(ATLASDbContext context,
                                        IMapper mapper,
                                        IUserService userSvc,
                                        IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }
        #endregion
        [HttpGet]
        [Route("/api/inheritedControls/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<InheritedControlViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            List<InheritedControls> lstControls;
            // The tenant comes from the signed-in user name, not from the request, so no route
            // value can select another tenant's rows.
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking because the rows are only mapped and returned; ordering by Id keeps the
            // list stable, so rows stored as 7, 3, 5 come back as 3, 5, 7.
            lstControls = await context.InheritedControls.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.ParentId == intParentID && t.ParentModule == strModule).OrderBy(s => s.Id).ToListAsync();
            // Both branches return 200 with a list, so a parent with no inherited controls gives
            // an empty JSON array rather than NotFound.
            if (lstControls.Count > 0)
            {
                List<InheritedControlViewModel> lstControlView = mapper.Map<List<InheritedControlViewModel>>(lstControls);
                return Ok(lstControlView);
            }
            return Ok(new List<InheritedControlViewModel>());
        }
        [HttpGet]
        [Route("/api/inheritedControls/getAllByBaseControl/{intControlId}")]
        public async Task<IEnumerable<InheritedControlViewModel>> GetAllByBaseControl(int intControlId)
        {
            List<InheritedControls> lstControls;
            List<InheritedControlViewModel> lstControlView;
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            lstControls = await context.InheritedControls.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.BaseControlId == intControlId).OrderBy(s => s.Id).ToListAsync();

            // Returns the mapped list directly, which gives an empty array when the base control
            // has no inheritances in this tenant.
            lstControlView = mapper.Map<List<InheritedControlViewModel>>(lstControls);
            return lstControlView;
        }
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
        public async Task<IActionResult> Create([FromBody] InheritedControlCreateModel r)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Validate returns an empty string when the parent check passes; any other text
            // becomes the BadRequest message.
            string strValidation = Validate(r);

            if (strValidation == string.Empty)
            {
                var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

                // Creation and update stamps come from the server's UTC clock and the resolved
                // user id, not from the request body.
                InheritedControls control = new InheritedControls();
                control.IsPublic = r.IsPublic;
                control.BaseControlId = r.BaseControlId;
                control.InheritedControlId = r.InheritedControlId;
                control.ParentId = r.ParentId;
                control.ParentModule = r.ParentModule;
                control.DateCreated = DateTime.UtcNow;
                control.DateLastUpdated = DateTime.UtcNow;
                control.CreatedById = strUser;
                control.LastUpdatedById = strUser;
                control.TenantsId = tenantId;

                context.InheritedControls.Add(control);
                // Mapping happens after the save so the response reflects the entity as stored.
                await context.SaveChangesAsync();

                return Ok(mapper.Map<InheritedControlViewModel>(control));
            }
            return BadRequest(strValidation);
        }
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
        [Route("/api/inheritedControls/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] InheritedControlCreateModel[] newArray)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The tenant and user are looked up once and reused for every item in the batch.
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

            // Items are only added to the context inside the loop; the whole batch is written by
            // the single save below.
            foreach (var r in newArray)
            {
                InheritedControls control = new InheritedControls();
                control.IsPublic = r.IsPublic;
                control.BaseControlId = r.BaseControlId;
                control.InheritedControlId = r.InheritedControlId;
                control.ParentId = r.ParentId;
                control.ParentModule = r.ParentModule;
                control.DateCreated = DateTime.UtcNow;
                control.DateLastUpdated = DateTime.UtcNow;
                control.CreatedById = strUser;
                control.LastUpdatedById = strUser;
                control.TenantsId = tenantId;

                context.InheritedControls.Add(control);

            }
            await context.SaveChangesAsync();

            // Returns the posted array as it was received, not the saved entities.
            return Ok(newArray);
        }
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] InheritedControlCreateModel r)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Only the sign of the body Id is checked here; the record to change is looked up by
            // the route ID.
            if (r.Id <= 0)
                return BadRequest("Invalid ID provided for updating the record.");

            string strValidation = Validate(r);

            if (strValidation == string.Empty)
            {
                var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

                // A tracked query, so the loaded entity can be modified and saved; the tenant
                // filter makes a record from another tenant return NotFound.
                var control = await context.InheritedControls.Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

                if (control == null)
                    return NotFound();

                // DateCreated, CreatedById and TenantsId keep their stored values; only the
                // editable fields and the last-update stamps change.
                control.IsPublic = r.IsPublic;
                control.BaseControlId = r.BaseControlId;
                control.InheritedControlId = r.InheritedControlId;
                control.ParentId = r.ParentId;
                control.ParentModule = r.ParentModule;
                control.DateLastUpdated = DateTime.UtcNow;
                control.LastUpdatedById = strUser;

                context.InheritedControls.Update(control);
                await context.SaveChangesAsync();

                // Responds with the request body, not the updated entity.
                return Ok(r);
            }
            return BadRequest(strValidation);
        }
        #region Utility Methods
        /// <summary>
        /// NonAction keeps this public method from being routed as an endpoint, and the ApiExplorer
        /// setting hides it from generated API descriptions.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(InheritedControlCreateModel r)
        {
            var _validator = string.Empty;

            // In C#, appending null to a string leaves the string unchanged, so the result stays
            // empty when the service returns null or an empty string for this parent id and module
            // pair.
            _validator += _validatorService.ValidateParent(r.ParentId, r.ParentModule);

            return _validator;
        }
        #endregion
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The same tenant-scoped lookup as Update; a missing record or one from another tenant
            // gives NotFound before anything is removed.
            var control = await context.InheritedControls.Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (control == null)
                return NotFound();

            context.Remove(control);
            await context.SaveChangesAsync();

            // Echoes the deleted id.
            return Ok(ID);
        }
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Loads the CreatedBy and LastUpdatedBy navigations so the mapper has the related user
            // records; the id and the tenant are matched in one predicate.
            var o = await context.InheritedControls.AsNoTracking().Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .FirstOrDefaultAsync(d => d.Id == intID && d.TenantsId == tenantId);

            if (o == null)
                return NotFound();

            var control = mapper.Map<InheritedControlViewModel>(o);

            return Ok(control);
        }
    }
}
