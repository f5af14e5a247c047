/*
 * Exposes create, read, update and delete endpoints for the SoftwareInventory table under
 * /api/softwareInventory. Each action first resolves the caller's tenant id through IUserService
 * from the signed-in user name. It then filters queries or stamps new and changed rows with that
 * id, so each action works only on rows of the caller's tenant. Single-item Create and Update run
 * the Validate helper after model binding, while the batch endpoints rely on model binding alone.
 * Writes go straight through the injected EF Core context, and reads return view models produced
 * by AutoMapper.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using System.Linq.Expressions;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action requires an authenticated user, and User.Identity.Name is used throughout as
    /// the key for tenant and user lookups.
    /// </summary>
    [Authorize]
    [Route("/api/softwareInventory")]
    public class SoftwareInventoryController : Controller
    {
        /// <summary>
        /// Request-scoped EF Core context; all queries and saves in this controller go through it.
        /// </summary>
        private readonly ATLASDbContext context;
        /// <summary>
        /// Maps SoftwareInventory entities to SoftwareInventoryViewModel for the read endpoints.
        /// </summary>
        private readonly IMapper mapper;
        /// <summary>
        /// Resolves the caller's tenant id and user id from the user name.
        /// </summary>
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public SoftwareInventoryController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
            IValidatorService validatorService
            )
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

        /// <summary>
        /// Lists the software items attached to one hardware asset within the caller's tenant,
        /// sorted by Name. The read is untracked because nothing is saved.
        /// </summary>
        [HttpGet, Route("/api/softwareInventory/getAllByParent/{intAssetID}")]
        public async Task<ActionResult<List<SoftwareInventoryViewModel>>> GetAllByParent(int intAssetID)
        {
            List<SoftwareInventory> lstSoftwareInv;

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            lstSoftwareInv = await context.SoftwareInventory.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.ParentHardwareAssetId == intAssetID)
                .OrderBy(s => s.Name)
                .ToListAsync();
            // Both branches return 200, so an asset with no software produces an empty JSON array
            // rather than a 404.
            if (lstSoftwareInv.Count > 0)
            {
                List<SoftwareInventoryViewModel> lstVms = mapper.Map<List<SoftwareInventoryViewModel>>(lstSoftwareInv);
                return Ok(lstVms);
            }

            return Ok(new List<SoftwareInventoryViewModel>());
        }

        /// <summary>
        /// Inserts one item after model binding and Validate both pass. The UUID, timestamps,
        /// creator, last updater and tenant are set on the server and never taken from the body, so
        /// a client cannot place a row in another tenant.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] SoftwareInventoryCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            string strErrors = Validate(d);
            // Validate returns an empty string on success; any text means at least one rule
            // failed, and that text is sent back as the 400 body.
            if (strErrors == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
                SoftwareInventory r = new SoftwareInventory();
                r.IsPublic = d.IsPublic;
                r.UUID = Guid.NewGuid().ToString();
                r.Name = d.Name;
                r.Acronym = d.Acronym;
                r.Version = d.Version;
                r.Function = d.Function;
                r.PatchLevel = d.PatchLevel;
                r.CPE = d.CPE;
                r.bIAEnabled = d.bIAEnabled;
                r.ProcessStatus = d.ProcessStatus;
                r.DADMSId = d.DADMSId;
                r.ApprovalStatus = d.ApprovalStatus;
                r.NetworkApproval = d.NetworkApproval;
                r.LastDateAllowed = d.LastDateAllowed;
                r.bFamAccepted = d.bFamAccepted;
                r.bExternallyAuthorized = d.bExternallyAuthorized;
                r.ParentHardwareAssetId = d.ParentHardwareAssetId;
                r.ParentSoftwareAssetId = d.ParentSoftwareAssetId;
                r.DateCreated = DateTime.UtcNow;
                r.DateLastUpdated = DateTime.UtcNow;
                r.CreatedById = userId;
                r.LastUpdatedById = userId;
                r.TenantsId = tenantId;

                //Save the entity
                context.SoftwareInventory.Add(r);
                await context.SaveChangesAsync();

                // Returns the saved entity itself, including the server-set UUID, tenant and audit
                // fields.
                return Ok(r);
            }

            return BadRequest(strErrors);
        }

        /// <summary>
        /// Inserts many items with one SaveChanges call, so they are committed together. The tenant
        /// and user are looked up once and shared by every item in the array.
        /// </summary>
        [HttpPost, Route("/api/softwareInventory/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] SoftwareInventoryCreateModel[] inventory)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);

            foreach(var d in inventory)
            {
                // IsPublic is set to false for every item whatever the body says, unlike Create,
                // which copies it from the request.
                SoftwareInventory r = new SoftwareInventory()
                {
                    UUID = Guid.NewGuid().ToString(),
                    CreatedById = userId,
                    LastUpdatedById = userId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    IsPublic = false,
                    Name = d.Name,
                    Acronym = d.Acronym,
                    Version= d.Version,
                    Function = d.Function,
                    PatchLevel = d.PatchLevel,
                    CPE = d.CPE,
                    bIAEnabled = d.bIAEnabled,
                    ProcessStatus = d.ProcessStatus,
                    DADMSId = d.DADMSId,
                    ApprovalStatus = d.ApprovalStatus,
                    NetworkApproval = d.NetworkApproval,
                    LastDateAllowed = d.LastDateAllowed,
                    bFamAccepted = d.bFamAccepted,
                    bExternallyAuthorized = d.bExternallyAuthorized,
                    ParentHardwareAssetId = d.ParentHardwareAssetId,
                    ParentSoftwareAssetId = d.ParentSoftwareAssetId,
                    TenantsId= tenantId
                };
                context.SoftwareInventory.Add(r);
            }

            // A failure in SaveChanges becomes a generic 400. On success the response echoes the
            // request array, so it carries none of the generated UUIDs.
            try
            {
                await context.SaveChangesAsync();
                return Ok(inventory);
            }
            catch (Exception Exc)
            {
                return BadRequest("Unable to save the software inventory items.");
            }
        }

        /// <summary>
        /// Updates many existing items and is limited to the listed roles. All changes are staged
        /// first and saved in one call, so a missing id returns before anything is written.
        /// </summary>
        [HttpPost, Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser"), Route("/api/softwareInventory/batchUpdate")]
        public async Task<IActionResult> BatchUpdate([FromBody] SoftwareInventoryCreateModel[] inventory)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);

            foreach (var model in inventory)
            {
                // The record is looked up untracked and filtered by tenant, so an id from another
                // tenant counts as missing. Update below attaches the detached record as modified.
                // Example: ids [3, 9] where 9 is absent returns 400 for 9, and item 3 is not saved
                // either.
                var record = context.SoftwareInventory.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(x => x.Id == model.Id).FirstOrDefault();
                if (record == null)
                {
                    return BadRequest($"Unable to find software inventory item ID {model.Id}");
                }
                record.IsPublic = model.IsPublic;
                record.Name = model.Name;
                record.Acronym = model.Acronym;
                record.Version = model.Version;
                record.Function = model.Function;
                record.PatchLevel = model.PatchLevel;
                record.CPE = model.CPE;
                record.bIAEnabled = model.bIAEnabled;
                record.ProcessStatus = model.ProcessStatus;
                record.DADMSId = model.DADMSId;
                record.ApprovalStatus = model.ApprovalStatus;
                record.NetworkApproval = model.NetworkApproval;
                record.LastDateAllowed = model.LastDateAllowed;
                record.bFamAccepted = model.bFamAccepted;
                record.bExternallyAuthorized = model.bExternallyAuthorized;
                record.ParentHardwareAssetId = model.ParentHardwareAssetId;
                record.ParentSoftwareAssetId = model.ParentSoftwareAssetId;
                record.TenantsId = tenantId;
                record.DateLastUpdated = DateTime.UtcNow;
                record.LastUpdatedById = userId;
                context.SoftwareInventory.Update(record);
            }

            try
            {
                await context.SaveChangesAsync();
                return Ok(inventory);
            }
            catch (Exception Exc)
            {
                return BadRequest("Unable to save the software inventory items.");
            }
        }

        /// <summary>
        /// Replaces the editable fields of one item, found by the route ID within the caller's
        /// tenant. The body's Id only has to be positive.
        /// </summary>
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] SoftwareInventoryCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validation runs before the id check, but its result is consulted only afterwards. So
            // a non-positive d.Id gives the id error first, even if Name is blank.
            string strErrors = Validate(d);
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strErrors == string.Empty)
            {
                // Retrieve the existing entity from the database
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // This query is tracked, so SaveChanges picks up the assignments below. A row
                // outside the caller's tenant gives 404, the same as a missing one.
                SoftwareInventory r = await context.SoftwareInventory.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (r == null)
                {
                    return NotFound();
                }
                r.IsPublic = d.IsPublic;
                r.Name = d.Name;
                r.Acronym = d.Acronym;
                r.Version = d.Version;
                r.Function = d.Function;
                r.PatchLevel = d.PatchLevel;
                r.CPE = d.CPE;
                r.bIAEnabled = d.bIAEnabled;
                r.ProcessStatus = d.ProcessStatus;
                r.DADMSId = d.DADMSId;
                r.ApprovalStatus = d.ApprovalStatus;
                r.NetworkApproval = d.NetworkApproval;
                r.LastDateAllowed = d.LastDateAllowed;
                r.bFamAccepted = d.bFamAccepted;
                r.bExternallyAuthorized = d.bExternallyAuthorized;
                r.ParentHardwareAssetId = d.ParentHardwareAssetId;
                r.ParentSoftwareAssetId = d.ParentSoftwareAssetId;
                r.DateLastUpdated = DateTime.UtcNow;
                r.LastUpdatedById = strUser;
                context.SoftwareInventory.Update(r);
                await context.SaveChangesAsync();
                // Echoes the request body, not the stored entity, so the updated timestamps are
                // not in the response.
                return Ok(d);
            }

            return BadRequest(strErrors);
        }

        /// <summary>
        /// Collects rule failures into one newline-separated string, and an empty result means
        /// valid. Example: a Name of three spaces and ParentHardwareAssetId 0 gives "Software Name
        /// is required.\nParent Hardware Asset is required.\n". NonAction and IgnoreApi keep this
        /// public method from being routed or listed as an endpoint.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(SoftwareInventoryCreateModel r)
        {
            string errors = string.Empty;
            if (r.Name == null || string.IsNullOrWhiteSpace(r.Name))
            {
                errors = errors + "Software Name is required.\n";
            }
            if (r.ParentHardwareAssetId == 0)
            {
                errors = errors + "Parent Hardware Asset is required.\n";
            }
            return errors;
        }

        /// <summary>
        /// Hard-deletes one item in the caller's tenant and returns its id. An id belonging to
        /// another tenant gives 404, just like one that does not exist.
        /// </summary>
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            SoftwareInventory? record = await context.SoftwareInventory.Where(x => x.TenantsId == tenantId).Where(x=>x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            // Return NotFound if the entity doesn't exist
            if (record == null)
            {
                return NotFound();
            }

            // Delete the entity from the DbSet
            context.Remove(record);

            // Save changes to the database
            await context.SaveChangesAsync();

            return Ok(ID);
        }

        /// <summary>
        /// Fetches one item untracked with its CreatedBy and LastUpdatedBy navigations loaded, so
        /// the mapper has those user records to work from, and returns it as a view model.
        /// Combining the id and tenant in one filter makes another tenant's id return 404.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var record = await context.SoftwareInventory.AsNoTracking().Include(x=>x.LastUpdatedBy).Include(x=>x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (record == null)
            {
                return NotFound();
            }
            SoftwareInventoryViewModel model = mapper.Map<SoftwareInventoryViewModel>(record);
            return Ok(model);
        }
    }
}
