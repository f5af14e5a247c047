/*
 * Serves the workflow instance step records of the caller's tenant over HTTP: listing by parent
 * instance, filtered and paged searches, lookup by id, creation and update. Every action first
 * resolves the caller's tenant id through the user service and restricts its database query to
 * rows carrying that id. Reads use untracked Entity Framework queries and map entities to view
 * models with AutoMapper. Create and Update both run the shared Validate method before touching
 * the database, and most actions turn any exception into a generic 500 response.
 */
using atlas.Helpers;
using atlas.Models;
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
    /// The class-level Authorize attribute requires an authenticated caller for every action, so
    /// User.Identity.Name can be used to look up the tenant and user id.
    /// </summary>
    [Authorize]
    [Route("/api/workflowInstanceSteps")]
    public class WorkflowInstanceStepsController : Controller
    {
        /// <summary>
        /// Scoped database context; Update relies on it tracking the loaded entity until
        /// SaveChangesAsync runs.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        /// <summary>
        /// Supplies the base queryable for Filter, before the tenant filter and search helpers are
        /// applied to it.
        /// </summary>
        private readonly IRbacService _rbacService;

        public WorkflowInstanceStepsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IRbacService rbacService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _rbacService = rbacService;
        }


        [HttpGet]
        [Route("/api/workflowInstanceSteps/getByParent/{intID}")]
        public async Task<ActionResult<List<WorkflowInstanceStepsViewModel>>> GetByParent(int intID)
        {
            try
            {
                // Every later filter in this action compares against this tenant id, so steps of
                // other tenants are never returned even when intID matches.
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

                // The Groups and UserGroups includes load the group members that the loop below
                // maps; the results are ordered by the step's Order value, lowest first.
                var workflowInstance = await _context.WorkflowInstanceSteps
                    .AsNoTracking()
                    .Include(steps => steps.Groups)
                        .ThenInclude(groups => groups.UserGroups)
                    .Where(s => s.WorkflowInstanceId == intID && s.TenantsId == tenantId)
                    .OrderBy(s => s.Order)
                    .ToListAsync();

                var data = _mapper.Map<List<WorkflowInstanceStepsViewModel>>(workflowInstance);

                // Fix the names
                foreach (var item in data)
                {
                    // Each view model is mapped again onto its own type, so that the nested
                    // instance, group and member objects pass through their AutoMapper profiles as
                    // well.
                    item.WorkflowInstance = _mapper.Map<WorkflowInstanceViewModel>(item.WorkflowInstance);
                    item.Groups = _mapper.Map<GroupsViewModel>(item.Groups);
                    var userGroups = new List<UserGroupsViewModel>();

                    // When a step has no group, a placeholder group named "None" is returned
                    // instead of null, so clients always get a group to display.
                    if (item.Groups != null)
                    {
                        foreach (UserGroupsViewModel g in item.Groups.UserGroups)
                        {
                            userGroups.Add(_mapper.Map<UserGroupsViewModel>(g));
                            
                        }
                        item.Groups.UserGroups = userGroups;
                    }
                    else
                    {
                        item.Groups = new GroupsViewModel { Name = "None" };
                    }
                    
                }

                return Ok(data);
            }
            catch (Exception)
            {
                return StatusCode(500, new { code = StatusCodes.Status500InternalServerError, message = "A problem has occurred. Please check the server log for details." });
            }
        }

        [HttpPost]
        [Authorize]
        [Route("filterWorkflowInstanceSteps")]
        public async Task<ActionResult<ListView<WorkflowInstanceStepsViewModel>>> Filter([FromBody] SearchModel s)
        {
            // The tenant condition on the query below is applied on top of whatever rows this base
            // query returns.
            var db = _rbacService.FindByUser<workflowInstanceSteps>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = db
                .Include(x => x.WorkflowInstance)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.AssignedTo)
                .Include(x => x.Groups)
                .Include(x => x.FunctionalRole)
                .Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .AsQueryable();

            // BaseQuery and then FilterQuery apply the search model's criteria; the count below is
            // taken after them, so TotalItems is the number of matches across all pages.
            query = query.BaseQuery(s, true);
            query = query.FilterQuery(s);

            var result = new ListView<WorkflowInstanceStepsViewModel>
            {
                TotalItems = await query.CountAsync()
            };

            // Sorting and paging are applied only after the count, so they shape Items alone; this
            // action has no try/catch, so its exceptions are not turned into the generic 500 body.
            query = query.SortAndPageQuery(s);
            var items = await query.ToListAsync();
            var data = _mapper.Map<List<WorkflowInstanceStepsViewModel>>(items);

            result.Items = data;

            return Ok(result);
        }

        [HttpGet]
        [Route("filterWorkflowInstanceStepsByParent/{intWorkflowInstanceID}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<WorkflowInstanceStepsViewModel>>> FilterByParent(
            int intWorkflowInstanceID, 
            string strSortBy, 
            string strDirection, 
            int intPage, 
            int intPageSize)
        {
            // Maps the accepted strSortBy values to the key selector for each column; the keys are
            // case-sensitive, and any other value makes the lookup throw KeyNotFoundException,
            // which the catch turns into a 500.
            Dictionary<string, System.Linq.Expressions.Expression<Func<workflowInstanceSteps, object>>>
              columnsMap = new Dictionary<string, System.Linq.Expressions.Expression<Func<workflowInstanceSteps, object>>>()
          {
              {"id", t => t.Id},
              {"name", t => t.Name},
              {"order", t => t.Order},
              {"actionType", t => t.ActionType },
              {"executionType", t => t.ExecutionType },
          };

            var result = new ListView<WorkflowInstanceStepsViewModel>();
            try
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

                var query = _context.WorkflowInstanceSteps
                    .AsNoTracking()
                    .Include(steps => steps.WorkflowInstance)
                    .Include(steps => steps.Groups)
                        .ThenInclude(groups => groups.UserGroups)
                    .Where(steps => steps.WorkflowInstanceId == intWorkflowInstanceID)
                    .Where(steps => steps.Order > 0 && steps.Order < 1000)
                    .Where(steps => steps.TenantsId == tenantId)
                    .Select(steps => steps);

                // Only the exact string "Ascending" sorts ascending; any other direction value,
                // including "ascending", sorts descending.
                if (strDirection.Equals("Ascending"))
                {
                    query = query.OrderBy(columnsMap[strSortBy]);
                }
                else
                {
                    query = query.OrderByDescending(columnsMap[strSortBy]);
                }

                // The total is counted after filtering and before paging, so it reflects every
                // matching step and not just the current page.
                result.TotalItems = await query.CountAsync();

                // A zero or negative page size falls back to 25 and a zero or negative page number
                // to 1, which keeps Skip from receiving a negative count.
                if (intPageSize <= 0)
                {
                    intPageSize = 25;
                }
                if (intPage <= 0)
                {
                    intPage = 1;
                }
                // Pages are 1-based: with intPage 3 and intPageSize 25 this skips 50 rows and
                // takes rows 51 to 75.
                query = query.Skip((intPage - 1) * intPageSize).Take(intPageSize);

                var data = _mapper.Map<List<WorkflowInstanceStepsViewModel>>(await query.ToListAsync());

                // Fix the names
                foreach (var item in data)
                {
                    item.WorkflowInstance = _mapper.Map<WorkflowInstanceViewModel>(item.WorkflowInstance);
                    item.Groups = _mapper.Map<GroupsViewModel>(item.Groups);
                    var userGroups = new List<UserGroupsViewModel>();

                    if (item.Groups != null)
                    {
                        foreach (UserGroupsViewModel g in item.Groups.UserGroups)
                        {
                            userGroups.Add(_mapper.Map<UserGroupsViewModel>(g));

                        }
                        item.Groups.UserGroups = userGroups;
                    }
                    else
                    {
                        item.Groups = new GroupsViewModel { Name = "None" };
                    }

                }

                result.Items = data;

                return Ok(result);
            }
            catch (Exception)
            {
                return StatusCode(500, new { code = StatusCodes.Status500InternalServerError, message = "A problem has occurred. Please check the server log for details." });
            }
        }

        [HttpPost]
        public async Task<ActionResult<WorkflowInstanceStepsViewModel>> Create([FromBody] WorkflowInstanceStepsCreateModel d)
        {
            // Model binding and annotation checks run first; Validate is only reached for a body
            // that passed them.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            ActionResult<WorkflowInstanceStepsViewModel> returnValue;
            // Validate returns an empty string when every rule passes, otherwise the joined
            // messages that are sent back as the 400 body.
            string strMessage = Validate(d);
            if (strMessage == string.Empty)
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			    var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                
                var newRecord = new workflowInstanceSteps();
                newRecord.WorkflowInstanceId = d.WorkflowInstanceId;
                newRecord.Name = d.Name;
                newRecord.Comments = d.Comments;
                newRecord.Order = d.Order;
                newRecord.Status = d.Status;
                newRecord.StartDate = d.StartDate;
                newRecord.EndDate = d.EndDate;
                newRecord.ActionType = d.ActionType;
                newRecord.ExecutionType = d.ExecutionType;
                newRecord.GroupsId = d.GroupsId;
                newRecord.StepType = d.StepType;
                newRecord.AssignedToId = d.AssignedToId;
                newRecord.FunctionalRoleId = d.FunctionalRoleId;

                // The tenant, the creator, the last updater and both timestamps come from the
                // server rather than the request body, so a client cannot set them.
                newRecord.TenantsId = tenantId;
                newRecord.CreatedById = strUser;
                newRecord.LastUpdatedById = strUser;
                newRecord.DateCreated = DateTime.UtcNow;
                newRecord.DateLastUpdated = DateTime.UtcNow;

                try
                {
                    _context.WorkflowInstanceSteps.Add(newRecord);
                    // SaveChangesAsync fills in the generated key, so the view model mapped from
                    // newRecord carries the new step's id.
                    await _context.SaveChangesAsync();
                    var model = _mapper.Map<WorkflowInstanceStepsViewModel>(newRecord);
                    return Ok(model);
                }
                catch (Exception)
                {
                    return StatusCode(500, new { code = StatusCodes.Status500InternalServerError, message = "A problem has occurred. Please check the server log for details." });
                }
            }
            else
            {
                returnValue = BadRequest(strMessage);
            }
            return returnValue;
        }

        [HttpPut("{ID}")]
        public async Task<ActionResult<WorkflowInstanceStepsViewModel>> Update(int ID, [FromBody] WorkflowInstanceStepsUpdateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // The body's Id must be positive, but the record is loaded by the route parameter ID,
            // and the body Id is not compared with it.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            ActionResult<WorkflowInstanceStepsViewModel> returnValue;
            string strMessage = Validate(d);
            if (strMessage == string.Empty)
            {
                try
                {
                    var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                    var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                    // Looking up by both id and tenant means a step belonging to another tenant
                    // gives 404, the same as a missing one.
                    var record = await _context.WorkflowInstanceSteps
                        .AsTracking()
                        .Where(x => x.Id == ID)
                        .Where(x => x.TenantsId == tenantId)
                        .OrderBy(x => x.Id)
                        .FirstOrDefaultAsync();

                    if (record == null)
                    {
                        return NotFound();
                    }
                    
                    record.TenantsId = tenantId;
                    record.DateLastUpdated = DateTime.UtcNow;
                    record.LastUpdatedById = strUser;

                    // Only these fields are copied from the request; Comments, StartDate, EndDate
                    // and WorkflowInstanceId keep their stored values.
                    record.Name = d.Name;
                    record.Status = d.Status;
                    record.Order = d.Order;

                    record.ActionType = d.ActionType;
                    record.ExecutionType = d.ExecutionType;
                    record.GroupsId = d.GroupsId;
                    record.StepType = d.StepType;
                    record.AssignedToId = d.AssignedToId;
                    record.FunctionalRoleId = d.FunctionalRoleId;

                    // The record is already tracked from the AsTracking query; Update marks the
                    // entity as modified before SaveChangesAsync writes the changes.
                    _context.WorkflowInstanceSteps.Update(record);

                    await _context.SaveChangesAsync();

                    var model = _mapper.Map<WorkflowInstanceStepsViewModel>(record);
                    return Ok(model);
                }
                catch (Exception)
                {
                    return StatusCode(500, new { code = StatusCodes.Status500InternalServerError, message = "A problem has occurred. Please check the server log for details." });
                }
            }
            else
            {
                returnValue = BadRequest(strMessage);
            }
            return returnValue;
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(WorkflowInstanceStepsBaseModel wts)
        {
            // Messages accumulate rather than returning on the first failure; for example, a blank
            // Name and ActionType give "Name is required.\nAction Type is required.\n".
            string strMessage = string.Empty;

            if (string.IsNullOrEmpty(wts.Name.Trim()))
            {
                strMessage += "Name is required.\n";
            }

            if (string.IsNullOrEmpty(wts.ActionType.Trim()))
            {
                strMessage += "Action Type is required.\n";
            }

            if (string.IsNullOrEmpty(wts.StepType.Trim()))
            {
                strMessage += "Step Type is required.\n";
            }
            else
            {
                // Step types are compared by exact, case-sensitive string; only the field tied to
                // the matched type is checked, and at most one of these three messages is added.
                if (wts.StepType == "Group" && wts.GroupsId == 0)
                {
                    strMessage += "You must select a group.\n";
                }
                else if (wts.StepType == "Manager" && wts.AssignedToId == "")
                {
                    strMessage += "You must select a manager.\n";
                }
                else if (wts.StepType == "Functional Role" && wts.FunctionalRoleId == 0)
                {
                    {
                        strMessage += "You must select a functional role.\n";
                    }
                }
            }


            return strMessage;
        }

        [HttpGet]
        [Route("/api/workflowInstanceSteps/{intID}")]
        public async Task<ActionResult<WorkflowInstanceStepsViewModel>> GetById(int intID)
        {
            try
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

                // This loads the parent instance and the group members, like FilterByParent, but
                // does not remap the nested objects or add the "None" group placeholder.
                var record = await _context.WorkflowInstanceSteps
                    .AsNoTracking()
                    .Include(steps => steps.WorkflowInstance)
                    .Include(steps => steps.Groups)
                        .ThenInclude(groups => groups.UserGroups)
                    .Where(steps => steps.Id == intID)
                    .Where(steps => steps.TenantsId == tenantId)
                    .Select(steps => steps)
                    .FirstOrDefaultAsync();

                // A null record covers both a missing id and one owned by another tenant, and both
                // return 404.
                if (record == null)
                {
                    return NotFound();
                }

                var model = _mapper.Map<WorkflowInstanceStepsViewModel>(record);
                return Ok(model);
            }
            catch (Exception)
            {
                return StatusCode(500, new { code = StatusCodes.Status500InternalServerError, message = "A problem has occurred. Please check the server log for details." });
            }
        }

    }
}
