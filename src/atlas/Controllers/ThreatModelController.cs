/*
 * Serves tenant-scoped REST endpoints for threat models: counts, pick lists, text search, grouped
 * chart data, create, update and delete, a per-scenario risk rollup, and lookups by Id or UUID.
 * Most reads start from the RBAC service's per-user queryable and then keep only rows whose
 * TenantsId matches the caller's tenant, which is looked up from the user name. Writes load and
 * save through the EF context directly and call CanUpdate only for records that are not public.
 * Create and Update save first, then write an audit entry, then call Get to re-read the record and
 * store it through the time travel service as a JSON snapshot. Group-by field names sent by
 * callers are checked by IsPropertyPath before System.Linq.Dynamic.Core parses them.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Data.SqlClient;
using AutoMapper;
using Atlas.ResponseModels;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Newtonsoft.Json;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Text.Json;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Atlas.Models;
using Atlas.Application.Interfaces;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// The class-level attribute requires an authenticated user, and each action narrows access further
/// with its own role list. ReadOnly is left out of the role lists on Create, Update and Delete.
/// </summary>
[Authorize]
[Route("/api/threatModels")]
public class ThreatModelController : Controller
{
    /// <summary>
    /// Used only in RiskRollup, to get a DbContext that can run raw SQL.
    /// </summary>
    private readonly IAtlasDataRepository _dataRepository;
    /// <summary>
    /// Used for every write, for the custom-field join, for the scenario list, and as the context
    /// handed to the TimeTravelService and Maintenance helpers that are created per request.
    /// </summary>
    private readonly ATLASDbContext _context;
    private readonly IMapper _mapper;
    private readonly IUserService _userSvc;
    private readonly ILogger<ThreatModelController> _logger;
    /// <summary>
    /// FindByUser supplies the queryable of threat models the named user may see. CanUpdate gates
    /// edits and deletes of records that are not public.
    /// </summary>
    private readonly IRbacService _rbacService;
    private readonly IValidatorService _validatorService;
    private readonly IHistoryService _historyService;
    private readonly IThreatModelService _threatModelService;
    
    /// <summary>
    /// All dependencies come from the DI container, and the constructor only stores them.
    /// </summary>
    public ThreatModelController(ATLASDbContext context, 
        IMapper mapper,
        IUserService userSvc, 
        ILogger<ThreatModelController> logger,
        IRbacService rbacService,
        IValidatorService validatorService,
        IHistoryService historyService,
        IAtlasDataRepository dataRepository,
        IThreatModelService threatModelService)
    {
        _context = context;
        _mapper = mapper;
        _userSvc = userSvc;
        _logger = logger;
        _rbacService = rbacService;
        _validatorService = validatorService;
        _historyService = historyService;
        _dataRepository = dataRepository;
        _threatModelService = threatModelService;
    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("/api/threatModels/getCount")]
    public async Task<int> GetCount()
    {
        // The RBAC-filtered set is narrowed to the caller's tenant, and CountAsync runs the count
        // in the database, so no rows are loaded.
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);            
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
        return await db.AsNoTracking().Where(x=> x.TenantsId == tenantId).CountAsync();
    }

    /// <summary>
    /// Returns a filtered List of Threat Models.
    /// </summary>
    /// <param name="strFind">optional search string. If included, will filter Threat Models with ModelNumber containing strFind</param>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///     [{ "id": 
    ///     "model": "value" 
    ///     "manufacturer": "value",
    ///     }]
    /// </remarks>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("/api/threatModels/getFilteredList/{strFind}")]
    public async Task<IEnumerable<object?>> GetFilteredList(string strFind)
        {
            // A row matches when strFind appears in its Id as text or in its Title. For example,
            // "12" matches Ids 12, 112 and 120, and any title containing "12". Because strFind is
            // a route segment, a request without it does not reach this action.
            var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Only Id, Title and ParentRiskModelId are projected, so callers get a light list
            // sorted by Title.
            return await db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Title)
                .Where(x => x.Id.ToString().Contains(strFind) == true || x.Title.Contains(strFind) == true)
                .Select(x => new { x.Id, x.Title, x.ParentRiskModelId })
                .ToListAsync();
        }

    /// <summary>
    /// Returns a list of Threat Models for selection lists.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///     [{ "id": 
    ///     "title": "value" 
    ///     }]
    /// </remarks>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("/api/threatModels/getList")]
    public async Task<IEnumerable<object?>> GetList()
        {
            var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Same projection and Title ordering as GetFilteredList, but without a search term, so
            // it returns every visible threat model in the tenant.
            return await db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Title)
                .Select(x => new { x.Id, x.Title, x.ParentRiskModelId })
                .ToListAsync();
        }

    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("graph")]
    public async Task<object> Graph([FromBody] SearchModel s)
    {
        // The tenant-filtered base query includes Owner, so grouping paths that go through Owner
        // resolve in the database.
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);

        IQueryable<ThreatModel> otmDb;
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

        otmDb = db
           .AsNoTracking()
           .Include(x => x.Owner)
           .Where(x => x.TenantsId == tenantId)
           .AsQueryable();

      
        // The SearchModel is applied in two passes, QueryHelper.BaseQuery first and then
        // FilterQuery, before any grouping is done.
        otmDb = atlas.Helpers.QueryHelper.BaseQuery<ThreatModel>(otmDb, s, true);

      
        otmDb = atlas.Helpers.QueryHelper.FilterQuery<ThreatModel>(otmDb, s);

        // GroupBy is a string that Dynamic LINQ parses as an expression. Only a dotted path of
        // ThreatModel properties that IsPropertyPath accepts is used, and anything else returns
        // 400 before a query is built.
        if (!IsPropertyPath(s.GroupBy))
        {
            return BadRequest("Invalid group by field.");
        }
     
        // Each group becomes a row with Name (the group key) and Count. Rows are sorted by Name
        // and cut to the first ten. For example, grouping by Source with 14 distinct sources
        // returns the alphabetically first ten, not the ten largest.
        var dbResult = await otmDb.GroupBy(s.GroupBy)
             .Select("new(Key AS Name, COUNT() AS Count)")
             .OrderBy("Name")
             .Take(10)
             .ToDynamicListAsync();
        return dbResult;

    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("graphByDate/{strGroupBy}/{year}")]
    public async Task<object> GraphByDate(string strGroupBy, int year)
    {
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);

        IQueryable<ThreatModel> otmDb;
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

       // The year filter compares the calendar year of DateCreated, so year 2024 keeps records
       // created from 1 January to 31 December 2024.
       otmDb = db
           .AsNoTracking()
           .Include(x => x.Owner)
           .Where(x => x.TenantsId == tenantId)
           .Where(x => x.DateCreated!.Value.Year == year)
           .AsQueryable();

        // The same group-by check as in Graph, applied to the route value.
        if (!IsPropertyPath(strGroupBy))
        {
            return BadRequest("Invalid group by field.");
        }
      
        // The same Name/Count projection and ten-row cap as Graph, limited to the chosen creation
        // year.
        var dbResult = await otmDb.GroupBy(strGroupBy)
             .Select("new(Key AS Name, COUNT() AS Count)")
             .OrderBy("Name")
             .Take(10)
             .ToDynamicListAsync();
        return dbResult;

    }

    /// <summary>
    /// Filters Threat Models (Returns an IEnumberable of type Object)
    /// </summary>         
    /// <param name="s">Model for Query</param>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///     Returns a list of objects (properties are defined by the groupby or SELECT PARAMETER of SearchModel)
    ///     [{ "[GroupByOrSelectParameterFirstItem]": 
    ///     "value" 
    ///     "[GroupByOrSelectParameterSecondItem]": "value",
    ///     }]
    /// </remarks>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("filterThreatModels")]
    public async Task<ListView<object>> Filter(
        [FromBody] SearchModel s)
    {
        // All filtering, paging and shaping of the result come from IThreatModelService.Filter.
        // This action only passes the SearchModel through.
        var listView = await _threatModelService.Filter(s);
        return listView;
    }

    /// <summary>
    /// Queries Threat Model Table by CustomField (returns an IEnumerable of type Object)
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///     [{ "id": 
    ///     "model": "value" 
    ///     "manufacturer": "value",
    ///     }]
    /// </remarks>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("/api/threatModels/queryByCustomField/{strFieldName}/{strValue}")]
    public async Task<IEnumerable<ThreatModelViewModel>?> QueryByCustomField(string strFieldName, string strValue)

    {
              
        // Visible threat models are joined to CustomFieldsData rows whose parentId equals the
        // threat model Id.
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

        // Matches must be in the caller's tenant, belong to the ThreatModel module, and equal both
        // the field name and the value exactly. A threat model with two matching custom-field rows
        // appears once per row, because the join has no Distinct.
        var dbResult = await db.AsNoTracking().Join(_context.CustomFieldsData, thr => thr.Id, cfd => cfd.parentId, (thr, cfd) => new { thr, cfd })
            .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == (int)Modules.ThreatModel)
            .OrderBy(x => x.thr.Title).Select(h => h.thr)
            .ToListAsync();
        // When nothing matches, null is returned instead of an empty list.
        if (dbResult.Count > 0)
        {
            var listResult = _mapper.Map<List<ThreatModelViewModel>>(dbResult);
            return listResult;
        }
        return null;
    }

    /// <summary>
    /// Creates a new Threat Model
    /// </summary>
    /// <param name="d">ThreatModelCreateModel</param>
    /// <returns></returns>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser")]
    public async Task<IActionResult> Create([FromBody] ThreatModelCreateModel d)
    {
        // Model-binding errors are returned first. Validate then returns an empty string when the
        // input is valid, or newline-separated messages when it is not.
        if (!ModelState.IsValid)
            return BadRequest(ModelState);
        var errors = Validate(d);
        if (errors == String.Empty)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);
            // A fresh GUID is used unless the client sent a non-empty UUID, which is stored
            // unchanged.
            var strUUID = Guid.NewGuid().ToString();

            if (!String.IsNullOrEmpty(d.UUID))
            {
                strUUID = d.UUID;
            }
            // Tenant, both timestamps, CreatedById and LastUpdatedById come from the caller and
            // the clock. The descriptive fields and IsPublic are copied from the request body.
            var otmThreatModel = new ThreatModel
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                UUID = strUUID,
                Title = d.Title,
                OwnerId = d.OwnerId,
                Source = d.Source,
                Description = d.Description,
                SourceLink = d.SourceLink,
                DatePublished = d.DatePublished,
                ParentRiskModelId = d.ParentRiskModelId,
                IsPublic = d.IsPublic
            };   
            // SaveChangesAsync assigns the generated Id, which the audit entry, Get and the
            // snapshot all depend on, so it must run before them.
            _context.ThreatModels.Add(otmThreatModel);
            await _context.SaveChangesAsync();
         
            await _historyService.CreateAuditLog("threat-models", otmThreatModel.Id, "Create");


            //TIME TRAVEL CODE
            var newComp = await Get(otmThreatModel.Id);
            // Get re-reads the record through the RBAC query with its navigations and maps it to
            // the view model. The result is serialized with Newtonsoft and linked under
            // "threat-models" for this tenant. If Get finds nothing, the serialized text is
            // "null".
            var timeTravelService = new TimeTravelService(_context, null);
            await timeTravelService.CreateLinkAsync(strUser, otmThreatModel.Id, "threat-models", JsonConvert.SerializeObject(newComp), tenantId);
            
            // The response is mapped from the tracked entity just saved, not from the snapshot.
            return Ok(_mapper.Map<ThreatModelViewModel>(otmThreatModel));
        }

        // Validation messages are returned together as one newline-separated string.
        return BadRequest(errors);
    }

    /// <summary>
    /// Updates a Threat Model
    /// </summary>
    /// <param name="id">Id of Threat Model</param>
    /// <param name="d">ThreatModelCreateModel</param>
    /// <returns></returns>
    [HttpPut("{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ThreatUser")]
    public async Task<IActionResult> Update(int id, [FromBody] ThreatModelCreateModel d)
    {

        if (!ModelState.IsValid)
            return BadRequest(ModelState);


        // The entity is loaded tracked, filtered by tenant and by the route id, so a record in
        // another tenant gives 404.
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
        var strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);

        var otmThreatModel = await _context.ThreatModels.Where(x=> x.TenantsId == tenantId).Where(x=>x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();

        if (otmThreatModel == null)
        {
            return NotFound();
        }

        // Public records skip CanUpdate, so any caller with an allowed role in the tenant can edit
        // them. Private records need CanUpdate; a refusal is logged and returns 403.
        if (otmThreatModel.IsPublic == false)
        { 
            //Integrity Check
            var canAccessThreatModel = await _rbacService.CanUpdate<atlas.Models.ThreatModel>(id, User.Identity!.Name!);
            if (canAccessThreatModel == false)
            {
                _logger.LogWarning("Unauthorized Access Attempt on Threat Model #" + otmThreatModel.Id + " by " + User.Identity!.Name!);
                return Forbid();
            }
        }

        // Validate runs here, but its result is only checked after the body Id check below.
        var errors = Validate(d);

        // The Id in the body is checked separately from the route Id, and the snapshot below is
        // taken using the loaded record's Id.
        if (d.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        if (errors == String.Empty)
        {
            // The query already limited the record to this tenant, so this assignment leaves
            // TenantsId unchanged. UUID, IsPublic and the creation fields are never copied from
            // the body and keep their stored values.
            otmThreatModel.TenantsId = tenantId;
            otmThreatModel.DateLastUpdated = DateTime.UtcNow;
            otmThreatModel.LastUpdatedById = strUser;


            otmThreatModel.Title = d.Title;
            otmThreatModel.OwnerId = d.OwnerId;
            otmThreatModel.Source = d.Source;
            otmThreatModel.Description = d.Description;
            otmThreatModel.SourceLink = d.SourceLink;
            otmThreatModel.DatePublished = d.DatePublished;
            otmThreatModel.ParentRiskModelId = d.ParentRiskModelId;

            // The steps follow the same order as Create: save, audit entry, then the snapshot
            // built from a fresh Get.
            _context.ThreatModels.Update(otmThreatModel);
            await _context.SaveChangesAsync();
            await _historyService.CreateAuditLog("threat-models", otmThreatModel.Id, "Update");


            //TIME TRAVEL CODE

            var newComp = await Get(otmThreatModel.Id);
            var timeTravelService = new TimeTravelService(_context, null);
            await timeTravelService.CreateLinkAsync(strUser, otmThreatModel.Id, "threat-models", JsonConvert.SerializeObject(newComp), tenantId);
            

            return Ok(_mapper.Map<ThreatModelViewModel>(otmThreatModel));
        }

        return BadRequest(errors);
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(ThreatModelCreateModel th)
    {
        // One line is added for each required field that is blank. Trim makes whitespace-only
        // values count as missing. For example, a blank title and description give "Title is
        // required.\nDescription is required.\n".
        string error = String.Empty;

        if (String.IsNullOrEmpty(th.Title.Trim()))
        {
            error = error + "Title is required." + "\n";
        }

        if (String.IsNullOrEmpty(th.OwnerId.Trim()))
        {
            error = error + "Owner is required." + "\n";
        }

        if (String.IsNullOrEmpty(th.Description.Trim()))
        {
            error = error + "Description is required." + "\n";
        }



        return error;
    }

    /// <summary>
    /// Delete Threat Model
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    [HttpDelete("{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ThreatUser")]
    public async Task<IActionResult> Delete(int id)
    {
        // The caller's user id and Administrator role decide below whether the delete may go
        // ahead.
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
        var strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);
        var bAdmin = _userSvc.IsUserInRole(User.Identity!, "Administrator");

        var otmThreatModel = await _context.ThreatModels.Where(x => x.TenantsId == tenantId)
               .Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();

        if (otmThreatModel == null)
        {
            return NotFound();
        }


        // This is the same public/private gate as Update. Private records need CanUpdate, and a
        // refusal is logged and returns 403.
        if (otmThreatModel.IsPublic == false)
        {
            //Integrity check
            var canAccessThreatModel = await _rbacService.CanUpdate<atlas.Models.ThreatModel>(id, User.Identity!.Name!);
            if (canAccessThreatModel == false)
            {
                _logger.LogWarning("Unauthorized Access Attempt on Threat Model #" + otmThreatModel.Id + " by " + User.Identity!.Name!);
                return Forbid();
            }
        }

        // Even after the RBAC gate, only the record's creator or an Administrator may delete it.
        // Everyone else gets 403, and this applies to public records too.
        if (otmThreatModel.CreatedById == strUser || bAdmin == true)
        {
            // Maintenance.CleanupSubsystems is called with this id and the "threat-models" module
            // name before the entity itself is removed and saved.
            var mtnHelper = new Maintenance(_context);
            mtnHelper.CleanupSubsystems(id, "threat-models");
            _context.Remove(otmThreatModel);
            await _context.SaveChangesAsync();
            return Ok(id);
        }

        return Forbid();
    }

    [HttpGet("riskRollup/{intThreatModelId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    public async Task<ActionResult<ThreatModelRollup>> RiskRollup(int intThreatModelId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        // Any exception from the lookup or the query is logged and its message returned as 400.
        try
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Sql Query
            string strSql = @"
                SELECT 
                    TS.Id AS ScenarioId,
                    TS.Title AS ScenarioName,
                    COUNT(R.Id) AS TotalRisks,
                    MAX(R.InherentRiskScore) AS MaxInherent,
                    MIN(R.InherentRiskScore) AS MinInherent,
                    AVG(R.InherentRiskScore) AS AvgInherent,
                    MAX(R.ResidualRiskScore) AS MaxResidual,
                    MIN(R.ResidualRiskScore) AS MinResidual,
                    AVG(R.ResidualRiskScore) AS AvgResidual,
                    AVG(R.TargetRiskScore) AS AvgTarget,
                    SUM(R.FutureCosts) AS AnnualLossExpectancy,
                    COUNT(CASE WHEN R.InherentRiskScore <= 1 THEN 1 END) AS NotYetAssessedCount,
                    COUNT(CASE WHEN R.InherentRiskScore > 1 AND R.TargetRiskScore >= R.ResidualRiskScore  THEN 1 END) AS ControlledRiskCount
                FROM 
                    ThreatScenarios TS
                LEFT JOIN 
                    Risks R ON TS.Id = R.ScenarioId
                WHERE ThreatModelId = @ThreatModelId AND TS.TenantsId = @TenantId 
                GROUP BY 
                    TS.Id, TS.Title
                ORDER BY 
                    ScenarioName;
              ";

            // The threat model id and tenant are bound as SQL parameters instead of being joined
            // into the query text.
            var parameters = new[]
            {
                new SqlParameter("@ThreatModelId", intThreatModelId),
                new SqlParameter("@TenantId", tenantId)
            };

            // SqlQueryRaw maps result columns onto ThreatModelRollup by name, so the aliases in
            // the SQL must match that type's property names.
            var dbResults = await _dataRepository.GetDbContext()!.Database!.SqlQueryRaw<ThreatModelRollup>(strSql, parameters).ToListAsync();
            return Ok(dbResults);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ThreatModelController.RiskRollup");
            return BadRequest(ex.Message);
        }


    }

    /// <summary>
    /// Returns a Threat Model by Id.
    /// </summary>
    /// <param name="intId">Id of Threat Model.</param>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///     [{ "id":
    ///     "title":  "value"
    /// </remarks>
    [HttpGet("{intId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    public async Task<IActionResult> Find(int intId)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        try
        {
            // The record must be visible through RBAC and belong to the caller's tenant. Owner,
            // LastUpdatedBy and CreatedBy are loaded for the view model.
            var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);
            ThreatModel? otmThreatModel;
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);


            otmThreatModel = await db.Include(x => x.Owner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intId && d.TenantsId == tenantId)
                .AsNoTracking()
                .FirstOrDefaultAsync();

            if (otmThreatModel == null)
            {
                return NotFound();
            }

            var result = _mapper.Map<ThreatModelViewModel>(otmThreatModel);
            // A View audit entry is written only when the record is found and mapped.
            await _historyService.CreateAuditLog("threat-models", otmThreatModel.Id, "View");
            return Ok(result);

        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ThreatModelController.Find");
            return BadRequest(e.Message);
        }
    }

    /// <summary>
    /// Returns a Threat Model by UUID.
    /// </summary>
    /// <param name="strUUID">String of UUID.</param>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///     [{ "id":
    ///     "title":  "value"
    /// </remarks>
    [HttpGet("getByUUID/{strUUID}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    public async Task<IActionResult> FindByUUID(string strUUID)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        try
        {
            // Same query shape as Find, keyed on UUID instead of Id.
            var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);
            ThreatModel? otmThreatModel;
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);


            otmThreatModel = await db.Include(x => x.Owner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.UUID == strUUID && d.TenantsId == tenantId)
                .AsNoTracking()
                .FirstOrDefaultAsync();

            // Unlike Find, a missing UUID does not give 404. It goes through Ok with a null value.
            if (otmThreatModel == null)
            {
                return Ok(null);
            }

            var result = _mapper.Map<ThreatModelViewModel>(otmThreatModel);
            await _historyService.CreateAuditLog("threat-models", otmThreatModel.Id, "View");
            return Ok(result);

        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ThreatModelController.Find");
            return BadRequest(e.Message);
        }
    }
    /// <summary>
    /// Returns a ThreatModelView Page of Threat Model which include a list of associated Threat Scenario
    /// </summary>
    /// <param name="intId">Threat Model Id</param>
    /// <returns></returns>
    [HttpGet("getWithScenarios/{intId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    public async Task<IActionResult> GetWithScenarios(int intId)
    {

        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        // The threat model itself comes through the RBAC queryable with its three user
        // navigations.
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
        var threatModel = await db.Include(x => x.Owner)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Where(d => d.Id == intId && d.TenantsId == tenantId)
            .AsNoTracking()
            .FirstOrDefaultAsync();

        if ((threatModel == null))
        {
            return NotFound();
        }

     
        // The scenarios are read from the context directly, filtered by tenant and ThreatModelId
        // and sorted by Title. They are fetched only after the parent threat model has been found.
        var lstTchScenarios = await _context.ThreatScenarios.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(x => x.ThreatModelId == intId).OrderBy(x => x.Title).ToListAsync();

        // The response has two properties: the mapped threat model and its mapped scenario list.
        var result = new
        {
            ThreatModel = _mapper.Map<ThreatModelViewModel>(threatModel),
            Scenarios = _mapper.Map<List<ThreatScenarioViewModel>>(lstTchScenarios)
        };

        return Ok(result);

    }

    /// <summary>
    /// Create and Update use this non-action helper for their snapshots. It runs the same query as
    /// Find but writes no audit entry and catches nothing. It returns null when the record is not
    /// visible to the caller or not in the caller's tenant.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
       [NonAction]
       public async Task<ThreatModelViewModel?> Get(int intId)
    {
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);

        ThreatModel? otmThreatModel;
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

        otmThreatModel = await db.Include(x => x.Owner)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Where(d => d.Id == intId && d.TenantsId == tenantId)
            .AsNoTracking()
            .FirstOrDefaultAsync();

        if (otmThreatModel == null)
        {
            return null;
        }

        var result = _mapper.Map<ThreatModelViewModel>(otmThreatModel);
        return result;
    }






    /// <summary>
    /// Returns a Chart.JS object with Count of Threats.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///      {
    ///         "_thresholdNotes": 0,
    ///         "[GroupBy]": 20
    ///     }
    /// </remarks>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("schedule/{year}/{dvar}")]
    public async Task<object?> Schedule(int year, String dvar)
    {
        // dvar picks which date to bucket by: "DateLastUpdated" uses the last update date, and
        // "DateCreated" or any other value uses the creation date.
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);


        if (dvar == "DateCreated")
        {
            // Records from the given year are grouped by month into dt text such as "3/2024" with
            // a count. For example, three records created in March 2024 give one row with dt
            // "3/2024" and count 3.
            var dbResult = db.AsNoTracking()
           .Where(ts => ts.TenantsId == tenantId && ts.DateCreated!.Value.Year == year)
           .GroupBy(ts => new { ts.DateCreated!.Value.Month, ts.DateCreated!.Value.Year })
           .Select(d => new
           {
               dt = $"{d.Key.Month}/{d.Key.Year}",
               count = d.Count()
           });

            return dbResult;
        }

        if (dvar == "DateLastUpdated")
        {
            var dbResult = db.AsNoTracking()
           .Where(ts => ts.TenantsId == tenantId && ts.DateLastUpdated!.Value.Year == year )
           .GroupBy(ts => new { ts.DateLastUpdated!.Value.Month, ts.DateLastUpdated!.Value.Year })
           .Select(d => new
           {
               dt = $"{d.Key.Month}/{d.Key.Year}",
               count = d.Count()
           });

            return dbResult;
        }

        // This fallback query is the same as the DateCreated branch and serves any dvar value that
        // is not recognized.
        var dbResult2 = db.AsNoTracking()
           .Where(ts => ts.TenantsId == tenantId && ts.DateCreated!.Value.Year == year )
           .GroupBy(ts => new { ts.DateCreated!.Value.Month, ts.DateCreated!.Value.Year })
           .Select(d => new
           {
               dt = $"{d.Key.Month}/{d.Key.Year}",
               count = d.Count()
           });

        return dbResult2;
    }

    /// <summary>
    /// Returns a Chart.JS object with Count of Threats.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// Sample responses:
    ///     HTTP Status Code: 200
    ///      {
    ///         "_thresholdNotes": 0,
    ///         "[GroupBy]": 20
    ///     }
    /// </remarks>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
    [Route("dashboard/{strGroupBy}")]
    public async Task<object?> Dashboard(String strGroupBy)
    {
        // The grouping is the same as in Graph, but with no SearchModel filters, so it covers
        // every visible threat model in the tenant.
        var db = _rbacService.FindByUser<ThreatModel>(User.Identity!.Name!);

        IQueryable<ThreatModel> otmDb;
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      otmDb = db.AsNoTracking().Include(x => x.Owner).Where(x => x.TenantsId == tenantId).AsQueryable();

        // The same IsPropertyPath check guards the route value before Dynamic LINQ parses it.
        if (!IsPropertyPath(strGroupBy))
        {
            return BadRequest("Invalid group by field.");
        }

        var dbResult = await otmDb.GroupBy(strGroupBy)
             .Select("new(Key AS Name, COUNT() AS Count)")
             .OrderBy("Name")
             .Take(10)
             .ToDynamicListAsync();
        return dbResult;

    }

    /// <summary>
    /// The path is split on dots, and each trimmed segment must be a public instance property,
    /// matched without regard to case, of the type reached so far, starting at ThreatModel.
    /// Nullable types are unwrapped before the next step. For example, "Owner" passes, while an
    /// empty string, "a..b" or an unknown segment returns false.
    /// </summary>
    private static bool IsPropertyPath(string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
            return false;

        var type = typeof(ThreatModel);
        foreach (var part in path.Split('.'))
        {
            var prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // Properties flagged by QueryHelper.IsSecret are rejected the same way as missing
            // ones, so they cannot be grouped on.
            if (prop == null || QueryHelper.IsSecret(prop))
                return false;
            type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
        }
        return true;
    }
}
