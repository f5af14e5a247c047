/*
 * Serves an authenticated REST API over workflow instance records, scoped to the caller's tenant.
 * Each action looks up that tenant from the signed-in user name through the user service before it
 * touches any data. Read actions build EF Core queries on the shared database context, count the
 * filtered set, sort and page it, then map the entities to view models with AutoMapper. Approve,
 * submit, reject and the create-and-start actions load or build an instance and return whatever
 * the workflow service produces from it. Plain create, update and delete write through the context
 * directly, and most actions turn unexpected exceptions into a logged 500 response.
 */
using System.Linq.Expressions;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// Every action requires an authenticated user, and the User.Identity!.Name! lookups below depend
/// on that. Route templates that begin with "/" are absolute in ASP.NET Core and are not combined
/// with this prefix. Relative ones such as "approveStep/..." are appended to it.
/// </summary>
[Authorize]
[Route("/api/workflowInstances")]
public class WorkflowInstancesController(ATLASDbContext context,
  IMapper mapper,
  IWorkflowService workflowService,
  IUserService userSvc,
  IRbacService rbacService,
  ILogger<WorkflowInstancesController> logger) : Controller
{
  /// <summary>
  /// The primary-constructor parameters are copied into readonly fields. The context is shared by
  /// every query and save in one request, so entities loaded without AsNoTracking stay tracked by
  /// it.
  /// </summary>
  private readonly ATLASDbContext context = context;
  private readonly IWorkflowService _workflowService = workflowService;
  private readonly IMapper mapper = mapper;
  private readonly IUserService userSvc = userSvc;
  private readonly IRbacService _rbacService = rbacService;
  private readonly ILogger<WorkflowInstancesController> _logger = logger;

  [HttpGet]
  [Route("filterWorkflowInstanceByParentId/{intParentID}/{strModule}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
  public async Task<IActionResult> FilterByParent(int intParentID, string strModule, string strSortBy, string strDirection, int intPage, int intPageSize)
  {

    // Whitelist of sortable columns keyed by the strSortBy route value. An unknown key makes the
    // dictionary indexer throw KeyNotFoundException, and the catch below turns that into a 500.
    var columnsMap = new Dictionary<string, Expression<Func<workflowInstance, object>>>()
                 {
                      { "id", t => t.Id },
                      { "name", t => t.Name },
                      { "status", t=>t.Status },
                      { "startDate", t=>t.StartDate },
                  };


    ListView<WorkflowInstanceViewModel> result = new();
    try
    {
      // The tenant comes from the signed-in user, never from the route, so a caller cannot page
      // through another tenant's instances by changing intParentID.
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      var query = context.WorkflowInstance
                          .AsNoTracking()
                          .Where(w => w.ParentId == intParentID)
                          .Where(w => w.AtlasModule == strModule)
                          .Where(s => s.TenantsId == tenantId);

      // Only the exact, case-sensitive string "Ascending" sorts ascending. Any other direction
      // value, including "ascending", sorts descending.
      if (strDirection.Equals("Ascending"))
      {
        query = query.OrderBy(columnsMap[strSortBy]);
      }
      else
      {
        query = query.OrderByDescending(columnsMap[strSortBy]);
      }

      // The count runs on the filtered, sorted query before Skip/Take, so TotalItems is the size
      // of the whole result set and not of the returned page.
      result.TotalItems = await query.CountAsync();

      // Non-positive paging values fall back to page 1 of 25. These defaults are applied after
      // counting because they only affect which slice is returned.
      if (intPageSize <= 0) { intPageSize = 25; }
      if (intPage <= 0) { intPage = 1; }

      // Zero-based offset from a one-based page number. For example, intPage 3 with intPageSize 25
      // skips 50 rows and takes rows 51 to 75; a page past the end yields an empty Items list but
      // the same TotalItems.
      query = query.Skip((intPage - 1) * intPageSize).Take(intPageSize);

      var t = await query.ToListAsync();
      List<WorkflowInstanceViewModel> list = mapper.Map<List<WorkflowInstanceViewModel>>(t);
      result.Items = list;

      return Ok(result);
    }
    catch (Exception e)
    {
      // The message and the stack trace are logged separately. The client only gets a generic
      // body, so no exception detail leaves the server.
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }


  [HttpGet]
  [Route("/api/workflowInstances/getCount")]
  public async Task<IActionResult> GetCount()
  {
    int count;
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Counts every instance of the tenant regardless of status, module or parent.
      count = await context.WorkflowInstance
                          .AsNoTracking()
                          .Where(s => s.TenantsId == tenantId)
                          .CountAsync();
      return Ok(count);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  [HttpGet]
  [Route("/api/workflowInstances/getOpen")]
  public async Task<ActionResult<int>> GetOpen()
  {
    int count;
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Same tenant count as GetCount, narrowed to instances whose Status equals the Active
      // constant.
      count = await context.WorkflowInstance
                          .AsNoTracking()
                          .Where(s => s.TenantsId == tenantId)
                          .Where(t => t.Status == WorkflowInstanceStatus.Active)
                          .CountAsync();
      return Ok(count);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  [HttpGet]
  [Route("/api/workflowInstances/getByStatus")]
  public async Task<IActionResult> GetByStatus()
  {
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Groups the tenant's instances by Status and projects one row per distinct status with its
      // count, ordered from the smallest group to the largest. Statuses with no instances produce
      // no row.
      var groupResult = await context.WorkflowInstance
                                    .Where(s => s.TenantsId == tenantId)
                                    .GroupBy(t => new { t.Status })
                                    .Select(t => new { Status = t.Key.Status, Total = t.Count() })
                                    .OrderBy(t => t.Total)
                                    .ToListAsync();
      return Ok(groupResult);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// GetOpenByOwner: Returns the open items for a user 
  /// </summary>
  [HttpGet]
  [Route("/api/workflowInstances/userOpenItemsDays/{strOwner}/{intDays}")]
  public async Task<ActionResult<List<WorkflowInstanceViewModel>>> GetOpenByOwner(string strOwner, int intDays)
  {
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Open items are the owner's tenant instances whose Status is not the literal "Complete",
      // that have no EndDate, and that started on or after midnight intDays days ago. For example,
      // intDays 7 keeps instances started from the start of the day one week back; a negative
      // intDays moves that cut-off into the future.
      var query = context.WorkflowInstance
                          .AsNoTracking()
                          .Where(s => s.TenantsId == tenantId)
                          .Where(s => s.OwnerId == strOwner)
                          .Where(s => s.Status != "Complete")
                          .Where(s => s.StartDate >= DateTime.Today.AddDays(intDays * -1) && s.EndDate == null)
                          .OrderBy(s => s.Name);

      var t = await query.ToListAsync();
      List<WorkflowInstanceViewModel> list = mapper.Map<List<WorkflowInstanceViewModel>>(t);
      return Ok(list);



    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// Filter results using standard search object
  /// </summary>
  [HttpPost]
  [Authorize]
  [Route("filterWorkflowInstances")]
  public async Task<ActionResult<ListView<WorkflowInstanceViewModel>>> Filter([FromBody] SearchModel s)
  {
    // The base queryable comes from the RBAC service for the calling user. The tenant filter below
    // is applied on top of it, so rows must pass both.
    var db = _rbacService.FindByUser<workflowInstance>(User.Identity!.Name!);
    int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

    // The step collection, owner, creator and last updater are eagerly loaded so the mapper can
    // fill the related view model fields from this single query.
    var query = db
                .Include(x => x.workflowInstanceSteps)
                .AsNoTracking<workflowInstance>()
                .Include(x => x.Owner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

    // The helper steps keep a fixed order: base and filter criteria from the search model narrow
    // the query before counting, and sorting and paging are applied only afterwards. Moving
    // SortAndPageQuery above the CountAsync would make TotalItems count a single page. This action
    // has no try/catch, so a failing query propagates to the framework's exception handling.
    query = QueryHelper.BaseQuery(query, s, true);
    query = QueryHelper.FilterQuery(query, s);

    ListView<WorkflowInstanceViewModel> result = new()
    {
      TotalItems = await query.CountAsync()
    };


    query = QueryHelper.SortAndPageQuery(query, s);
    var t = await query.ToListAsync();
    List<workflowInstance> list = t;

    result.Items = mapper.Map<List<WorkflowInstanceViewModel>>(list);

    return Ok(result);

  }


  [HttpGet]
  [Route("prevfilterWorkflowInstances/{strSearch}/{strStatus}/{strOwner}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
  public async Task<ActionResult<ListView<WorkflowInstanceViewModel>>> PrevFilter(string strSearch, string strStatus, string strOwner, string strSortBy, string strDirection, int intPage, int intPageSize)
  {

    // Sort whitelist that also allows owner last and first names. Owner is included in the query
    // below so these keys sort on the joined user row.
    var columnsMap = new Dictionary<string, Expression<Func<workflowInstance, object>>>()
                 {
                      { "id", t => t.Id },
                      { "name", t => t.Name },
                      { "owner.lastName", t => t.Owner!.LastName },
                      { "owner.firstName", t => t.Owner!.FirstName },
                      { "status", t=>t.Status },
                  };


    var result = new ListView<WorkflowInstanceViewModel>();

    // The search text is lowercased once here and compared against the lowercased Name, which
    // makes the contains match case-insensitive.
    strSearch = strSearch.ToLower();

    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      var query = context.WorkflowInstance
                          .Include(x => x.Owner)
                          .AsNoTracking()
                          .Where(s => s.TenantsId == tenantId);

      // The literal "undefined" in a route segment means "no filter" for search, status and owner.
      // This lets a client fill every required path segment even when a criterion is unset.
      if (strSearch != "undefined")
      {
        query = query.Where(t => t.Name!.ToLower().Contains(strSearch) == true);
      }
      if (strStatus != "undefined")
      {
        query = query.Where(t => t.Status == strStatus);
      }
      if (strOwner != "undefined")
      {
        query = query.Where(t => t.OwnerId == strOwner);
      }

      // Any strDirection other than exactly "Ascending" falls through to descending order. An
      // unknown strSortBy throws from the dictionary and ends in the 500 branch.
      if (strDirection == "Ascending")
      {
        query = query.OrderBy(columnsMap[strSortBy]);
      }
      else
      {
        query = query.OrderByDescending(columnsMap[strSortBy]);
      }

      // Counts after the optional filters but before paging. With the same defaults as
      // FilterByParent, intPage 2 and intPageSize 10 return rows 11 to 20 of this count.
      result.TotalItems = await query.CountAsync();

      if (intPageSize <= 0) { intPageSize = 25; }
      if (intPage <= 0) { intPage = 1; }

      query = query.Skip((intPage - 1) * intPageSize).Take(intPageSize);

      var t = await query.ToListAsync();
      List<WorkflowInstanceViewModel> list = mapper.Map<List<WorkflowInstanceViewModel>>(t);
      result.Items = list;

      return Ok(result);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  [HttpGet]
  [Route("filterWorkflowInstancesByUser/{strUser}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
  public async Task<ActionResult<ListView<WorkflowInstanceViewModel>>> FilterByUser(string strUser, string strSortBy, string strDirection, int intPage, int intPageSize)
  {

    // Same sort whitelist as PrevFilter. Owner is not included in this query, so the owner.* keys
    // sort through the navigation property that EF translates into a join.
    var columnsMap = new Dictionary<string, Expression<Func<workflowInstance, object>>>()
                 {
                      { "id", t => t.Id },
                      { "name", t => t.Name },
                      { "owner.lastName", t => t.Owner!.LastName },
                      { "owner.firstName", t => t.Owner!.FirstName },
                      { "status", t=>t.Status },
                  };


    // The page is first collected as entities in a ListView of workflowInstance and then copied
    // into a view-model ListView for the response.
    var result = new ListView<workflowInstance>();
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      // Lists the user's instances in the tenant, excluding those whose Status equals the Archived
      // constant.
      var query = context.WorkflowInstance
                          .AsNoTracking()
                          .Where(x => x.TenantsId == tenantId)
                          .Where(t => t.OwnerId == strUser && t.Status != WorkflowInstanceStatus.Archived);

      if (strDirection == "Ascending")
      {
        query = query.OrderBy(columnsMap[strSortBy]);
      }
      else
      {
        query = query.OrderByDescending(columnsMap[strSortBy]);
      }

      result.TotalItems = await query.CountAsync();

      if (intPageSize <= 0) { intPageSize = 25; }
      if (intPage <= 0) { intPage = 1; }

      query = query.Skip((intPage - 1) * intPageSize).Take(intPageSize);

      // The entity list is materialised into the intermediate result and then mapped to view
      // models. The response carries the same TotalItems with the mapped Items.
      result.Items = await query.ToListAsync();

      var list = mapper.Map<List<WorkflowInstanceViewModel>>(result.Items);

      return Ok(new ListView<WorkflowInstanceViewModel> { TotalItems = result.TotalItems, Items = list });
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);

      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// ApproveWorkflow: Approves a workflow by updating the current step status to complete and moving the current 
  /// </summary>
  [HttpPut]
  [DisableRequestSizeLimit]
  [Route("approveStep/{strUserId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> ApproveWorkflowStep(string strUserId, [FromBody] WorkflowInstanceUpdateModel wi)
  {
    // Model validation runs before any database or service call, so an invalid body returns 400
    // with the validation errors.
    if (!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }
    try
    {

      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      // The lookup is tracked (no AsNoTracking) and restricted to the caller's tenant. An Id from
      // another tenant therefore yields 404, the same as an Id that does not exist.
      var wfInstance = await context.WorkflowInstance
                                    .Where(x => x.TenantsId == tenantId)
                                    .Where(x => x.Id == wi.Id)
                                    .OrderBy(x => x.Id)
                                    .FirstOrDefaultAsync();
      if (wfInstance == null)
      {
        return NotFound();
      }

      // Only the comments from the body are copied onto the loaded instance. All other fields the
      // service works with come from the stored record.
      wfInstance.Comments = wi.Comments;
      // The acting user is resolved from the signed-in identity, not from the strUserId route
      // value. The request's Origin header is passed along to the service unchanged.
      string currentUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);
      var result = await _workflowService.ApproveWorkflow(wfInstance, currentUser, tenantId, Request.Headers.Origin!);

      var d = result;
      return Ok(d);
    }
    catch (UnauthorizedAccessException ex)
    {
      Console.WriteLine(ex.Message);
      return StatusCode(403, new { StatusCode = 403, Message = "You are unauthorized to approve this workflow step. Please check the server log for details." });
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }


  }


  [HttpPut]
  [DisableRequestSizeLimit]
  [Route("submit/{userId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> Submit(string userId, [FromBody] WorkflowInstanceUpdateModel d)
  {
    if (!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

      // Loads the tenant's instance by the body Id as a tracked entity, so the header edits below
      // change the loaded object before it is passed to the approval service.
      var c = await context.WorkflowInstance
                                    .Where(x => x.TenantsId == tenantId)
                                    .Where(x => x.Id == d.Id)
                                    .OrderBy(x => x.Id)
                                    .FirstOrDefaultAsync();
      if (c == null)
      {
        return NotFound();
      };
      // Update the header
      c.TenantsId = tenantId;
      // Stamps the audit fields with the current UTC time and the caller's user id before copying
      // name, owner, module and comments from the body.
      c.DateLastUpdated = DateTime.UtcNow;
      c.LastUpdatedById = strUser;
      c.Name = d.Name;
      c.OwnerId = d.OwnerId;
      c.AtlasModule = d.AtlasModule;
      c.Comments = d.Comments;

      // Submitting reuses the approval path. The edited instance goes to ApproveWorkflow as the
      // calling user, and its result is returned unchanged.
      var r = await _workflowService.ApproveWorkflow(c, strUser, tenantId, Request.Headers.Origin!);
      var b = r;
      return Ok(b);
    }
    catch (UnauthorizedAccessException exA)
    {
      _logger.LogError(exA.Message);
      return StatusCode(403, new { StatusCode = 403, Message = "You are unauthorized to approve this workflow step. Please check the server log for details." });
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// CreateFromModule:  Creates a workflow instance and steps based on the a template.
  /// </summary>
  /// <returns>WorkflowInstanceViewModel</returns>
  [HttpPost]
  [Route("createFromModule/{intTemplateId}/{strUserId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> CreateFromModule(int intTemplateId, string strUserId, [FromBody] WorkflowInstanceCreateModel d)
  {
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Builds the instance and its steps from the template in the caller's tenant, then hands the
      // new instance straight to ApproveWorkflow as the calling user. The response is the approval
      // result, not the bare created instance.
      var wfInstance = await _workflowService.CreateWorkflowInstanceFromTemplate(intTemplateId, d, tenantId);

      string currentUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);
      var result = await _workflowService.ApproveWorkflow(wfInstance, currentUser, tenantId, Request.Headers.Origin!);
      return Ok(result);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// CreateCustomWorkflow: Users must submit a array of workflow steps conforming to the data model with the right StepType property
  /// 
  /// StepType: For users everything will be of StepType:User
  ///           For managers steps should be of StepType:Manager
  ///           For process owners steps should be StepType:Process Owner
  ///           For Functional Owners steps should be StepType:Functional Role
  /// 
  /// By calling this method from the UI user's can assign a custom sequence that is required given the change type and details of the 
  /// workflow request.
  /// </summary>
  [HttpPost]
  [Route("createCustomWorkflow/{strModule}/{intParentId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> CreateCustomWorkflow([FromBody] WorkflowInstanceStepsCreateModel[] steps, string strModule, int intParentId)
  {
    try
    {

      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      string currentUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);
      // The step array from the body defines the custom sequence. The instance is created with the
      // fixed label "Manager Approval" for the given module and parent and then immediately passed
      // to ApproveWorkflow as the caller.
      var workflowInstance = await _workflowService.CreateCustomWorkflow(intParentId, strModule, steps, tenantId, "Manager Approval");
      var result = await _workflowService.ApproveWorkflow(workflowInstance, currentUser, tenantId, Request.Headers.Origin!);

      return Ok(result);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// Creates a workflow based on the manager of the requesting user
  /// </summary>
  [HttpPost]
  [Route("createForManager/{strModule}/{intParentId}/{strManagerId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> CreateManagerWorkflow(string strModule, int intParentId, string strManagerId)
  {

    try
    {
      // This action resolves neither tenant nor user itself. The service receives only the module,
      // parent, manager id and Origin header.
      var result = await _workflowService.CreateManagerWorkflow(strModule, intParentId, strManagerId, Request.Headers.Origin!);
      return Ok(result);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  [HttpPost]
  [Route("createForFunctionalRole/{strModule}/{intParentId}/{strRoleUserId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> CreateFunctionalRoleWorkflow(string strModule, int intParentId, string strRoleUserId)
  {
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      string currentUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

      // Builds a one-element step array: an active, sequential approval step at order 10, assigned
      // to the route's role user. StepType is set to "Manager" while the step name is "Functional
      // Role Approval".
      WorkflowInstanceStepsCreateModel[] steps = [new WorkflowInstanceStepsCreateModel()
                                                    {
                                                      Name = "Functional Role Approval",
                                                      Order = 10,
                                                      Status = WorkflowInstanceStatus.Active,
                                                      ActionType = "Approval",
                                                      ExecutionType = "Sequential",
                                                      AssignedToId = strRoleUserId,
                                                      StepType = "Manager"
                                                    }];

      // Reuses the custom-workflow path with the single step above. The new instance is then
      // approved as the caller, the same way CreateCustomWorkflow does it.
      var workflowInstance = await _workflowService.CreateCustomWorkflow(intParentId, strModule, steps, tenantId, "Functional Role Approval");
      var result = await _workflowService.ApproveWorkflow(workflowInstance, currentUser, tenantId, Request.Headers.Origin!);

      return Ok(result);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// RejectWorkflowStep:  Rejects the approval of a workflow instance at the current step.  This should close the instance as a result.
  /// </summary>
  [HttpPut]
  [Route("rejectStep/{strUserId}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> RejectWorkflowStep(string strUserId, [FromBody] WorkflowInstanceUpdateModel d)
  {
    if (!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      // Tenant-scoped, tracked lookup by the body Id. A missing or foreign instance returns 404
      // before the rejection service is called.
      var c = await context.WorkflowInstance
                                    .Where(x => x.TenantsId == tenantId)
                                    .Where(x => x.Id == d.Id)
                                    .OrderBy(x => x.Id)
                                    .FirstOrDefaultAsync();
      if (c == null)
      {
        return NotFound();
      };

      c.Comments = d.Comments;

      string currentUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);
      // Rejection goes through the workflow service as the resolved caller. This action has no
      // separate 403 branch, so any exception, including an authorization one, returns 500.
      var result = await _workflowService.RejectWorkflow(c, currentUser, tenantId, Request.Headers.Origin!);
      return Ok(result);

    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  /// <summary>
  /// CreateFromTemplate: Creates a workflow based on a template.
  /// </summary>
  [HttpPost]
  [DisableRequestSizeLimit]
  [Route("createFromTemplate/{intTemplateId}")]
  public async Task<ActionResult<int>> CreateFromTemplate(int intTemplateId, [FromBody] WorkflowInstanceCreateModel d)
  {
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Creates the instance and its template steps but does not approve anything. Only the new
      // instance's Id is returned, and failures use their own error message.
      var wfInstance = await _workflowService.CreateWorkflowInstanceFromTemplate(intTemplateId, d, tenantId);
      return Ok(wfInstance.Id);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "Unable to create workflow.  Please check logs for additional details." });
    }
  }

  [HttpPost]
  public async Task<ActionResult<WorkflowInstanceViewModel>> Create([FromBody] WorkflowInstanceCreateModel d)
  {
    if (!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    // The tenant and user lookups run before the try block, so only the add and save below are
    // covered by the 500 handler.
    int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

    var newRecord = new workflowInstance();

    //Copy the update properties over
    newRecord.Name = d.Name;
    // Every descriptive field, including status, dates and current step, is taken from the client
    // body as given. Only the tenant and audit fields are set by the server.
    newRecord.Status = d.Status;
    newRecord.StartDate = d.StartDate;
    newRecord.EndDate = d.EndDate;
    newRecord.CurrentStep = d.CurrentStep;
    newRecord.Duration = d.Duration;
    newRecord.Comments = d.Comments;
    newRecord.OwnerId = d.OwnerId;
    newRecord.AtlasModule = d.AtlasModule;
    newRecord.ParentId = d.ParentId;
    newRecord.WorkflowTemplateId = d.WorkflowTemplateId;
    // Assign the user and domain key
    newRecord.TenantsId = tenantId;
    newRecord.CreatedById = strUser;
    newRecord.LastUpdatedById = strUser;
    newRecord.DateCreated = DateTime.UtcNow;
    newRecord.DateLastUpdated = DateTime.UtcNow;

    try
    {
      context.WorkflowInstance.Add(newRecord);
      // After SaveChangesAsync the added entity holds its database-generated key, so the mapped
      // view model carries the new Id.
      await context.SaveChangesAsync();
      var d2 = mapper.Map<WorkflowInstanceViewModel>(newRecord);
      return Ok(d2);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  [HttpPut("{ID}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> Update(int ID, [FromBody] WorkflowInstanceUpdateModel d)
  {
    if (!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }
    // The record is found by the route ID. The body's Id only has to be positive and is not
    // compared with the route value.
    if (d.Id <= 0)
    {
      return BadRequest("Invalid ID provided for updating the record.");
    }
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
      string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

      var record = await context.WorkflowInstance
                                .Where(x => x.Id == ID)
                                .Where(x => x.TenantsId == tenantId)
                                .OrderBy(x => x.Id)
                                .FirstOrDefaultAsync();
      if (record == null)
      {
        return NotFound();
      }
      // Only the tenant, audit stamps, name, owner, current step, status and module are
      // overwritten. Fields not assigned here, such as comments and dates, keep their stored
      // values.
      record.TenantsId = tenantId;
      record.DateLastUpdated = DateTime.UtcNow;
      record.LastUpdatedById = strUser;
      record.Name = d.Name;
      record.OwnerId = d.OwnerId;
      record.CurrentStep = d.CurrentStep;
      record.Status = d.Status;
      record.AtlasModule = d.AtlasModule;
      // The record is already tracked from the query above. Update marks the whole entity as
      // modified, so the save writes every column rather than just the changed ones.
      context.WorkflowInstance.Update(record);
      await context.SaveChangesAsync();
      var result = mapper.Map<WorkflowInstanceViewModel>(record);

      return Ok(result);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
    }
  }

  [HttpGet("{intID}")]
  public async Task<ActionResult<WorkflowInstanceViewModel>> Find(int intID)
  {
    try
    {
      int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

      // Both the Id and the tenant must match, and creator and last updater are included for the
      // mapper. Another tenant's Id returns 404 rather than 403.
      var d = await context.WorkflowInstance
                           .Include(x => x.LastUpdatedBy)
                           .Include(x => x.CreatedBy)
                           .AsNoTracking()
                           .Where(d => (d.Id == intID) && (d.TenantsId == tenantId))
                           .FirstOrDefaultAsync();
      if (d == null)
      {
        return NotFound();
      }
      WorkflowInstanceViewModel record = mapper.Map<WorkflowInstanceViewModel>(d);
      return Ok(record);
    }
    catch (Exception e)
    {
      _logger.LogError(e.Message);
      _logger.LogError(e.StackTrace);
      return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });

    }

  }


  [HttpDelete("{ID}")]
  public async Task<IActionResult> Delete(int ID)
  {
    // Delete the workflow record
    int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    // The instance and its steps are both read before the null check. With no matching instance
    // the step query still runs, but nothing is removed.
    var wfRecord = await context.WorkflowInstance
                                .Where(x => x.TenantsId == tenantId)
                                .Where(x => x.Id == ID)
                                .OrderBy(x => x.Id)
                                .FirstOrDefaultAsync();
    // Delete the workflow steps record
    var wfSteps = await context.WorkflowInstanceSteps
                              .Where(x => x.TenantsId == tenantId)
                              .Where(x => x.WorkflowInstanceId == ID)
                              .ToListAsync();

    if (wfRecord == null)
    {
      return NotFound();
    }

    Maintenance m = new(context);
    // Related subsystem data for this instance is handed to the maintenance helper together with
    // the entity-type string before the steps and the instance are removed.
    var nSubs = m.CleanupSubsystems(ID, "workflowInstance");
    // Steps are queued for removal alongside the parent, and the single SaveChangesAsync below
    // commits both together. This action has no try/catch, so a failed save propagates instead of
    // returning the generic 500 body.
    context.RemoveRange(wfSteps);
    context.Remove(wfRecord);

    await context.SaveChangesAsync();

    return Ok(ID);
  }


}
