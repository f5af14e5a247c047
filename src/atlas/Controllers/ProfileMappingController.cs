/*
 * Exposes REST endpoints under /api/profileMapping that read, create, update and delete
 * profile-to-control mapping rows, each scoped to the caller's tenant. Every action first resolves
 * the tenant id from the signed-in user's name through IUserService, and write actions also
 * resolve a user id to stamp audit fields. Reads either project rows into ProfileMappingViewModel
 * inside the query or load entities and convert them with AutoMapper. Changes are staged on the
 * injected context and committed with one SaveChangesAsync per request, so batch endpoints write
 * all their rows in one save.
 */
using AutoMapper;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated user, and each action's role list
    /// narrows that further; the ReadOnly role appears only on the read endpoints (Lookup,
    /// GetByProfile, GetByProfiles and Find).
    /// </summary>
    [Authorize]
    [Route("/api/profileMapping")]
    public class ProfileMappingController : Controller
    {
        /// <summary>
        /// Entities added, updated or removed through this context stay pending until an action
        /// calls SaveChangesAsync.
        /// </summary>
        private readonly ATLASDbContext context;
        /// <summary>
        /// Turns the authenticated user name into the tenant id that filters every query and the
        /// user id written to audit fields.
        /// </summary>
        private readonly IUserService userSvc;
        private readonly ILogger<ProfileMappingController> _logger;
        /// <summary>
        /// Used only by Lookup and Find; the other reads build the view model inside the query.
        /// </summary>
        private readonly IMapper _mapper;

        public ProfileMappingController(ATLASDbContext context, IUserService userSvc, ILogger<ProfileMappingController> logger, IMapper mapper)
        {
            this.context = context;
            this.userSvc = userSvc;

            _logger = logger;
            _mapper = mapper;
        }
        /// <summary>
        /// Either route value can be -1 to skip that filter; for example /lookup/5/-1 returns every
        /// mapping of profile 5 in the tenant, and /lookup/-1/-1 returns all of the tenant's
        /// mappings.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profileMapping/lookup/{intProfileID}/{intControlID}")]
        public async Task<ActionResult<List<ProfileMappingViewModel>>> Lookup(int intProfileID, int intControlID)
        {
            // The null-forgiving operators rely on the authenticated principal having a name.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);

            // The tenant filter is applied first, and because this stays an IQueryable the
            // optional filters below only narrow it further, all composed into one SQL query.
            // Profile and Control are included so the mapper receives them loaded.
            IQueryable<Models.profileMapping> pmapping = context.ProfileMapping.AsNoTracking().Include(t => t.Profile).Include(t => t.Control).Where(x => x.TenantsId == tenantId);

            if (intProfileID != -1)
            {
                pmapping = pmapping.Where(t => t.ProfileID == intProfileID);
            }


            if (intControlID != -1)
            {
                pmapping = pmapping.Where(t => t.ControlID == intControlID);
            }

            // The composed query runs here; before this line nothing has been sent to the
            // database.
            List<Models.profileMapping> Profiles = await pmapping.ToListAsync();
            List<ProfileMappingViewModel> _Profiles = _mapper.Map<List<ProfileMappingViewModel>>(Profiles);
            return Ok(_Profiles);
        }

        /// <summary>
        /// Unlike Lookup, there is no -1 wildcard, and rows are projected straight into the view
        /// model and sorted by control title, with the catalogue title read through
        /// Control.Catalogue. A profile id that matches nothing gives 200 with an empty list.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profileMapping/getByProfile/{intProfileID}")]
        public async Task<IActionResult> GetByProfile(int intProfileID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);

            List<ProfileMappingViewModel> _Profiles = await context.ProfileMapping
           .AsNoTracking()
           .Include(t => t.Profile)
           .Include(t => t.Control)
           .ThenInclude(x => x!.Catalogue)
           .Where(e => e.ProfileID == intProfileID && e.TenantsId == tenantId)
           .OrderBy(e => e.Control!.Title)
           .Select(e => new ProfileMappingViewModel
           {
               Id = e.Id,
               ControlID = e.ControlID,
               ControlId = e.Control!.ControlId,
               Catalog = e.Control.Catalogue!.Title,
               CatalogId = e.Control.CatalogueID,
               Title = e.Control.Title,
               ProfileID = e.ProfileID,
               Family = e.Control.Family,
           })
           .ToListAsync();

            return Ok(_Profiles);
        }

        /// <summary>
        /// Takes the profile ids as a JSON array body, for example [3,7], and returns the mappings
        /// of any listed profile in one list sorted by control title. An empty array matches no
        /// rows.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profileMapping/getByProfiles")]
        public async Task<ActionResult<List<ProfileMappingViewModel>>> GetByProfiles([FromBody] List<int> intProfileIDs)
        {
            try
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);
                
                List<ProfileMappingViewModel> _Profiles = await context.ProfileMapping
                .AsNoTracking()
                .Include(t => t.Profile)
                .Include(t => t.Control)
                .ThenInclude(x => x!.Catalogue)
                .Where(e => intProfileIDs.Contains(e.ProfileID) && e.TenantsId == tenantId)
                .OrderBy(e => e.Control!.Title)
                .Select(e => new ProfileMappingViewModel
                {
                    Id = e.Id,
                    ControlID = e.ControlID,
                    ControlId = e.Control!.ControlId,
                    Catalog = e.Control.Catalogue!.Title,
                    CatalogId = e.Control.CatalogueID,
                    Title = e.Control.Title,
                    ProfileID = e.ProfileID,
                    Family = e.Control.Family,
                })
                .ToListAsync();

                return Ok(_Profiles);
            }
            catch (Exception ex)
            {
                // Exceptions from the tenant lookup or the query are logged here with the
                // exception attached.
                _logger.LogError(ex, "Error getting profiles");
                return null!;
            }
        }

        /// <summary>
        /// Only ProfileID and ControlID come from the body; the tenant, both audit user ids and
        /// both timestamps are set on the server. The response echoes the submitted view model, so
        /// an Id assigned when the row is saved does not appear in it.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        public async Task<IActionResult> Create([FromBody] ProfileMappingViewModel pm)
        {
            if (!this.ModelState.IsValid)
                return this.BadRequest(this.ModelState);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);

            // The same user id fills CreatedById and LastUpdatedById, since the row is new.
            string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!, CancellationToken.None);

            Models.profileMapping _Profile = new Models.profileMapping()
            {
                CreatedById = strUser,
                LastUpdatedById = strUser,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                ProfileID = pm.ProfileID,
                ControlID = pm.ControlID,
                TenantsId = tenantId,
            };
            // Add only stages the row; the insert runs at SaveChangesAsync.
            context.ProfileMapping.Add(_Profile);
            await context.SaveChangesAsync();


            return this.Ok(pm);
        }

        /// <summary>
        /// Each element is turned into a new row with the same tenant and user; ids in the array
        /// are ignored and the elements are not deduplicated, so a repeated pair is added once per
        /// occurrence. Each row takes its own DateTime.UtcNow, so timestamps within one batch can
        /// differ slightly.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        [Route("/api/profileMapping/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] ProfileMappingViewModel[] pm)
        {
            if (!this.ModelState.IsValid)
                return this.BadRequest(this.ModelState);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!, CancellationToken.None);

            // An empty array adds nothing, and the request returns the empty array with 200.
            foreach (ProfileMappingViewModel vm in pm)
            {
                Models.profileMapping _Profile = new()
                {
                    ProfileID = vm.ProfileID,
                    ControlID = vm.ControlID,
                    TenantsId = tenantId,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                };
                context.ProfileMapping.Add(_Profile);
            }

            // A single save after the loop writes every staged row together.
            await context.SaveChangesAsync();
            return this.Ok(pm);
        }

        /// <summary>
        /// The row to change is found by the route ID within the caller's tenant; the body's Id is
        /// only checked to be positive. Only ProfileID, ControlID and the last-updated audit fields
        /// change, so the creator fields and tenant keep their stored values.
        /// </summary>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        public async Task<IActionResult> Update (int ID, [FromBody] ProfileMappingViewModel pm)
        {
            if (!this.ModelState.IsValid)
                return this.BadRequest(this.ModelState);

            // A body Id of 0 or below, for example a view model sent without an Id, gets 400
            // before any database work.
            if (pm.Id <= 0)
                return this.BadRequest("Invalid ID provided for updating the record.");

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!, CancellationToken.None);
            
            // FirstOrDefaultAsync is used instead of FindAsync so we can include the tenant filter. Since the tenant is a hidden field, this prevents one from getting around authorization by modifying the hidden field.
            Models.profileMapping? _Profile = await context.ProfileMapping.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            
            // A row that exists under another tenant also gives 404, the same as one that does not
            // exist.
            if (_Profile == null)
                return this.NotFound();

            _Profile.ProfileID = pm.ProfileID;
            _Profile.ControlID = pm.ControlID;
            _Profile.LastUpdatedById = strUser;
            _Profile.DateLastUpdated = DateTime.UtcNow;
            // Update marks the whole entity as modified, so every column is written at
            // SaveChangesAsync, not only the four assigned above.
            context.ProfileMapping.Update(_Profile);

            await context.SaveChangesAsync();


            return this.Ok(pm);
        }


        /// <summary>
        /// Returns the deleted ID on success, and 404 when no row with that ID exists in the
        /// caller's tenant.
        /// </summary>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        public async Task<IActionResult> Delete (int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);

            // FirstOrDefaultAsync is used instead of FindAsync so we can include the tenant filter. Since the tenant is a hidden field, this prevents one from getting around authorization by modifying the hidden field.
            Models.profileMapping? _Profile = await context.ProfileMapping.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (_Profile == null)
                return this.NotFound();

            context.Remove(_Profile);
            await context.SaveChangesAsync();

            return this.Ok(ID);
        }

        /// <summary>
        /// Only each element's Id is used, and each one costs a separate query.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        [Route("/api/profileMapping/batchDelete")]
        public async Task<IActionResult> BatchDelete([FromBody] ProfileMappingViewModel[] pm)
        {
            if (!this.ModelState.IsValid)
                return this.BadRequest(this.ModelState);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);

            foreach (ProfileMappingViewModel vm in pm)
            {
                // FirstOrDefaultAsync is used instead of FindAsync so we can include the tenant filter. Since the tenant is a hidden field, this prevents one from getting around authorization by modifying the hidden field.
                Models.profileMapping? _Profile = await context.ProfileMapping.Where(x => x.TenantsId == tenantId).Where(x => x.Id == vm.Id).OrderBy(x => x.Id).FirstOrDefaultAsync();
                // Ids not found in the caller's tenant are skipped without an error, so the
                // request still returns 200 and echoes the whole array.
                if (_Profile != null)
                    context.ProfileMapping.Remove(_Profile);
            }

            // All removals staged in the loop are committed by this one save.
            await context.SaveChangesAsync();
            return this.Ok(pm);
        }

        /// <summary>
        /// Deletes by profile and control pair rather than by Id, removing every matching row in
        /// the tenant, so repeated mappings of the same pair are all removed. When nothing matches,
        /// the response is 200 with an empty list.
        /// </summary>
        [HttpDelete]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        [Route("/api/profileMapping/deleteMapping/{intProfileID}/{intControlID}")]
        public async Task<IActionResult> DeleteMapping (int intProfileID, int intControlID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);

            List<Models.profileMapping> lstPM = await context.ProfileMapping.Where(t => t.ControlID == intControlID).Where(t => t.ProfileID == intProfileID).Where(t => t.TenantsId == tenantId).ToListAsync();
            if (lstPM == null)
                return this.NotFound();

            foreach (Models.profileMapping _PM in lstPM)
            {
                context.Remove(_PM);
            }

            await context.SaveChangesAsync();
            // The response lists the removed entities as they were loaded before deletion.
            return this.Ok(lstPM);
        }

        /// <summary>
        /// Returns one mapping by Id within the caller's tenant, converted with AutoMapper. Unlike
        /// Lookup, Profile and Control are not included in this query.
        /// </summary>
        [HttpGet("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        public async Task<ActionResult<ProfileMappingViewModel>> Find(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!, CancellationToken.None);
            // No need to track entities.
            Models.profileMapping? _Profile = await context.ProfileMapping.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (_Profile == null)
                return this.NotFound();


            ProfileMappingViewModel _Profile1 = _mapper.Map<ProfileMappingViewModel>(_Profile);
            return this.Ok(_Profile1);
        }
    }
}
