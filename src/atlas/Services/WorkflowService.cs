/*
 * Creates and edits workflow records for a tenant: workflow instances with their steps, steps on
 * workflow templates, and approve or reject actions on a running instance. Each instance builder
 * resolves the signed-in user's id through the user service and makes sure a group named System
 * exists. It saves the instance once to get its key, then adds a Prepare step at order 0, an End
 * step at order 1000 and the work steps between them, and saves again. Template-step edits keep
 * the middle steps numbered from 1 and switch the template between Active and Inactive. Approve
 * and reject reload the stored instance, refuse a stale CurrentStep and check rights before
 * handing the state change to the workflow engine.
 */
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;
using Microsoft.IO;
using atlas.ViewModels;

namespace atlas.Services
{
    /// <summary>
    /// Works through one database context and the workflow engine. Instance builders return the
    /// tracked entity, and approve or reject return the engine's view model.
    /// </summary>
    public class WorkflowService : IWorkflowService
    {
        /// <summary>
        /// Every query and save in this class goes through this context, so entities added in a
        /// method are committed by that method's own SaveChangesAsync calls.
        /// </summary>
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IMapper _mapper;
        /// <summary>
        /// Supplies the highest template step order, the step listings, the approval-rights check
        /// and the actual approve and reject transitions.
        /// </summary>
        private readonly WorkflowEngine _workflowEngine;
        /// <summary>
        /// Used only to read the signed-in user's name. When HttpContext is null, the name passed
        /// on to the user service is null.
        /// </summary>
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IUserService _userSvc;

        public WorkflowService(ATLASDbContext atlasDbContext, IMapper mapper, WorkflowEngine workflowEngine, IHttpContextAccessor httpContextAccessor, IUserService userSvc)
        {
            _atlasDbContext = atlasDbContext;
            _mapper = mapper;
            _workflowEngine = workflowEngine;
            _httpContextAccessor = httpContextAccessor;
            _userSvc = userSvc;
        }

        // add an instance of a workflow to an item along with steps
        public async Task<workflowInstance> CreateWorkflowInstanceFromTemplate(int workflowTemplateId, WorkflowInstanceCreateModel d, int tenantId, CancellationToken cancellationToken = default)
        {
            // This id is stamped as creator, last updater and owner on the instance and on every
            // step created below.
            string strUser = await _userSvc.GetUserIdByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // get workflow and its steps
            workflowTemplate wt = await _atlasDbContext.WorkflowTemplate.Where(x => x.TenantsId == tenantId).Where(x => x.Id == workflowTemplateId).FirstOrDefaultAsync(cancellationToken);
            // The template is matched by both id and tenant, and its steps are loaded by the
            // template's own Id.
            List<workflowTemplateSteps> wds = await _atlasDbContext.WorkflowTemplateSteps.Where(s => s.WorkflowTemplateId == wt.Id).Where(x => x.TenantsId == tenantId).ToListAsync(cancellationToken);

            // check if system group exists
            groups systemGroup = await CheckForOrCreateSystemGroup(tenantId, strUser, cancellationToken);

            // add workflow instance
            workflowInstance wi = _atlasDbContext.WorkflowInstance.Add(new workflowInstance { Name = d.Name }).Entity;
            wi.CreatedById = strUser;
            wi.DateCreated = DateTime.UtcNow;
            wi.DateLastUpdated = DateTime.UtcNow;
            wi.LastUpdatedById = strUser;
            wi.Status = WorkflowInstanceStatus.New;
            wi.StartDate = DateTime.UtcNow;
            wi.OwnerId = strUser;
            // CurrentStep 0 matches the Prepare step's order. ApproveWorkflow accepts a New
            // instance at step 0 without a rights check.
            wi.CurrentStep = 0;
            wi.AtlasModule = d.AtlasModule;
            wi.ParentId = d.ParentId;
            wi.TenantsId = tenantId;
            // Links the instance back to its template. The manager and custom builders below leave
            // this unset.
            wi.WorkflowTemplateId = wt.Id;

            // This first save is required because the steps below need wi.Id, which exists only
            // after the instance row is inserted.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            workflowInstanceSteps wis;

            // add workflow prepare step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "Prepare",
                Order = 0
            };

