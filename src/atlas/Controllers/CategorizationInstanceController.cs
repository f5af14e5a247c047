/*
 * Serves a REST API over categorization instance records, each linking a categorization
 * (CategorizationId) to a parent record named by ParentModule and ParentId. Each endpoint looks up
 * the caller's tenant from the signed-in user name through the user service, then filters reads by
 * that tenant or stamps it on new rows. Create and Update run Validate before writing and set
 * audit fields from the UTC clock and the caller's user id. Find, FindByParent and Get load the
 * record with its users and categorization and map it to a view model through AutoMapper. Apply
 * turns the profile mappings of chosen profiles into new "Not Implemented" control implementations
 * for the instance's parent and reports what it created and skipped.
 */
using atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// A user in any one of the three listed roles may call every action in this controller.
    /// </summary>
    [Authorize(Roles = "Administrator, Maintainer, SecurityPlanUser")]
    [Route("/api/categorizationInstance")]
    public class CategorizationInstanceController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly Atlas.ServiceContracts.IUserService userSvc;
        private readonly IMapper mapper;
        private readonly Microsoft.Extensions.Logging.ILogger<CategorizationInstanceController> _logger;


        public CategorizationInstanceController(ATLASDbContext context, Atlas.ServiceContracts.IUserService userSvc, IMapper mapper, Microsoft.Extensions.Logging.ILogger<CategorizationInstanceController> logger)
        {
            this.context = context;
            this.userSvc = userSvc;
            this.mapper = mapper;
            _logger = logger;
        }
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] atlas.ViewModels.CategorizationInstanceCreateModel d)
        {
            // Tenant and user id are looked up before the ModelState check, so these lookups run
            // even when the body turns out invalid.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when every check passes; otherwise its joined
            // messages become the 400 body.
            var strValidation = Validate(d);
            if (strValidation == string.Empty)
            {

                var newCategorizationInstance = new CategorizationInstance();
                newCategorizationInstance.TenantsId = tenantId;
                newCategorizationInstance.DateCreated = DateTime.UtcNow;
                newCategorizationInstance.DateLastUpdated = DateTime.UtcNow;
                newCategorizationInstance.CreatedById = strUser;
                newCategorizationInstance.LastUpdatedById = strUser;
                // Each new record gets a fresh GUID string as its UUID, separate from the numeric
                // Id.
                newCategorizationInstance.UUID = Guid.NewGuid().ToString();

                newCategorizationInstance.CategorizationId = d.CategorizationId;
                newCategorizationInstance.ParentId = d.ParentId;
                newCategorizationInstance.ParentModule = d.ParentModule;


                 // Add only starts tracking the entity; nothing reaches the database until
                 // SaveChangesAsync below.
                 context.CategorizationInstance.Add(newCategorizationInstance);

                await context.SaveChangesAsync();

                // Unlike Update and Find, the saved entity itself is returned, not a mapped view
                // model.
                return Ok(newCategorizationInstance);
            }
            return BadRequest(strValidation);
        }
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] atlas.ViewModels.CategorizationInstanceCreateModel d)
        {
            if (!ModelState.IsValid) {return BadRequest(ModelState); }

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // Matching on both Id and tenant means a record of another tenant gives 404 here.
            // CreatedBy and LastUpdatedBy are included so the view model returned after saving has
            // them.
            CategorizationInstance CategorizationInstance = await context.CategorizationInstance.Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy).Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (CategorizationInstance == null)
            {
                return NotFound();
            }
            string strValidation = Validate(d);

            // The record is chosen by the route ID; d.Id only has to be positive and is not
            // compared with it. This check wins over validation, so a body with Id 0 and otherwise
            // valid fields still gets this message.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record."); // Return bad requests.
            }
            else if (strValidation == string.Empty)
            {

                CategorizationInstance.DateLastUpdated = DateTime.UtcNow;
                CategorizationInstance.LastUpdatedById = strUser;

                CategorizationInstance.CategorizationId = d.CategorizationId;
                CategorizationInstance.ParentId = d.ParentId;
                CategorizationInstance.ParentModule = d.ParentModule;

                try
                {
                    // The entity is already tracked from the query above; Update marks all of its
                    // columns as changed before the save.
                    context.CategorizationInstance.Update(CategorizationInstance);
                    await context.SaveChangesAsync();
                    return Ok(mapper.Map<CategorizationInstanceViewModel>(CategorizationInstance));
                }
                catch (Exception eUpsert)
                {
                    // The full exception text is logged; the 500 body carries a general message.
                    _logger.LogError(eUpsert.ToString());
                    // Any exception during the save lands here, so a failed write answers 500, not
                    // 400.
                    return StatusCode(500, "An error occurred while saving the record.");
                }
            }
            else { return BadRequest(strValidation); }
        }
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(atlas.ViewModels.CategorizationInstanceCreateModel ct)
        {
            string strReturn = string.Empty;

            // Trim is called on ParentModule directly, so the model must carry a non-null value; a
            // value of only spaces trims to empty and fails. With ParentModule "x", ParentId 0 and
            // CategorizationId 0 the result is two message lines.
            if (string.IsNullOrEmpty(ct.ParentModule.Trim())) { strReturn += "Parent Module is required.\n"; }
            if (ct.ParentId <= 0) { strReturn += "Parent ID is required.\n"; }
            if (ct.CategorizationId <= 0) { strReturn += "Categorization Engine ID is required.\n"; }

            return strReturn;
        }
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The tenant filter keeps another tenant's record from being deleted; such an ID gives
            // 404.
            CategorizationInstance CategorizationInstance = await context.CategorizationInstance.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (CategorizationInstance == null)
            {
                return NotFound();
            }

            context.Remove(CategorizationInstance);
            await context.SaveChangesAsync();

            // The body is only the deleted ID, since the entity no longer exists.
            return Ok(ID);
        }
        [HttpGet("{ID}")]
        public async Task<IActionResult> Find(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking suits this read-only load, since the entity is only mapped and
            // returned.
            CategorizationInstance categorizationInstance = await context.CategorizationInstance.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x=>x.Categorization).Where(x=> x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x=> x.Id).FirstOrDefaultAsync();
            
            if (categorizationInstance == null)
            {
                return NotFound();
            }

            CategorizationInstanceViewModel CategorizationInstanceViewModel = mapper.Map<CategorizationInstanceViewModel>(categorizationInstance);

            return Ok(CategorizationInstanceViewModel);
        }
        [HttpGet]
        [Route("/api/categorizationInstance/findByParent/{strModule}/{intID}")]
        public async Task<IActionResult> FindByParent(string strModule, int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The query has no OrderBy, so when several instances share a parent it does not fix
            // which one comes back.
            CategorizationInstance categorizationInstance = await context.CategorizationInstance.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Categorization).Where(x => x.TenantsId == tenantId).Where(x => x.ParentId == intID && x.ParentModule == strModule).FirstOrDefaultAsync();

            if (categorizationInstance == null)
            {
                // A missing instance counts as a normal case here: the answer is a success result
                // with no value, not NotFound.
                return Ok(null);
            }

            CategorizationInstanceViewModel CategorizationInstanceViewModel = mapper.Map<CategorizationInstanceViewModel>(categorizationInstance);

            return Ok(CategorizationInstanceViewModel);
        }
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<CategorizationInstanceViewModel>
            Get(int intID)
        {
            // Runs the same query as Find but returns the view model or null directly, for callers
            // inside the program rather than over HTTP.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            CategorizationInstance categorizationInstance = await context.CategorizationInstance.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Categorization).Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (categorizationInstance == null)
            {
                return null;
            }

            CategorizationInstanceViewModel CategorizationInstanceViewModel = mapper.Map<CategorizationInstanceViewModel>(categorizationInstance);

            return CategorizationInstanceViewModel;
        }
        [HttpPost]
        [Route("/api/categorizationInstance/apply/{ID}/{strUser}")]
        public async Task<string> Apply(int ID, string strUser, [FromBody]  int[] profileIds)
        {
            string strReturn;

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var actingUserId = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // The engine is looked up within the caller's tenant; an ID of another tenant is
            // treated as not existing.
            CategorizationInstance engine = await context.CategorizationInstance.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == ID).FirstOrDefaultAsync();

            List<controlImplementation> results = new List<controlImplementation>();

            var intNew = 0;
            var intDuplicate = 0;
            var intExisting = 0;

            if (engine == null)
            {
                _logger.LogWarning("Requested categorization engine #" + ID + " does not exist.  Requested by " + User.Identity.Name);
                // Because the action returns a string, this message goes out with a success
                // status, not an error code.
                return "Requested categorization engine does not exist.";
            }
            else
            {
                // A control mapped in two chosen profiles yields two mappings here; the loop below
                // counts the second as a duplicate.
                List<profileMapping> mappings = await context.ProfileMapping.Where(x => profileIds.Contains(x.ProfileID) && x.TenantsId ==  tenantId).ToListAsync();
                // Controls already on the parent record are loaded once, so each check in the loop
                // runs in memory.
                var existingControls = await context.ControlImplementation.Where(x => x.ParentId == engine.ParentId && x.ParentModule == engine.ParentModule).ToListAsync();
                
                // Each mapping adds to exactly one counter. Mappings for controls 5, 5, 7 and 9,
                // with 7 already on the parent, give 2 new (5 and 9), 1 duplicate (the second 5)
                // and 1 existing (7).
                foreach (profileMapping ctrl in mappings)
                {
                    var existing = existingControls.Where(x => x.ControlID == ctrl.ControlID);
                    if(existing.Count() > 0)
                    {
                        intExisting++;
                    }
                    else
                    {
                        // The duplicate check only looks at controls built earlier in this call,
                        // so it catches repeats across the chosen profiles.
                        var duplicate = results.Where(x => x.ControlID == ctrl.ControlID);
                        if (duplicate.Count() > 0)
                        {
                            intDuplicate++;
                        }
                        else
                        {
                            controlImplementation newCtrl = new()
                            {
                                ParentId = engine.ParentId,
                                ParentModule = engine.ParentModule,
                                CreatedById = actingUserId,
                                LastUpdatedById = actingUserId,
                                ControlOwnerId = actingUserId,
                                DateCreated = DateTime.UtcNow,
                                DateLastUpdated = DateTime.UtcNow,
                                Status = "Not Implemented",
                                ControlID = ctrl.ControlID,
                                TenantsId = tenantId,
                                UUID = Guid.NewGuid().ToString()
                            };
                            results.Add(newCtrl);
                            intNew++;
                        }
                    }
                }

                // All new controls are added first and written in one SaveChangesAsync; with no
                // mappings nothing is added and the counts stay zero.
                foreach (controlImplementation result in results)
                {
                    context.ControlImplementation.Add(result);
                }
                await context.SaveChangesAsync();
            }

            // The summary uses HTML line breaks, so the caller is expected to render it as markup.
            strReturn = intNew.ToString() + " new control implementations created.<br/><br/>";
            strReturn += intDuplicate.ToString() + " controls were duplicated across profiles and were not created.<br/><br/>";
            strReturn += intExisting.ToString() + " controls already existed for this record and were not created.<br/><br/>";


            return strReturn;
        }
    }
}
