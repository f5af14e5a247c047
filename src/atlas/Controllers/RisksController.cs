/*
 * Serves read-only HTTP endpoints over risk records, plus one lineage call and a grouped-count
 * chart query. Most endpoints start from a risk query scoped to the caller by the RBAC service
 * (FindByUser or GetReadGuardQuery), narrow it to the caller's tenant id, filter by route values,
 * and order by risk statement or id. Results are either mapped from loaded entities to view models
 * through AutoMapper or projected straight into response models inside the database query.
 * GetRCSAChildData instead counts related rows through the DbContext with only a tenant filter.
 * Graph takes a client-chosen group-by path, which IsPropertyPath must accept before it reaches
 * dynamic LINQ.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using System.Linq.Dynamic.Core;
using System.Reflection;
using atlas.Helpers;
using Atlas.ServiceContracts;
using Atlas.Application.Interfaces;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/risks")]
public partial class RisksController : Controller
{
    /// <summary>
    /// Used as the ParentModule value in GetRCSAChildData, so it only counts tasks whose parent
    /// module is stored exactly as this lowercase string.
    /// </summary>
    private const string RisksModuleName = "risks";

    /// <summary>
    /// Read directly only by GetRCSAChildData; the risk queries go through the RBAC service
    /// instead.
    /// </summary>
    private readonly ATLASDbContext _context;
    private readonly IMapper _mapper;
    private readonly IUserService _userSvc;
    private readonly ILineageService _lineage;
    private readonly ILogger<RisksController> _logger;
    /// <summary>
    /// Supplies the per-user base query of risks that most endpoints then narrow by tenant.
    /// </summary>
    private readonly IRbacService _rbacService;
    private readonly IValidatorService _validatorService;
    private readonly IHistoryService _historyService;
    private readonly IRisksService _risksService;

    /// <summary>
    /// Every dependency comes from dependency injection and is stored unchanged for the request's
    /// lifetime.
    /// </summary>
    public RisksController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
        ILineageService lineage, ILogger<RisksController> logger, IRbacService rbacService,
        IValidatorService validatorService, IHistoryService historyService, IRisksService risksService)
    {
        _context = context;
        _mapper = mapper;
        _userSvc = userSvc;
        _lineage = lineage;
        _logger = logger;
        _rbacService = rbacService;
        _validatorService = validatorService;
        _historyService = historyService;
        _risksService = risksService;
    }

    /* ****************************************************************
        * Method will find all lookups from risks                        *
        *****************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/processLineage/{intRiskId}")]
    public async Task<bool> ProcessLineage(int intRiskId)
    {
        // Hands the risk id and caller name to the lineage service and returns its boolean as the
        // response body.
        return await _lineage.RiskLookup(intRiskId, User.Identity!.Name!);
    }

    /***************************************************************************
         * This method will get a list of risks by the parentId and parentModule   *
         * regardless of tenant type.  This method is used in the getRisks         *
         * generic object to view list of risk by modules that have referential    *
         * integrity established at execution.                                     *
         ***************************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getAllByParent/{intParentId}/{strModule}")]
    public async Task<ActionResult<List<RiskViewModel>>> GetAllByParent(int intParentId, string strModule)
    {
        // The RBAC query decides which risks the user may see; the tenant filter below is applied
        // on top of it, so a row must pass both.
        var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);
        // The navigation properties are eager-loaded so the mapper can fill owner, creator,
        // facility and org fields. AsNoTracking fits because nothing here is saved. ParentModule
        // must match strModule exactly, with no case folding.
        var lstRisk = await db.AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.RiskOwner)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId)
            .Where(t => t.ParentId == intParentId && t.ParentModule == strModule)
            .OrderBy(s => s.RiskStatement)
            .ToListAsync();

        // Both branches answer 200, and no match yields an empty JSON array rather than null.
        if (lstRisk.Count > 0)
        {
            var viewModel = _mapper.Map<List<RiskViewModel>>(lstRisk);
            return Ok(viewModel);
        }
        else
        {
            return Ok(new List<RiskViewModel>());
        }
    }

    /***************************************************************************
         * This method will get a list of risks by the grandparent Id and parent module   *
         * regardless of tenant type.  This method is used in the getRisks         *
         * generic object to view list of risk by modules that have referential    *
         * integrity established at execution is done on the UI with statements    *
         * like v-if="'securityPlans' == $route.name.substr(0,13)".                *
         ***************************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getAllByGrandParent/{intParentId}/{strModule}")]
    public async Task<IEnumerable<RiskViewModel>?> GetAllByGrandParent(int intParentId, string strModule)
    {
        var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);
        var baseQuery = db.AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.RiskOwner)
            .Where(t => t.TenantsId == tenantId);
        // strModule picks which link column is compared with intParentId. For example,
        // "components" with id 5 keeps risks whose ComponentId is 5. The match is exact and
        // lowercase, and any other value returns null before a query runs.
        if (strModule == "components") baseQuery = baseQuery.Where(x => x.ComponentId == intParentId);
        else if (strModule == "securityplans")
            baseQuery = baseQuery.Where(x => x.SecurityPlanId == intParentId);
        else if (strModule == "policies") baseQuery = baseQuery.Where(x => x.PolicyId == intParentId);
        else if (strModule == "projects") baseQuery = baseQuery.Where(x => x.ProjectId == intParentId);
        else if (strModule == "supplychain") baseQuery = baseQuery.Where(x => x.SupplyChainId == intParentId);
        else return null;
        var lstRisk = await baseQuery
            .OrderBy(s => s.RiskStatement)
            .ToListAsync();

        // Unlike GetAllByParent, an empty result gives null here, so callers must treat both an
        // unknown module and no matches as null.
        if (lstRisk.Count > 0)
        {
            IEnumerable<RiskViewModel> viewModel = _mapper.Map<List<RiskViewModel>>(lstRisk);
            return viewModel;
        }
        else
        {
            return null;
        }
    }

    /***************************************************************************
         * This method will get a list of risks that are open by the parent module  *
         * modules that have referential integrity is done on the UI with           *
         * statements like v-if="'securityPlans' == $route.name.substr(0,13)".      *
         ***************************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getOpenByParentModule/{strModule}")]
    public async Task<IEnumerable<RiskViewModel>?> GetOpenByParentModule(string strModule)
    {
        var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);
        // Status is compared with "Open" exactly, so "Re-opened" risks are excluded here, unlike
        // GetFilteredList.
        var lstRisk = await db.AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.RiskOwner)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId)
            .Where(t => t.ParentModule == strModule && t.Status == "Open")
            .OrderBy(s => s.RiskStatement)
            .ToListAsync();

        if (lstRisk.Count > 0)
        {
            IEnumerable<RiskViewModel> viewModel = _mapper.Map<List<RiskViewModel>>(lstRisk);
            return viewModel;
        }
        else
        {
            return null;
        }
    }

    /*
         * This method is for risk drill down to show the risks from scenario manager
         */
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getByScenario/{scenarioId}")]
    public async Task<IEnumerable<RiskByScenarioResponseModel>> GetByScenario(int scenarioId)
    {
        var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);
        // The Select projection limits the SQL to the listed columns, so no Include calls are
        // needed. The OrderBy placed before the scenario Where still yields ordered output because
        // the whole chain becomes one query.
        List<RiskByScenarioResponseModel> result = await db.AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.RiskStatement)
            .Where(x => x.ScenarioId == scenarioId)
            .Select(x => new RiskByScenarioResponseModel
            {
                Id = x.Id,
                RiskStatement = x.RiskStatement,
                ResidualRisk = x.ResidualRisk,
                Status = x.Status,
                InherentRiskScore = x.InherentRiskScore,
                TargetRiskScore = x.TargetRiskScore,
                ResidualRiskScore = x.ResidualRiskScore,
                DateLastAssessed = x.DateLastAssessed,
                NextAssessmentDueDate = x.NextAssessmentDueDate,
                FutureCosts = x.FutureCosts,
                ParentId = x.ParentId,
                ParentModule = x.ParentModule
            }).ToListAsync();

        // Returns an empty list, never null, when the scenario has no risks for this tenant.
        return result;
    }

    /***************************************************************************
         * Use this method when in the RCSA PAGE and the rcsaRiskCon emits a child *
         * data event.  The method will return a object with the count of          *
         * relationships the risk has based on risk id                             *
         ***************************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getRCSAChildData/{riskId}")]
    public async Task<RiskChildDataForRcsaResponseModel> GetRCSAChildData(int riskId)
    {
        // The three counts run one after another; a single DbContext cannot run overlapping
        // queries, so each must be awaited before the next starts.
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);
        int numTreatments = await _context.RiskTreatments.AsNoTracking()
            .Where(x => x.RiskId == riskId && x.TenantsId == tenantId).CountAsync();
        int numMitigatingControls =
            await _context.Mitigations.AsNoTracking().Where(x => x.RiskId == riskId && x.TenantsId == tenantId)
                .CountAsync();
        // Tasks link to a risk by ParentId and ParentModule rather than a RiskId column, and only
        // tasks whose status is exactly "Open" are counted.
        int numTasks = await _context.Tasks.AsNoTracking()
            .Where(x => x.ParentId == riskId && x.ParentModule == RisksModuleName && x.status == "Open" &&
                       x.TenantsId == tenantId).CountAsync();

        // Each count is zero when nothing matches, so a nonexistent risk id gives all-zero counts,
        // not an error.
        RiskChildDataForRcsaResponseModel result = new RiskChildDataForRcsaResponseModel
        {
            Treatments = numTreatments,
            Controls = numMitigatingControls,
            Tasks = numTasks
        };

        return result;
    }
    
    /*
   * This method gat a list of risks based on an organizer id (e.g. program, capability)
   */
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getByOrganizer/{organizerId}/{moduleName}")]
    public async Task<IEnumerable<RiskByOrganizerResponseModel>?> GetByOrganizer(int organizerId, string moduleName)
    {
        var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);
        var baseQuery = db.AsNoTracking().Where(x => x.TenantsId == tenantId);
        // This switch covers programs and capabilities as well as the modules in
        // GetAllByGrandParent. An unknown module returns null, but a known module with no matches
        // returns an empty list.
        switch (moduleName)
        {
            case "components": baseQuery = baseQuery.Where(x => x.ComponentId == organizerId); break;
            case "securityplans": baseQuery = baseQuery.Where(x => x.SecurityPlanId == organizerId); break;
            case "policies": baseQuery = baseQuery.Where(x => x.PolicyId == organizerId); break;
            case "projects": baseQuery = baseQuery.Where(x => x.ProjectId == organizerId); break;
            case "supplychain": baseQuery = baseQuery.Where(x => x.SupplyChainId == organizerId); break;
            case "programs": baseQuery = baseQuery.Where(x => x.ProgramId == organizerId); break;
            case "capabilities": baseQuery = baseQuery.Where(x => x.CapabilityId == organizerId); break;
            default: return null;
        }
        // Projects only summary fields in the query, ordered by risk statement, so related
        // entities are never loaded.
        var lstRisk = await baseQuery.OrderBy(x => x.RiskStatement).Select(x => new RiskByOrganizerResponseModel
        {
            Id = x.Id,
            RiskStatement = x.RiskStatement,
            ResidualRisk = x.ResidualRisk,
            Status = x.Status,
            InherentRiskScore = x.InherentRiskScore,
            TargetRiskScore = x.TargetRiskScore,
            ResidualRiskScore = x.ResidualRiskScore,
            DateLastAssessed = x.DateLastAssessed,
            NextAssessmentDueDate = x.NextAssessmentDueDate,
            FutureCosts = x.FutureCosts
        }).ToListAsync();

        return lstRisk;
    }

    /**************************************************************************
        * READ list of risks filtered by taken in parameter *
        *****************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("/api/risks/getFilteredList/{strFind}")]
    public async Task<IEnumerable<object>> GetFilteredList(string strFind)
    {
        (var db, int tenantId, var _) = await _rbacService.GetReadGuardQuery<risks>(User.Identity!.Name!);
        // Keeps only the tenant's Open or Re-opened risks whose statement contains strFind (the
        // database collation decides case sensitivity). Each item reuses the statement as both
        // title and description in a lightweight lookup shape.
        return await db.AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.RiskStatement.Contains(strFind) &&
                        (x.Status == "Open" || x.Status == "Re-opened"))
            .OrderBy(x => x.RiskStatement).Select(x => new
            {
                id = x.Id,
                title = x.RiskStatement,
                description = x.RiskStatement
            })
            .ToListAsync();
    }

    /***************************************************************************
         * Method is to collect pertinent data for the risk status board
         ***************************************************************************/
    [HttpGet]
    [Authorize(Roles =
        "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("statusboard/{intId}/{strSearch}/{intPage}/{pageSize}")]
    public async Task<ListView<object>> StatusBoard(int intId, string strSearch, int intPage, int pageSize)
    {
        /* *******************************************************
       * This method will filter the data that is displayed on *
       * RCSA BOARD and the RCSA status grids                  *
       *********************************************************/

        (var db, int tenantId, var _) = await _rbacService.GetReadGuardQuery<risks>(User.Identity!.Name!);
        // Facility and Org are included so the projection below can read their names. Tenant
        // filtering happens before any board filter.
        IQueryable<risks> baseQuery = db.AsNoTracking().Include(x => x.Facility).Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId);
        #region filter by base area

        // intId picks the kind of parent. Each numbered case keeps risks whose link id of that
        // kind is non-zero and equals ParentId, so the risk's direct parent is that kind. Example
        // for 2: ProgramId 7 with ParentId 7 is kept, but ProgramId 7 with ParentId 3 is dropped.
        // Cases 0, 21 and 22, and any unlisted number, leave only the tenant filter.
        switch (intId)
        {
            case 0: break; // all
            case 1: baseQuery = baseQuery.Where(x => x.PortfolioId != 0 && x.ParentId == x.PortfolioId); break;
            case 2: baseQuery = baseQuery.Where(x => x.ProgramId != 0 && x.ParentId == x.ProgramId); break;
            case 3: baseQuery = baseQuery.Where(x => x.CapabilityId != 0 && x.ParentId == x.CapabilityId); break;
            case 4: baseQuery = baseQuery.Where(x => x.ServiceId != 0 && x.ParentId == x.ServiceId); break;
            case 5: baseQuery = baseQuery.Where(x => x.ProductId != 0 && x.ParentId == x.ProductId); break;
            case 6: baseQuery = baseQuery.Where(x => x.OrganizationId != 0 && x.ParentId == x.OrganizationId); break;
            case 7: baseQuery = baseQuery.Where(x => x.ProcessId != 0 && x.ParentId == x.ProcessId); break;
            case 8: baseQuery = baseQuery.Where(x => x.FacilityId != 0 && x.ParentId == x.FacilityId); break;
            case 9: baseQuery = baseQuery.Where(x => x.RoadmapId != 0 && x.ParentId == x.RoadmapId); break;
            case 10: baseQuery = baseQuery.Where(x => x.AssetId != 0 && x.ParentId == x.AssetId); break;
            case 11: baseQuery = baseQuery.Where(x => x.ComponentId != 0 && x.ParentId == x.ComponentId); break;
            case 12: baseQuery = baseQuery.Where(x => x.ProjectId != 0 && x.ParentId == x.ProjectId); break;
            case 13: baseQuery = baseQuery.Where(x => x.PolicyId != 0 && x.ParentId == x.PolicyId); break;
            case 14: baseQuery = baseQuery.Where(x => x.IncidentId != 0 && x.ParentId == x.IncidentId); break;
            case 15: baseQuery = baseQuery.Where(x => x.IssueId != 0 && x.ParentId == x.IssueId); break;
            case 16: baseQuery = baseQuery.Where(x => x.AssessmentId != 0 && x.ParentId == x.AssessmentId); break;
            case 17:
                baseQuery = baseQuery.Where(x => x.SecurityPlanId != 0 && x.ParentId == x.SecurityPlanId);
                break;
            case 18:
                baseQuery = baseQuery.Where(x => x.SupplyChainId != 0 && x.ParentId == x.SupplyChainId);
                break;
            case 19: baseQuery = baseQuery.Where(x => x.LessonsLearnedId != 0 && x.ParentId == x.LessonsLearnedId); break;
            case 20: baseQuery = baseQuery.Where(x => x.ThreatId != 0 && x.ParentId == x.ThreatId); break;
            case 21: break; //RCSAs all
            case 22: break; // risk statused all (profile page)
        }

        #endregion

        /* Search commands */
        if (!string.IsNullOrEmpty(strSearch))
        {
            // Matches case-insensitively inside the statement or exactly on the id as text.
            // Searching "42" returns risk 42 and any statement containing "42".
            baseQuery = baseQuery.Where(x =>
                x.RiskStatement.ToLower().Contains(strSearch.ToLower()) ||
                x.Id.ToString() == strSearch.ToLower());
        }

        // Ordering newest id first gives Skip and Take a stable order. intPage is zero-based: page
        // 2 with pageSize 20 skips 40 rows and takes 20.
        baseQuery = baseQuery.OrderByDescending(x => x.Id);
        ListView<object> pagedList = new ListView<object>();

        // A null TreatedAs is shown as "Confidential". Tenant is always an empty string, and
        // facility and org names are null when the link is missing.
        var pagedQuery = baseQuery.Skip(pageSize * intPage).Take(pageSize).Select(x => new
        {
            x.Id,
            StatementTitle = x.RiskStatement,
            x.Category,
            InherentRisk = x.InherentRisk,
            InherentRiskScore = x.InherentRiskScore,
            ResidualRisk = x.ResidualRisk,
            ResidualRiskScore = x.ResidualRiskScore,
            Status = x.Status,
            x.ParentId,
            x.ParentModule,
            TreatedAs = x.TreatedAs ?? "Confidential",
            x.AssetName,
            x.CreatedDate,
            x.LastUpdatedDate,
            Tenant = "",
            x.FacilityId,
            FacilityName = x.Facility != null ? x.Facility.FacilityName : null,
            x.OrgId,
            OrgTitle = x.Org != null ? x.Org.Title : null
        });
        // Runs the page query first. The total is then counted from the unpaged, filtered query as
        // a second, synchronous database call, so the client pager sees all matches, not just this
        // page.
        pagedList.Items = await pagedQuery.ToListAsync();

        // count the total number of items to get the number of pages for client side pager
        pagedList.TotalItems = baseQuery.Count();

        return pagedList;
    }

    /// <summary>
    /// Returns at most ten groups of the caller's tenant risks, each holding a group key and a row
    /// count, for charting.
    /// </summary>
    [HttpPost]
    [Authorize(Roles =
        "Administrator, GeneralUser, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Manager, IncidentUser, IssueUser, RiskUser, ReadOnly")]
    [Route("graph")]
    public async Task<dynamic> Graph([FromBody] SearchModel s)
    {

        var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);
        IQueryable<risks> query;
        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name!);

        // Scopes to the RBAC query and the caller's tenant before any client-supplied filter is
        // applied.
        query = db.AsNoTracking().Include(x => x.Facility).Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId).AsQueryable();

        // GroupBy is a raw string that dynamic LINQ parses as an expression, so it is checked
        // against real, non-secret risk properties first; anything else ends the request with 400
        // before the query runs.
        if (!IsPropertyPath(typeof(risks), s.GroupBy))
        {
            return BadRequest();
        }

        // The search model's criteria are applied through QueryHelper only after the group-by path
        // has passed validation.
        query = QueryHelper.RiskBaseQuery(query, s);
        query = QueryHelper.FilterQuery(query, s);

        // Groups are sorted by key name, not by count, and then cut to ten. With keys "High",
        // "Low" and "Medium", the order is alphabetical whatever their counts, and any key after
        // the tenth in name order is dropped.
        List<dynamic> result = await query
            .GroupBy(s.GroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();

        return result;
    }

    /// <summary>
    /// Walks a dotted path one property at a time from the given type. "Facility.FacilityName"
    /// first finds Facility on risks (public, instance, any letter case), then FacilityName on that
    /// property's type. Null, blank or whitespace paths are rejected.
    /// </summary>
    private static bool IsPropertyPath(Type type, string? path)
    {
        if (string.IsNullOrWhiteSpace(path)) return false;
        Type current = type;
        foreach (string segment in path.Split('.'))
        {
            // Each segment is trimmed before lookup. An empty segment, as in "a..b", finds no
            // property and so rejects the whole path.
            PropertyInfo? property = current.GetProperty(segment.Trim(),
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // A segment fails if no such property exists or if QueryHelper.IsSecret flags it, so
            // even a valid path is refused when it would reach a secret field.
            if (property == null || QueryHelper.IsSecret(property)) return false;
            // The next segment is looked up on this property's declared type, so each step must be
            // a property of the one before it.
            current = property.PropertyType;
        }
        // Reached only when every segment resolved to a permitted property.
        return true;
    }
}
