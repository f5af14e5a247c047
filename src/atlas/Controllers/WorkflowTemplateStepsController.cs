/*
 * Exposes authenticated HTTP endpoints for listing, paging, creating, updating, removing,
 * reordering and fetching workflow template steps, each scoped to the caller's tenant. Every
 * action first resolves a tenant id from the signed-in user name through the user service. It then
 * either hands off to the workflow service (parent listing, create, reorder, delete) or queries
 * the database context directly (filtered paging, update, the existence check before removal,
 * single lookup). Create and Update share the Validate method, whose empty-string result means the
 * input passed. Failures inside the try blocks are reported as the same generic 500 body, with the
 * exception discarded.
 */
using atlas.Models;
using AutoMapper;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;
namespace atlas.Controllers
{
    /// <summary>
    /// [Authorize] applies to every action here, so User.Identity.Name is expected to be set when
    /// the actions dereference it with the null-forgiving operator. The class route is the prefix
    /// for the relative routes below.
    /// </summary>
    [Authorize]
    [Route("/api/workflowTemplateSteps")]
    public class WorkflowTemplateStepsController : Controller
        {
            /// <summary>
            /// Database context used for the direct queries; unlike the service calls, these
            /// queries apply the tenant filter themselves.
            /// </summary>
            private readonly ATLASDbContext context;
            private readonly IMapper mapper;
            private readonly IWorkflowService _workflowService;
            private readonly IUserService userSvc;

            public WorkflowTemplateStepsController(ATLASDbContext context, IMapper mapper, IWorkflowService workflowService, IUserService userSvc)
            {                
                this.context = context;
                this.mapper = mapper;
                this._workflowService = workflowService;
                this.userSvc = userSvc;
            }

            [HttpGet]
            [Route("/api/workflowTemplateSteps/getByParent/{intID}")]
            public async Task<ActionResult<List<WorkflowTemplateStepsViewModel>>> GetByParent(int intID)
            {
                try
                {
                    // The tenant is looked up on each request from the user name and passed to the
                    // service together with the parent id.
                    int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);
                    var result = await _workflowService.GetWorkflowTemplateStepsByParent(intID, tenantId);
                    return Ok(result);
                }
                catch (Exception)
                {
                    // The exception is swallowed and replaced by a fixed message; every action's
                    // catch returns this same response shape.
                    return StatusCode(StatusCodes.Status500InternalServerError, new
                    {
                        resultCode = 500,
                        resultMessage = "A problem has occurred. Please check the server log for details."
                    });
                }
            }

