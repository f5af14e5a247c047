/*
 * Serves tenant-scoped REST endpoints for the links between an evidence record and either a
 * control implementation or a security plan. Each action first resolves the caller's tenant
 * through the user service and filters every query by it; the count and single-item reads also
 * start from the RBAC service's per-user query. Create and BatchCreate run each input through
 * Validate, which checks required IDs and looks for an existing identical mapping, before adding
 * rows stamped with the caller's ID and UTC times. Delete consults the RBAC service only for
 * mappings that are not public.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using AutoMapper;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Any authenticated user reaches the controller; each action narrows access further with its
    /// own role list, and only the read actions that list ReadOnly are open to that role.
    /// </summary>
    [Authorize]
    [Route("/api/evidenceMapping")]
    public class EvidenceMappingController : Controller
    {
        /// <summary>
        /// All dependencies arrive through constructor injection; the database context serves both
        /// queries and saves within a request.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILogger<EvidenceMappingController> _logger;
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;

        public EvidenceMappingController(ATLASDbContext context, IMapper mapper, IUserService userSvc, ILogger<EvidenceMappingController> logger, IRbacService rbacService, IValidatorService validatorService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
        }

        // get all evidence mappings by evidence
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [Route("/api/evidenceMapping/getAllByEvidence/{intID}")]
        public async Task<IEnumerable<object>> GetAllByEvidence(int intID)
        {

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // An unmatched evidence ID or another tenant's ID yields an empty list rather than a
            // not-found result.
            IOrderedQueryable<EvidenceMapping> dbItems = _context.EvidenceMapping.Where(x => x.TenantsId == tenantId && x.EvidenceID == intID).OrderBy(s => s.Id);
            // Mapping the queryable enumerates it here, so the query runs at this point, in ID
            // order.
            List<EvidenceMappingViewModel> resultModel = _mapper.Map<List<EvidenceMappingViewModel>>(dbItems);

            return resultModel;
        }

        // get summary of evidence mappings by evidence
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [Route("/api/evidenceMapping/GetSummaryByEvidence/{intID}")]
        public async Task<IEnumerable<object>> GetSummaryByEvidence(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Control mappings go through two inner joins: MappedID to a control implementation,
            // then that implementation's ControlID to a security control whose Title becomes the
            // label; a mapping whose target row is missing drops out.
            var cLib = _context.EvidenceMapping.Where(x => x.TenantsId == tenantId && x.EvidenceID == intID && x.MappingType == "controls")
                .Join(_context.ControlImplementation, mapping => mapping.MappedID, implementations => implementations.Id, (mapping, implementations) => new { mapping, implementations })
                .Join(_context.SecurityControls, ev => ev.implementations.ControlID, controls => controls.Id, (mapping, controls) => new { mapping, controls })
                .Select(x => new { x.mapping.mapping.Id, x.mapping.mapping.MappedID, x.mapping.mapping.MappingType, Mapping = x.controls.Title });

            // Security-plan mappings join MappedID directly to a security plan and use its
            // SystemName as the label; both projections share the same four members so they can be
            // concatenated.
            var plans = _context.EvidenceMapping.Where(x => x.TenantsId == tenantId && x.EvidenceID == intID && x.MappingType == "securityplans")
                .Join(_context.SecurityPlans, mapping => mapping.MappedID, securityplans => securityplans.Id, (mapping, securityplans) => new { mapping, securityplans })
                .Select(x => new { x.mapping.Id, x.mapping.MappedID, x.mapping.MappingType, Mapping = x.securityplans.SystemName });

            // Rows whose MappingType is neither "controls" nor "securityplans" appear in neither
            // branch and so are absent from the summary.
            var items = await cLib.Concat(plans).ToListAsync();
            return items;
        }

        // get count 
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser, ReadOnly")]
        [Route("/api/evidenceMapping/getCount")]
        public async Task<int> GetCount()
        {
            IQueryable<EvidenceMapping> db = _rbacService.FindByUser<EvidenceMapping>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter is applied on top of whatever the RBAC service already restricts,
            // so the count covers only rows passing both.
            IQueryable<EvidenceMapping> cLib = db.AsNoTracking().Where(x => tenantId == x.TenantsId);
            int count = await cLib.CountAsync();
            return count;
        }

        // post a new item
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, AssessmentUser, SupplyChainUser")]
        public async Task<IActionResult> Create([FromBody] EvidenceMappingCreateModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when the model passes; otherwise it holds every
            // failed rule, one per line.
            string response = Validate(model);

            if (response == string.Empty)
            {
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                // New mappings are always public, so Delete later skips the RBAC check for them.
                var item = new EvidenceMapping
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = userId,
                    LastUpdatedById = userId,
                    IsPublic = true,
                    MappedID = model.MappedID,
                    EvidenceID = model.EvidenceID,
                    MappingType = model.MappingType
                };
                _context.EvidenceMapping.Add(item);
                // The mapped view model is built after saving, so it carries the database-assigned
                // ID.
                await _context.SaveChangesAsync();
                EvidenceMappingViewModel viewModel = _mapper.Map<EvidenceMappingViewModel>(item);
                return Ok(viewModel);
            }

            return BadRequest(response);
        }

        [HttpPost]
        [Route("/api/evidenceMapping/batchCreate")]
        [Authorize(Roles = "Administrator, GeneralUser, SecurityPlanUser, Manager, AssessmentUser, SupplyChainUser")]
        public async Task<IActionResult> BatchCreate([FromBody] EvidenceMappingCreateModel[] batch)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validation and adding are interleaved: the first invalid element returns BadRequest,
            // and the elements already added are never saved because SaveChangesAsync below is not
            // reached.
            foreach (EvidenceMappingCreateModel model in batch)
            {

                string response = Validate(model);
                if (response == string.Empty)
                {
                    // The tenant and user IDs are looked up again for every element of the batch.
                    int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);



                    string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                    EvidenceMapping item = new EvidenceMapping
                    {
                        TenantsId = tenantId,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        CreatedById = userId,
                        LastUpdatedById = userId,
                        IsPublic = true,
                        MappedID = model.MappedID,
                        EvidenceID = model.EvidenceID,
                        MappingType = model.MappingType
                    };
                    // Added entities are only tracked until the save below, so Validate's database
                    // lookup for a later element does not see them.
                    _context.EvidenceMapping.Add(item);

                }
                else
                {
                    return BadRequest(response);
                }
            }

            try
            {
                // All tracked additions are written in one SaveChangesAsync call.
                await _context.SaveChangesAsync();
                // The response echoes the input batch, not the saved entities, so it carries no
                // generated IDs.
                return Ok(batch);
            }
            catch (Exception e)
            {
                _logger.LogError(e.ToString());
                // The full exception text is returned in the 500 body as well as logged.
                return this.StatusCode(StatusCodes.Status500InternalServerError, e.ToString());
            }
        }

        /// <summary>
        /// Excluded from routing and from API documentation, so it is callable only from the
        /// actions in this controller.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(EvidenceMappingCreateModel ex)
        {
            // Errors accumulate rather than stop at the first; for example, MappedID 0 and
            // EvidenceID 0 give two lines, plus a third if a zero-ID duplicate already exists.
            string errors = string.Empty;

            // A zero ID is treated as missing, and this message is used whatever the MappingType
            // is.
            if (ex.MappedID == 0)
            {
                errors += "Control Implementation number is required.\n";
            }

            if (ex.EvidenceID == 0)
            {
                errors += "Evidence number is required.\n";
            }

            // uniqueness check
            int tenantId = _userSvc.GetUserTenantByUserName(User.Identity.Name).GetAwaiter().GetResult();
            // A duplicate is a row in the same tenant with the same type, mapped ID and evidence
            // ID; the lookup queries the database, so only saved rows count.
            EvidenceMapping item = _context.EvidenceMapping.Where(x => x.TenantsId == tenantId && x.MappingType == ex.MappingType && x.MappedID == ex.MappedID && x.EvidenceID == ex.EvidenceID).FirstOrDefault();
            if (item != null)
            {
                errors += "Duplicate record exists.\n";
            }

            return errors;
        }

        // delete an item
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, SecurityPlanUser, Manager, AssessmentUser, SupplyChainUser")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter makes an ID from another tenant look the same as a missing one.
            EvidenceMapping item = await _context.EvidenceMapping.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (item == null)
            {
                return NotFound();
            }

            // Public mappings can be deleted by any caller holding one of the listed roles; only
            // non-public ones need the RBAC update permission.
            if (!item.IsPublic)
            {
                bool canUpdate = await _rbacService.CanUpdate<EvidenceMapping>(id, User.Identity.Name);
                if (!canUpdate)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Evidence Mapping #" + item.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }
            _context.EvidenceMapping.Remove(item);
            await _context.SaveChangesAsync();

            // The response body is the deleted ID.
            return Ok(id);
        }

        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, SecurityPlanUser, Manager, AssessmentUser, SupplyChainUser")]
        public async Task<IActionResult> Find(int intId)
        {
            // The RBAC service supplies the base query, so a mapping the caller is not allowed to
            // see comes back as NotFound.
            IQueryable<EvidenceMapping> db = _rbacService.FindByUser<EvidenceMapping>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The creator and last updater entities are loaded so the mapper has them available
            // for the view model.
            EvidenceMapping dbItem = await db.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                                              .Where(x => x.TenantsId == tenantId && x.Id == intId).OrderBy(x => x.Id)
                                              .FirstOrDefaultAsync();
            if (dbItem == null)
            {
                return NotFound();
            }

            EvidenceMappingViewModel resultModel = _mapper.Map<EvidenceMappingViewModel>(dbItem);
            return Ok(resultModel);
        }
    }
}