            // Uses the key generated by the save above. Setting it before that save would link the
            // step to an unassigned id.
            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = WorkflowActionTypes.Prepare;
            // Only the Prepare step starts as Started with a StartDate. The End step and the work
            // steps start Pending and have no StartDate.
            wis.Status = WorkflowStepStatus.Started;
            // Both bookend steps belong to the System group, not to a user or functional role.
            wis.GroupsId = systemGroup.Id;

            wis.CreatedById = strUser;
            wis.StartDate = DateTime.UtcNow;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);

            // add workflow End step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "End",
                Order = 1000
            };

            // Order 1000 keeps End after the template steps, which DeleteWorkflowTemplateStep
            // keeps numbered strictly between 0 and 1000.
            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = WorkflowActionTypes.End;
            wis.Status = WorkflowStepStatus.Pending;
            wis.GroupsId = systemGroup.Id;

            wis.CreatedById = strUser;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);

            // add workflow steps
            foreach (var r in wds)
            {
                // Name, order, action, group, assignee and role come from the template step, but
                // ExecutionType is always set to Sequential. For template orders 1, 2 and 3, the
                // instance gets steps 0, 1, 2, 3 and 1000.
                wis = new workflowInstanceSteps
                {
                    ExecutionType = WorkflowExecutionTypes.Sequential,
                    Name = r.Name,
                    Order = r.Order
                };

                wis.WorkflowInstanceId = wi.Id;
                wis.ActionType = r.ActionType;
                wis.Status = WorkflowStepStatus.Pending;
                // A template step can route by group, by a specific assignee or by a functional
                // role. All three are copied as they are.
                wis.GroupsId = r.GroupsId;
                wis.StepType = r.StepType;
                wis.AssignedToId = r.AssignedToId;
                wis.FunctionalRoleId = r.FunctionalRoleId;

                wis.CreatedById = strUser;
                wis.DateCreated = DateTime.UtcNow;
                wis.DateLastUpdated = DateTime.UtcNow;
                wis.LastUpdatedById = strUser;
                wis.TenantsId = tenantId;
                _atlasDbContext.WorkflowInstanceSteps.Add(wis);
            }
            
            // The Prepare, End and template steps are all committed together in this second save.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // The returned entity is tracked and already carries its generated Id.
            return wi;
        }

        // add an instance of a workflow to an item along with manager steps
        public async Task<workflowInstance> CreateWorkflowForManager(int intParentID, string strModule, string strManager, int tenantId, CancellationToken cancellationToken = default)
        {
            // Builds a fixed three-step instance: Prepare, one manager approval at order 1, and
            // End. The instance has no template link.
            string strUser = await _userSvc.GetUserIdByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // check if system group exists
            groups systemGroup = await CheckForOrCreateSystemGroup(tenantId, strUser, cancellationToken);

            // add workflow instance
            workflowInstance wi = _atlasDbContext.WorkflowInstance.Add(new workflowInstance { Name = "Manager Approval" }).Entity;
            wi.CreatedById = strUser;
            wi.DateCreated = DateTime.UtcNow;
            wi.DateLastUpdated = DateTime.UtcNow;
            wi.LastUpdatedById = strUser;
            wi.Status = WorkflowInstanceStatus.New;
            wi.StartDate = DateTime.UtcNow;
            wi.OwnerId = strUser;
            wi.CurrentStep = 0;
            wi.AtlasModule = strModule;
            wi.ParentId = intParentID;
            wi.TenantsId = tenantId;

            // Saved first so that wi.Id is available for the three steps below.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            workflowInstanceSteps wis;

            // add workflow prepare step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "Prepare",
                Order = 0
            };

            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = WorkflowActionTypes.Prepare;
            wis.Status = WorkflowStepStatus.Started;
            wis.GroupsId = systemGroup.Id;

            wis.CreatedById = strUser;
            wis.StartDate = DateTime.UtcNow;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);

            // add workflow End step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "End",
                Order = 1000
            };

            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = WorkflowActionTypes.End;
            wis.Status = WorkflowStepStatus.Pending;
            wis.GroupsId = systemGroup.Id;

            wis.CreatedById = strUser;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);

            // add manager step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "Manager Approval",
                Order = 1
            };

            // The approval step is routed only by AssignedToId. GroupsId and FunctionalRoleId are
            // null, so the manager id decides who acts.
            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = "Approval";
            wis.Status = WorkflowStepStatus.Pending;
            wis.GroupsId = null;
            wis.StepType = "Manager";
            wis.AssignedToId = strManager;
            wis.FunctionalRoleId = null;

            wis.CreatedById = strUser;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);
            
            // All three steps are committed in this single save.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            return wi;
        }

        /// <summary>
        /// Same bookend pattern as the template builder, with the middle steps taken from the
        /// caller. The name defaults to Manager Approval, and steps must not be null because they
        /// are enumerated.
        /// </summary>
        public async Task<workflowInstance> CreateCustomWorkflow(int intParentID, string strModule, WorkflowInstanceStepsCreateModel[] steps, int tenantId, string strWorkflowName = "Manager Approval", CancellationToken cancellationToken = default)
        {
            string strUser = await _userSvc.GetUserIdByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // check if system group exists
            groups systemGroup = await CheckForOrCreateSystemGroup(tenantId, strUser, cancellationToken);

            // add workflow instance
            workflowInstance wi = _atlasDbContext.WorkflowInstance.Add(new workflowInstance { Name = strWorkflowName }).Entity;
            wi.CreatedById = strUser;
            wi.DateCreated = DateTime.UtcNow;
            wi.DateLastUpdated = DateTime.UtcNow;
            wi.LastUpdatedById = strUser;
            wi.Status = WorkflowInstanceStatus.New;
            wi.StartDate = DateTime.UtcNow;
            wi.OwnerId = strUser;
            wi.CurrentStep = 0;
            wi.AtlasModule = strModule;
            wi.ParentId = intParentID;
            wi.TenantsId = tenantId;

            // Saved first so that wi.Id can be written into each step below.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            workflowInstanceSteps wis;

            // add workflow prepare step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "Prepare",
                Order = 0
            };

            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = WorkflowActionTypes.Prepare;
            wis.Status = WorkflowStepStatus.Started;
            wis.GroupsId = systemGroup.Id;

            wis.CreatedById = strUser;
            wis.StartDate = DateTime.UtcNow;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);

            // add workflow End step
            wis = new workflowInstanceSteps
            {
                ExecutionType = WorkflowExecutionTypes.Sequential,
                Name = "End",
                Order = 1000
            };

            wis.WorkflowInstanceId = wi.Id;
            wis.ActionType = WorkflowActionTypes.End;
            wis.Status = WorkflowStepStatus.Pending;
            wis.GroupsId = systemGroup.Id;

            wis.CreatedById = strUser;
            wis.DateCreated = DateTime.UtcNow;
            wis.DateLastUpdated = DateTime.UtcNow;
            wis.LastUpdatedById = strUser;
            wis.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Add(wis);

            // Caller values for ExecutionType, ActionType, group, assignee and Comments are copied
            // as given (missing Comments become empty), but Status is always forced to Pending, so
            // a Status on the create model has no effect here.
            foreach (WorkflowInstanceStepsCreateModel s in steps)
            {
                // add custom step
                wis = new workflowInstanceSteps
                {
                    ExecutionType = s.ExecutionType,
                    Name = s.Name,
                    Order = s.Order,
                    Comments = s.Comments ?? string.Empty,
                    StartDate = default,
                    EndDate = default
                };

                wis.WorkflowInstanceId = wi.Id;
                wis.ActionType = s.ActionType;
                wis.StepType = s.StepType;
                wis.AssignedToId = s.AssignedToId;
                wis.FunctionalRoleId = s.FunctionalRoleId;
                wis.Status = WorkflowStepStatus.Pending;
                wis.GroupsId = s.GroupsId;

                wis.CreatedById = strUser;
                wis.DateCreated = DateTime.UtcNow;
                wis.DateLastUpdated = DateTime.UtcNow;
                wis.LastUpdatedById = strUser;
                wis.TenantsId = tenantId;
                _atlasDbContext.WorkflowInstanceSteps.Add(wis);
            }

            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            return wi;
        }

        /// <summary>
        /// Appends a step to the end of a template, then makes sure the template is Active.
        /// </summary>
        public async Task<WorkflowTemplateStepsViewModel> CreateWorkflowTemplateStep(WorkflowTemplateStepsCreateModel wts, int tenantId, CancellationToken cancellationToken = default)
        {
            string strUser = await _userSvc.GetUserIdByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var newRecord = new workflowTemplateSteps
            {
                WorkflowTemplateId = wts.WorkflowTemplateId,
                Name = wts.Name,
                ActionType = wts.ActionType,
                ExecutionType = wts.ExecutionType,
                StepType = wts.StepType,
                GroupsId = wts.GroupsId,
                AssignedToId = wts.AssignedToId,
                FunctionalRoleId = wts.FunctionalRoleId,
                TenantsId = tenantId,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };

            // The new step goes after the current highest order. For example, a template whose
            // steps reach order 3 gets the new step at order 4.
            int intOrder = await _workflowEngine.GetMaxWorkflowTemplateStepOrder(wts.WorkflowTemplateId, tenantId);
            newRecord.Order = intOrder + 1;

            _atlasDbContext.WorkflowTemplateSteps.Add(newRecord);

            // The step is saved before the template status is touched, so a failure while
            // activating does not undo the new step.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // update the workflow template status to active
            workflowTemplate wtRecord = await _atlasDbContext.WorkflowTemplate.Where(x => x.Id == wts.WorkflowTemplateId).Where(x => x.Status != WorkflowTemplateStatuses.Active).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken);

            if (wtRecord != null)
            {
                wtRecord.Status = WorkflowTemplateStatuses.Active;
                _atlasDbContext.WorkflowTemplate.Update(wtRecord);
            }

            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // Mapped after saving, so the view model includes the generated Id and the computed
            // Order.
            return _mapper.Map<WorkflowTemplateStepsViewModel>(newRecord);
        }

        public async Task<bool> DeleteWorkflowTemplateStep(WorkflowTemplateStepsUpdateModel wts, int tenantId, CancellationToken cancellationToken = default)
        {
            // Only Id and WorkflowTemplateId are read from the update model.
            int workflowTemplateId = wts.WorkflowTemplateId;
            int workflowTemplateStepId = wts.Id;

            // remove the step to be deleted
            workflowTemplateSteps workflowDeleteStep = await _atlasDbContext.WorkflowTemplateSteps.Where(x => x.Id == workflowTemplateStepId).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken);
            _atlasDbContext.WorkflowTemplateSteps.Remove(workflowDeleteStep);

            // The removal is saved before the remaining steps are queried, so the deleted step is
            // not among them.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // update rest of the workflow steps
            List<workflowTemplateSteps> steps = await _atlasDbContext.WorkflowTemplateSteps.Where(x => x.WorkflowTemplateId == workflowTemplateId).Where(x => x.Order > 0 && x.Order < 1000).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Order).ToListAsync(cancellationToken);

            // The steps strictly between orders 0 and 1000 are renumbered from 1 in their current
            // order. For example, orders 1, 2 and 4 left after deleting 3 become 1, 2 and 3.
            if(steps.Count > 0)
            {
                // reshuffle the steps
                int i = 0;

                foreach (workflowTemplateSteps step in steps)
                {
                    i++;

                    step.Order = i;

                    _atlasDbContext.WorkflowTemplateSteps.Update(step);
                }

                await _atlasDbContext.SaveChangesAsync(cancellationToken);
            }
            else
            {
                // if there are no steps set for the template status to inactive
                workflowTemplate workflowTemplate = await _atlasDbContext.WorkflowTemplate.Where(x => x.Id == workflowTemplateId).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken);
                // With no middle steps left, the template becomes Inactive. This mirrors the
                // activation in CreateWorkflowTemplateStep.
                workflowTemplate.Status = WorkflowTemplateStatuses.Inactive;

                await _atlasDbContext.SaveChangesAsync(cancellationToken);
            }

            // Returns true whenever the method gets this far. A failure shows up as an exception,
            // not as false.
            return true;
        }

        /// <summary>
        /// Delegates directly to the workflow engine.
        /// </summary>
        public async Task<List<WorkflowTemplateStepsViewModel>> GetWorkflowTemplateStepsByParent(int workflowTemplateId, int tenantId, CancellationToken cancellationToken = default)
        {
            List<WorkflowTemplateStepsViewModel> wts = await _workflowEngine.GetWorkflowTemplateStepsByParent(workflowTemplateId, tenantId);

            return wts;
        }

        public async Task<List<WorkflowTemplateStepsViewModel>> ReorderWorkflowTemplateSteps(WorkflowTemplateStepsUpdateModel[] steps, int tenantId, CancellationToken cancellationToken = default)
        {
            int workflowTemplateId = 0;

            if (steps != null && steps.Length > 0)
            {
                // The template id for the refreshed list comes from the first element, so all
                // elements are expected to belong to one template.
                workflowTemplateId = steps[0].WorkflowTemplateId;
            }
            else
            {
                // A null or empty array returns an empty list without touching the database.
                return new List<WorkflowTemplateStepsViewModel>();
            }

            int i = 0;

            // Array position becomes the new order, starting at 1. For example, step ids [7, 3, 9]
            // get orders 1, 2 and 3 in that sequence, and any order sent in the models is ignored.
            foreach (WorkflowTemplateStepsUpdateModel s in steps)
            {
                // Each step is looked up by id within the tenant, one query per element.
                workflowTemplateSteps step = await _atlasDbContext.WorkflowTemplateSteps.Where(x => x.Id == s.Id).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken);
                i++;

                step.Order = i;
                step.TenantsId = tenantId;

                _atlasDbContext.WorkflowTemplateSteps.Update(step);
            }

            // All new orders are written in one save.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // Returns the engine's fresh listing of the template's steps, which reflects the new
            // order.
            List<WorkflowTemplateStepsViewModel> wts = await _workflowEngine.GetWorkflowTemplateStepsByParent(workflowTemplateId, tenantId);

            return wts;
        }

        /// <summary>
        /// Approves the current step of an instance. The caller's object supplies the Id and the
        /// CurrentStep it was based on, and is also passed to the engine.
        /// </summary>
        public async Task<WorkflowInstanceViewModel> ApproveWorkflow(workflowInstance paramInstance, string strUserId, int tenantId, string originUrl, CancellationToken cancellationToken = default)
        {
            // The stored instance is reloaded by id and tenant, so status and step come from the
            // database, not from the caller.
            var currentDbInstance = await _atlasDbContext.WorkflowInstance.Where(i => i.Id == paramInstance.Id).Where(i => i.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken);

            // Guards against stale data: if the caller saw step 1 but the stored instance is now
            // at step 2, the action is refused.
            if (currentDbInstance.CurrentStep != paramInstance.CurrentStep)
            {
                throw new Exception("The state of the workflow does not allow this action as it is stale. Please reload the page.");
            }

            bool boolCanPerform = false;

            // A New instance at step 0 is the opening submission, and it proceeds without the
            // engine's rights check. CreateManagerWorkflow and CreateEvidenceWorkflow rely on
            // this.
            if(currentDbInstance.Status == "New" && currentDbInstance.CurrentStep == 0)
            {
                boolCanPerform = true;
            }
            else
            {
                boolCanPerform = await _workflowEngine.UserCanApproveWorkflowStep(currentDbInstance, paramInstance.CurrentStep, strUserId);
            }

            if (boolCanPerform)
            {
                // The engine performs the transition and builds the returned view model.
                WorkflowInstanceViewModel instance = await _workflowEngine.ApproveWorkflowStep(currentDbInstance, paramInstance, strUserId, tenantId, originUrl);

                return instance;
            }
            else
            {
                // Raised when the engine reports that this user may not approve the current step.
                throw new UnauthorizedAccessException("UNAUTHORIZED: User cannot approve workflow request.");
            }
        }

        /// <summary>
        /// Works like ApproveWorkflow but has no step-0 exception: the engine's rights check always
        /// runs before a rejection.
        /// </summary>
        public async Task<WorkflowInstanceViewModel> RejectWorkflow(workflowInstance paramInstance, string strUserId, int tenantId, string originUrl, CancellationToken cancellationToken = default)
        {
            var currentDbInstance = await _atlasDbContext.WorkflowInstance.Where(i => i.Id == paramInstance.Id).Where(i => i.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken);

            if (currentDbInstance.CurrentStep != paramInstance.CurrentStep)
            {
                throw new Exception("The state of the workflow does not allow this action as it is stale. Please reload the page.");
            }

            if ((await _workflowEngine.UserCanApproveWorkflowStep(currentDbInstance, paramInstance.CurrentStep, strUserId)))
            {
                // Unlike the approve path, this call forwards the cancellation token to the
                // engine.
                WorkflowInstanceViewModel instance = await _workflowEngine.RejectWorkflowStep(currentDbInstance, paramInstance, strUserId, tenantId, originUrl, cancellationToken);

                return instance;
            }
            else
            {
                throw new UnauthorizedAccessException("UNAUTHORIZED: User cannot reject workflow request.");
            }
        }

        /// <summary>
        /// The tenant and the acting user both come from the signed-in user's name, not from
        /// parameters.
        /// </summary>
        public async Task<WorkflowInstanceViewModel> CreateManagerWorkflow(string strModule, int intParentId, string strManagerId, string strOrigin)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name);

            // A single approval step at order 10, assigned to the given manager.
            // CreateCustomWorkflow places it between Prepare and End.
            WorkflowInstanceStepsCreateModel[] steps = new WorkflowInstanceStepsCreateModel[1]
            {
                new WorkflowInstanceStepsCreateModel
                {
                    Name = "Manager Approval",
                    Order = 10,
                    Status = WorkflowInstanceStatus.Active,
                    ActionType = "Approval",
                    ExecutionType = "Sequential",
                    AssignedToId = strManagerId,
                    StepType = "Manager"
                }
            };

            // The new instance is New with CurrentStep 0.
            workflowInstance wi = await CreateCustomWorkflow(intParentId, strModule, steps, tenantId);
                
            // Because the fresh instance is New at step 0, the stale check and the rights bypass
            // in ApproveWorkflow both pass, so the instance is submitted straight away by the
            // creating user.
            WorkflowInstanceViewModel newInstance = await ApproveWorkflow(wi, strUser, tenantId, strOrigin);

            return newInstance;
        }

        /// <summary>
        /// Follows the same flow as CreateManagerWorkflow, but the step is named by the given title
        /// and uses StepType Evidence.
        /// </summary>
        public async Task<WorkflowInstanceViewModel> CreateEvidenceWorkflow(string strTitle, string strInstructions, string strModule, int intParentId, string strManagerId, string strOrigin)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name);

            WorkflowInstanceStepsCreateModel[] steps = new WorkflowInstanceStepsCreateModel[1]
            {
                new WorkflowInstanceStepsCreateModel
                {
                    // Evidence variant of the manager workflow. The instructions go in Comments,
                    // which CreateCustomWorkflow stores on the step.
                    Name = strTitle,
                    Order = 10,
                    Status = WorkflowInstanceStatus.Active,
                    ActionType = "Approval",
                    ExecutionType = "Sequential",
                    AssignedToId = strManagerId,
                    StepType = "Evidence",
                    Comments = strInstructions
                }
            };

            workflowInstance wi = await CreateCustomWorkflow(intParentId, strModule, steps, tenantId);

            // Submitted at once through the same New at step 0 path in ApproveWorkflow.
            WorkflowInstanceViewModel newInstance = await ApproveWorkflow(wi, strUser, tenantId, strOrigin);

            return newInstance;
        }

        /// <summary>
        /// Returns the first group named System. When none exists, it creates one under the given
        /// tenant, stamped with the given user.
        /// </summary>
        private async Task<groups> CheckForOrCreateSystemGroup(int tenantId, string strUser, CancellationToken cancellationToken = default)
        {
            // check if system group exists
            groups systemGroup = await _atlasDbContext.Groups.Where(x => x.Name == "System").FirstOrDefaultAsync(cancellationToken);

            if (systemGroup != null)
            {
                return systemGroup;
            }
            else
            {
                groups newGroup = new groups
                {
                    Name = "System",
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId,
                    Activated = true,
                    DateLastUpdated = DateTime.UtcNow,
                    DateCreated = DateTime.UtcNow
                };

                _atlasDbContext.Groups.Add(newGroup);

                // Saved immediately so that the new group's Id is available for the GroupsId of
                // the bookend steps.
                await _atlasDbContext.SaveChangesAsync(cancellationToken);

                return newGroup;
            }
        }
    }
}