        [HttpGet]
        [Route("filterWorkflowTemplateStepsByParent/{intWorkflowTemplateID}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<IActionResult> FilterByParent(int intWorkflowTemplateID, string strSortBy, string strDirection, int intPage, int intPageSize)
        {
            // Maps the client's sort key to an entity property. Keys are case-sensitive, and an
            // unknown key throws KeyNotFoundException at the lookup below, which ends in the 500
            // response.
            var columnsMap = new Dictionary<string, System.Linq.Expressions.Expression<Func<workflowTemplateSteps, object>>>
            {
                ["id"] = t => t.Id,
                ["name"] = t => t.Name,
                ["order"] = t => t.Order,
                ["actionType"] = t => t.ActionType,
                ["executionType"] = t => t.ExecutionType,
            };
            var result = new ListView<atlas.ViewModels.WorkflowTemplateStepsViewModel>();
            try
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);
                // AsNoTracking fits this read-only listing; the includes load the related users,
                // group and template so the mapper can fill the view model. Rows are limited to
                // the requested template and the caller's tenant.
                var query = context.WorkflowTemplateSteps.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Groups).Include(x => x.WorkflowTemplate)
                            .Where(d => d.WorkflowTemplateId == intWorkflowTemplateID && d.TenantsId == tenantId);
                // Only the exact string "Ascending" sorts ascending; any other value, including
                // "ascending", sorts descending.
                if (strDirection.Equals("Ascending"))
                {
                    query = query.OrderBy(columnsMap[strSortBy]);
                }
                else
                {
                    query = query.OrderByDescending(columnsMap[strSortBy]);
                }

                // Counted before Skip/Take, so TotalItems is the full number of matching rows for
                // the pager, not the size of this page.
                result.TotalItems = await query.CountAsync();
                // Non-positive paging values fall back to page 1 of 25 items. Example: intPage 3
                // with intPageSize 10 skips 20 rows and takes rows 21 to 30.
                if (intPageSize <= 0) intPageSize = 25;
                if (intPage <= 0) intPage = 1;

                query = query.Skip((intPage - 1) * intPageSize)
                    .Take(intPageSize);

                var deptList = await query.ToListAsync();

                var viewModelList = mapper.Map<List<WorkflowTemplateStepsViewModel>>(deptList);

                // A second mapping pass converts the nested Groups and WorkflowTemplate values
                // into their view-model types. A step without a group gets a placeholder group
                // named "None", so clients always receive a Groups object.
                foreach (var k in viewModelList)
                {
                    if (k.Groups is not null)
                    {
                        k.Groups = mapper.Map<GroupsViewModel>(k.Groups);
                    }
                    else
                    {
                        k.Groups = new GroupsViewModel() { Name = "None" };
                    }
                    k.WorkflowTemplate = mapper.Map<WorkflowTemplateViewModel>(k.WorkflowTemplate);
                }

                result.Items = viewModelList;
                return Ok(result);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new
                {
                    resultCode = 500,
                    resultMessage = "A problem has occurred. Please check the server log for details."
                });
            }


        }

        [HttpPost()]
        public async Task<ActionResult<WorkflowTemplateStepsViewModel>> Create([FromBody] WorkflowTemplateStepsCreateModel d)
        {
            try
            {
                // Model binding errors are returned before any custom validation or tenant lookup.
                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }

                // Validate returns every failed rule joined by newlines; any non-empty text
                // rejects the request with 400 and that text.
                string strValidateResult = Validate(d);
                if(strValidateResult != string.Empty)
                {
                    return BadRequest(strValidateResult);
                }

                int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);

                var result = await _workflowService.CreateWorkflowTemplateStep(d, tenantId);

                return Ok(result);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new
                {
                    resultCode = 500,
                    resultMessage = "A problem has occurred. Please check the server log for details."
                });
            }
        }

        [HttpPut()]
        [Route("{ID}")]
        public async Task<ActionResult<WorkflowTemplateStepsViewModel>> Update(int ID, [FromBody] WorkflowTemplateStepsUpdateModel d)
        {
            // These checks run outside the try, so their 400 responses are returned directly. d.Id
            // only has to be positive, while the route ID selects the record.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);
                // This user id is recorded as LastUpdatedById below.
                string strUser = await this.userSvc.GetUserIdByUserName(User!.Identity!.Name!);

                // This query is tracked, so the property assignments below are what
                // SaveChangesAsync writes. Filtering on tenant makes another tenant's step look
                // missing (404).
                var x = await context.WorkflowTemplateSteps.Where(x => x.Id == ID)
                  .Where(x => x.TenantsId == tenantId)
                  .OrderBy(x => x.Id)
                  .FirstOrDefaultAsync();

                if (x is null)
                {
                    return NotFound();
                }

                // Validation runs after the lookup, so an unknown ID yields 404 even when the body
                // is also invalid.
                var strValidateResult = Validate(d);
                if (strValidateResult == string.Empty)
                {

                    // TenantsId is set to the tenant the query already filtered on;
                    // DateLastUpdated uses UTC.
                    x.TenantsId = tenantId;
                    x.DateLastUpdated = DateTime.UtcNow;
                    x.LastUpdatedById = strUser;
                    x.Name = d.Name;
                    x.Order = d.Order;
                    x.ActionType = d.ActionType;
                    x.ExecutionType = d.ExecutionType;
                    x.GroupsId = d.GroupsId;
                    x.StepType = d.StepType;
                    x.AssignedToId = d.AssignedToId;
                    x.FunctionalRoleId = d.FunctionalRoleId;

                    context.WorkflowTemplateSteps.Update(x);
                    await context.SaveChangesAsync();
                    var viewModel = mapper.Map<WorkflowTemplateStepsViewModel>(x);
                    return Ok(viewModel);
                }
                else
                {
                    return BadRequest(strValidateResult);
                }
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new
                {
                    resultCode = 500,
                    resultMessage = "A problem has occurred. Please check the server log for details."
                });
            }
        }

        /// <summary>
        /// Hidden from API documentation and marked NonAction, so MVC never routes a request to it
        /// and it is only called from the actions here.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(WorkflowTemplateStepsBaseModel wts)
        {
            // Messages are appended in a fixed order, and an empty result means valid. Example: a
            // blank Name with StepType "Group" and GroupsId 0 gives "Name is required.\nYou must
            // select a group.\n".
            var strResult = string.Empty;

            // Trimming first means whitespace-only values count as missing. Trim is called
            // directly on each field, so a null Name, ActionType or StepType throws here instead
            // of adding a message; in Create and Update that surfaces as the 500 response.
            if(string.IsNullOrEmpty(wts.Name.Trim()))
            {
                strResult = strResult + "Name is required.\n";
            }
            if (string.IsNullOrEmpty(wts.ActionType.Trim()))
            {
                strResult = strResult + "Action Type is required.\n";
            }
            if (string.IsNullOrEmpty(wts.StepType.Trim()))
            {
                strResult = strResult + "Step Type is required.\n";
            }
            else
            {
                // Each known step type requires its own target: a non-zero group, a non-empty
                // manager id, or a non-zero functional role. Matching is case-sensitive, and any
                // other step type value passes with no target check.
                if (wts.StepType == "Group")
                {
                    if (wts.GroupsId == 0)
                    {
                        strResult = strResult + "You must select a group.\n";
                    }
                }
                else if (wts.StepType == "Manager")
                {
                    // Compared with "" only; a null AssignedToId does not produce this message.
                    if(wts.AssignedToId == "")
                    {
                        strResult = strResult + "You must select a manager.\n";
                    }
                }
                else if (wts.StepType == "Functional Role")
                {
                    if (wts.FunctionalRoleId == 0)
                    {
                        strResult = strResult + "You must select a functional role.\n";
                    }
                }
            }

            return strResult;
        }

        [HttpPut()]
        [Route("removeStep")]
        public async Task<IActionResult> Remove([FromBody] WorkflowTemplateStepsUpdateModel d)
        {
            try
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);
                // This tenant-scoped lookup guards the cleanup and the delete, returning 404 when
                // the step is not in the caller's tenant.
                var result = await context.WorkflowTemplateSteps.Where(x => x.Id == d.Id)
                  .Where(x => x.TenantsId == tenantId)
                  .OrderBy(x => x.Id)
                  .FirstOrDefaultAsync();

                if (result is null)
                {
                    return NotFound();
                }

                // Related subsystem data keyed by the step id and the "workflow-template-step"
                // kind is cleaned up first, then the service deletes the step itself.
                var cleaner = new atlas.Helpers.Maintenance(context);
                var returnResults = cleaner.CleanupSubsystems(d.Id, "workflow-template-step");

                await _workflowService.DeleteWorkflowTemplateStep(d, tenantId);

                return Ok();
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new
                {
                    resultCode = 500,
                    resultMessage = "A problem has occurred. Please check the server log for details."
                });
            }
        }

        [HttpPost()]
        [Route("reorder")]
        public async Task<ActionResult<List<WorkflowTemplateStepsViewModel>>> Reorder([FromBody] WorkflowTemplateStepsUpdateModel[] steps)
        {
            // Model state covers the whole array, so any invalid element rejects the reorder with
            // 400 before the service is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);
                // The service receives the full array and the tenant, and returns the result sent
                // back here.
                var result = await _workflowService.ReorderWorkflowTemplateSteps(steps, tenantId);

                return Ok(result);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new
                {
                    resultCode = 500,
                    resultMessage = "A problem has occurred. Please check the server log for details."
                });
            }
        }


        [HttpGet()]
        [Route("{intID}")]
        public async Task<ActionResult<WorkflowTemplateStepsViewModel>> Find(int intID)
        {
            try
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User!.Identity!.Name!);
                // Uses the same includes and tenant filter as the paged listing, so a step from
                // another tenant is reported as not found.
                var result = await context.WorkflowTemplateSteps.AsNoTracking()
                  .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Groups).Include(x => x.WorkflowTemplate)
                  .Where(d => d.Id == intID && d.TenantsId == tenantId)
                  .FirstOrDefaultAsync();

                if (result is null)
                {
                    return NotFound();
                }
                var viewModel = mapper.Map<WorkflowTemplateStepsViewModel>(result);
                // As in the listing, nested values are remapped and a missing group becomes a
                // placeholder named "None".
                viewModel.WorkflowTemplate = mapper.Map<WorkflowTemplateViewModel>(viewModel.WorkflowTemplate);
                if (viewModel.Groups is not null)
                {
                    viewModel.Groups = mapper.Map<GroupsViewModel>(viewModel.Groups);
                }
                else
                {
                    viewModel.Groups = new GroupsViewModel() { Name = "None" };
                }
                return Ok(viewModel);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new
                {
                    resultCode = 500,
                    resultMessage = "A problem has occurred. Please check the server log for details."
                });
            }
        }
    }
}
