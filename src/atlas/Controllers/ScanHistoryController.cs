/*
 * Serves the scan history API, where each scan record hangs off a parent record named by an id and
 * a module string and belongs to one tenant. Most actions look up the caller's tenant from the
 * signed-in user name through the user service, query the database context directly and map
 * entities to view models with AutoMapper. Recursive listing and batch creation go to the scan
 * history service, and exceptions from those two calls come back as a 400 with the exception
 * message. Read actions also admit the ReadOnly role, while create and update do not.
 */
using atlas.Controllers;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated user, and each action's role list
    /// narrows access further. Actions whose route starts with "/" ignore the prefix.
    /// GetScanDatesByParent and Filter use relative routes, so they sit under /api/scanHistory.
    /// Create and Update have no route of their own, so they answer POST and PUT on
    /// /api/scanHistory itself.
    /// </summary>
    [Authorize]
    [Route("/api/scanHistory")]
    public class ScanHistoryController : Controller
    {
        /// <summary>
        /// Queried directly by most actions; only the recursive listing and batch create go through
        /// the scan history service.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILogger<ScanHistoryController> _logger;
        private readonly IScanHistoryService _scanHistoryService;

        public ScanHistoryController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IScanHistoryService scanHistoryService, ILogger<ScanHistoryController> logger)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _scanHistoryService = scanHistoryService;
            _logger = logger;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/scanHistory/getAllByParent/{intID}/{strModule}")]
        public async Task<ActionResult<List<ScanHistoryViewModel>>> GetAllByParent(int intID, string strModule)
        {
            // The null-forgiving operators rely on [Authorize] having ensured a signed-in identity
            // with a name.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Read-only query, so change tracking is skipped. It loads the CreatedBy navigation
            // with each row and returns the most recently created first.
            List<ScanHistory> scans = await _context.ScanHistory.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.TenantsId == tenantId && x.ParentId == intID && x.ParentModule == strModule).OrderByDescending(x => x.DateCreated).ToListAsync();
            // An empty match still returns 200 with an empty list, never 404.
            if (scans.Count > 0)
            {
                List<ScanHistoryViewModel> returnData = _mapper.Map<List<ScanHistoryViewModel>>(scans);
                return Ok(returnData);
            }
            return Ok(new List<ScanHistoryViewModel>());
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/scanHistory/getAllByParentRecursive/{parentId}/{parentModule}/{filterDate?}")]
        public async Task<ActionResult<IEnumerable<ScanHistoryViewModel>>> GetAllByParentRecursive(int parentId, string parentModule, DateTime? filterDate = default)
        {
            try
            {
                // filterDate is an optional last route segment and arrives as null when it is left
                // off. The recursion and date filtering happen inside the service.
                IEnumerable<ScanHistoryViewModel> returnData = await _scanHistoryService.GetAllByParentRecursive(parentId, parentModule, filterDate);

                return Ok(returnData);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ScanHistoryController.GetAllByParentRecursive");
                // The error is logged first, then the exception message goes back to the caller as
                // a 400.
                return BadRequest(e.Message);
            }
            
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/scanHistory/getCount")]
        public async Task<int> GetCount()
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Counts every scan in the caller's tenant, whatever its parent.
            int count = await _context.ScanHistory.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            return count;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("getScanDatesByParent/{intID}/{strModule}")]
        public async Task<IActionResult> GetScanDatesByParent(int intID, string strModule)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Skips rows whose ScanDate is still DateTime.MinValue and returns at most the 100
            // latest scan dates. ToShortDateString runs in the final projection, so the date text
            // follows the server's culture, not the client's.
            var returnData = await _context.ScanHistory.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentId == intID && x.ParentModule == strModule && x.ScanDate != DateTime.MinValue).OrderByDescending(x => x.ScanDate).Take(100).Select(d => new
            {
                loadDate = d.ScanDate.ToShortDateString(),
                low = d.vLow,
                medium = d.vMedium,
                high = d.vHigh,
                critical = d.vCritical,
                id = d.Id
            }).ToListAsync();
            return Ok(returnData);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("filterScans/{intID}/{strModule}/{intPage}/{intPageSize}")]
        public async Task<IActionResult> Filter(int intID, string strModule, int intPage, int intPageSize)
        {
            //Get tenant id
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            //Get the base query
            IQueryable<ScanHistory> query = _context.ScanHistory.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentId == intID && x.ParentModule == strModule).OrderByDescending(x => x.ScanDate).AsQueryable();

            //Instanciate a new list view
            ListView<dynamic> result = new ListView<dynamic>();

            //Get the total number of queried scan histories
            result.TotalItems = await query.CountAsync();

            //Set the pagesize to something... if it's not set by the user
            if (intPageSize <= 0)
            {
                // Zero or negative page sizes fall back to 25.
                intPageSize = 25;
            }

            //Set the page to something... if it's not set by the user
            if (intPage <= 0)
            {
                // Paging example: page 3 with size 25 skips 50 rows and returns rows 51 to 75.
                // TotalItems was counted before paging, so it holds the full match count.
                intPage = 1;
            }

            //Get the paged resuls
            List<ScanHistory> scans = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();

            //Set the results
            result.Items = scans;

            // Items holds raw ScanHistory entities, not mapped view models, unlike the other read
            // actions.
            return Ok(result);
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<ScanHistoryViewModel>> Create([FromBody] ScanHistoryCreateModel d)
        {
            // Model validation runs before any user or database lookup.
            if(!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            string strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);

            ScanHistory newRecord = new ScanHistory();

            // Copies every client-supplied field one by one; the identity and audit fields are set
            // below from the server side.
            newRecord.ScanningTool = d.ScanningTool;
            newRecord.SicuraId = d.SicuraId;
            newRecord.TenableId = d.TenableId;

            newRecord.ScanDate = d.ScanDate;
            newRecord.ScannedIPs = d.ScannedIPs;
            newRecord.Checks = d.Checks;

            newRecord.vInfo = d.vInfo;
            newRecord.vLow = d.vLow;
            newRecord.vMedium = d.vMedium;
            newRecord.vHigh = d.vHigh;
            newRecord.vCritical = d.vCritical;

            newRecord.ParentId = d.ParentId;
            newRecord.ParentModule = d.ParentModule;

            // The tenant always comes from the caller, never from the request body, so a new
            // record lands in the caller's own tenant.
            newRecord.TenantsId = tenantId;

            // A null or empty UUID gets a freshly generated GUID string; any other value is stored
            // as sent.
            if (String.IsNullOrEmpty(d.UUID))
            {
                newRecord.UUID = Guid.NewGuid().ToString();
            }
            else
            {
                newRecord.UUID = d.UUID;
            }

            newRecord.CreatedById = strUser;
            newRecord.LastUpdatedById = strUser;
            // Both timestamps use UTC. They come from two separate DateTime.UtcNow calls, so they
            // can differ by a few ticks.
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;

            _context.ScanHistory.Add(newRecord);
            // Mapping happens after the save, so any values the database generates are already on
            // newRecord. CreatedBy is not loaded here.
            await _context.SaveChangesAsync();

            ScanHistoryViewModel returnData = _mapper.Map<ScanHistoryViewModel>(newRecord);
            return Ok(returnData);
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        [Route("/api/scanHistory/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] ScanHistoryCreateModel[] newScanHistories)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The service gets the user name and resolves the tenant and user itself. It
                // returns true only when no exception is thrown.
                await _scanHistoryService.BatchCreate(User.Identity!.Name!, newScanHistories);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in ScanHistoryController.BatchCreate");
                return BadRequest(e.Message);
            }

            return Ok(true);
        }

        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<ScanHistoryViewModel>> Update([FromBody] ScanHistoryUpdateModel d)
        {
            if(!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            string strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);

            // The zero-id check comes after the two user lookups, so those calls still run for a
            // request that is rejected.
            if(d.Id == 0)
            {
                return BadRequest("Scan ID cannot be zero.");
            }

            // The tenant filter makes another tenant's id return 404 rather than allowing an
            // update. The entity is loaded untracked, so Update below attaches it and marks every
            // property modified, writing the whole row.
            ScanHistory scan = await _context.ScanHistory.AsNoTracking().Where(x => x.Id == d.Id).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();

            if(scan == null)
            {
                return NotFound();
            }

            // The UUID is replaced with whatever the request sends, even null or empty; unlike
            // Create, nothing is generated here.
            scan.UUID = d.UUID;

            scan.ScanningTool = d.ScanningTool;
            scan.SicuraId = d.SicuraId;
            scan.TenableId = d.TenableId;

            scan.ScanDate = d.ScanDate;
            scan.ScannedIPs = d.ScannedIPs;
            scan.Checks = d.Checks;

            scan.vInfo = d.vInfo;
            scan.vLow = d.vLow;
            scan.vMedium = d.vMedium;
            scan.vHigh = d.vHigh;
            scan.vCritical = d.vCritical;

            scan.ParentId = d.ParentId;
            scan.ParentModule = d.ParentModule;

            // CreatedById, DateCreated and TenantsId keep their stored values; only the
            // last-update audit fields change.
            scan.LastUpdatedById = strUser;
            scan.DateLastUpdated = DateTime.UtcNow;

            _context.ScanHistory.Update(scan);
            await _context.SaveChangesAsync();

            ScanHistoryViewModel returnData = _mapper.Map<ScanHistoryViewModel>(scan);
            return Ok(returnData);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/scanHistory/find/{intID}")]
        public async Task<ActionResult<ScanHistoryViewModel>> Find(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Returns 404 both when the id does not exist and when it belongs to another tenant,
            // so the two cases look the same to the caller.
            ScanHistory scan = await _context.ScanHistory.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if(scan == null)
            {
                return NotFound();
            }

            ScanHistoryViewModel returnData = _mapper.Map<ScanHistoryViewModel>(scan);
            return Ok(returnData);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/scanHistory/findByGUID/{strGUID}")]
        public async Task<ActionResult<ScanHistoryViewModel>> FindByGUID(string strGUID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // The query has no ordering, so if several rows in the tenant share a UUID, which one
            // is returned is not defined.
            ScanHistory scan = await _context.ScanHistory.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.UUID == strGUID).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();

            if(scan == null)
            {
                return NotFound();
            }

            ScanHistoryViewModel returnData = _mapper.Map<ScanHistoryViewModel>(scan);
            return Ok(returnData);
        }


    }

}
