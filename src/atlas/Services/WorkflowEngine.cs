/*
 * Moves workflow instances through their ordered steps using one Entity Framework context, with
 * step Order 1000 marking completion. Approval closes the current step, skips forward over
 * notification steps, and points the instance at the next real step; on completion it runs
 * post-approval actions and marks linked evidence Approved. Rejection cancels the later steps and
 * ends the instance. All of these changes, plus queued push notifications, share the context's
 * change tracker until a SaveChangesAsync call writes them, and emails go out through
 * SendWorkflowEmail. UserCanApproveWorkflowStep is a separate permission check; neither
 * ApproveWorkflowStep nor RejectWorkflowStep calls it.
 */
using atlas.Models;
using atlas.ViewModels;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System.Text;
using atlas.Helpers;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
namespace atlas.Services
{
    /// <summary>
    /// Holds no state of its own beyond injected services, so all pending work lives in the shared
    /// database context until it is saved.
    /// </summary>
    public class WorkflowEngine
    {

        /// <summary>
        /// Shared change tracker: entities passed to Update or Add here are written only when some
        /// method in this class calls SaveChangesAsync.
        /// </summary>
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IMapper _mapper;
        /// <summary>
        /// Receives the completion actions that ApproveWorkflowStep dispatches by their Value
        /// string once an instance reaches step 1000.
        /// </summary>
        private readonly IWorkflowActionService _workflowActionService;
        private readonly IEmailService _emailService;
        /// <summary>
        /// Supplies the tenant for UserCanApproveWorkflowStep and the creator id for push
        /// notifications; it may be null because the constructor defaults it.
        /// </summary>
        private readonly Atlas.Application.Entities.RequestContext _requestContext;

        /// <summary>
        /// The request context is optional so the engine can be built without one, but the members
        /// that read TenantId or UserId from it need it set.
        /// </summary>
        public WorkflowEngine(ATLASDbContext atlasDbContext, IMapper mapper, IWorkflowActionService workflowActionService, IEmailService emailService, Atlas.Application.Entities.RequestContext requestContext = null)
        {
            _atlasDbContext = atlasDbContext;
            _mapper = mapper;
            _workflowActionService = workflowActionService;
            _emailService = emailService;
            _requestContext = requestContext;
        }

        /// <summary>
        /// This function gets the maximum workflow template step order.
        /// </summary>
        public async Task<int> GetMaxWorkflowTemplateStepOrder(int workflowTemplateId, int tenantId) =>
            await _atlasDbContext.WorkflowTemplateSteps.AsNoTracking().Where(s => s.WorkflowTemplateId == workflowTemplateId).Where(x => x.TenantsId == tenantId).Where(s => s.Order < 1000).OrderByDescending(s => s.Order).Select(s => s.Order).FirstOrDefaultAsync();

        /// <summary>
        /// This function gets all of the steps for a workflow template.
        /// </summary>
        public async Task<List<WorkflowTemplateStepsViewModel>> GetWorkflowTemplateStepsByParent(int workflowTemplateId, int tenantId)
        {
            // No-tracking read of a template's steps in ascending Order, with audit users, group
            // and template loaded so the mapper has data to copy.
            var dbValues = await _atlasDbContext.WorkflowTemplateSteps.AsNoTracking().
                Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Groups).Include(x => x.WorkflowTemplate).
                Where(x => x.WorkflowTemplateId == workflowTemplateId).
                Where(x => x.TenantsId == tenantId).
                OrderBy(d => d.Order).
                ToListAsync();

            // The first mapping turns entities into view models, but the nested Groups and
            // WorkflowTemplate are then re-mapped below, one step at a time.
            var stepViewModels = _mapper.Map<List<WorkflowTemplateStepsViewModel>>(dbValues);

            foreach (var stepViewModel in stepViewModels)
            {
                // Re-maps the already mapped group into a fresh GroupsViewModel, so the step holds
                // a mapper-built copy rather than what the list mapping produced.
                stepViewModel.Groups = _mapper.Map<GroupsViewModel>(stepViewModel.Groups);
                stepViewModel.WorkflowTemplate = _mapper.Map<WorkflowTemplateViewModel>(stepViewModel.WorkflowTemplate);
                // Add data to groups object
                var userGroups = new List<UserGroupsViewModel>();
                // A step with no routing group gets a placeholder group named "None" below, so
                // callers never see a null Groups.
                if (stepViewModel.Groups != null)
                {
                    // Each user-group membership is mapped one at a time into a new list, which
                    // then replaces the group's original collection.
                    foreach (var usergroup in stepViewModel.Groups.UserGroups)
                    {
                        userGroups.Add(_mapper.Map<UserGroupsViewModel>(usergroup));
                    }
                    stepViewModel.Groups.UserGroups = userGroups;

                }
                else
                {
                    stepViewModel.Groups = new GroupsViewModel { Name = "None" };
                }
            }

            // Steps come back in template order, including the order 0 and order 1000 steps if the
            // template has them.
            return stepViewModels;
        }

        /// <summary>
        /// Grants approval rights for the instance's step at the given order. An administrator may
        /// approve any step; otherwise the step type decides. Group approval steps need a
        /// membership row, Manager steps need the assignee or one of the assignee's delegates, and
        /// Functional Role steps need a role assignment. Any other step type, step 1000, or a step
        /// not found returns false.
        /// </summary>
        public async Task<bool> UserCanApproveWorkflowStep(atlas.Models.workflowInstance currentDbInstance, int currentStep, string strUserId)
        {
            //   4/13/2025 - Fixed to 1000 for complete - BIUX-992
            if (currentStep == 1000) return false;
            // Filters by the request context tenant, not a passed-in tenant, so _requestContext
            // must be set before this is called.
            var step = await _atlasDbContext.WorkflowInstanceSteps.AsNoTracking().
                Where(x => x.TenantsId == _requestContext.TenantId).
                FirstOrDefaultAsync(x => x.WorkflowInstanceId == currentDbInstance.Id && x.Order == currentStep);
            if (step == null) return false;

            // Starts false so that any step type not covered by the branches below is denied
            // unless the user is an administrator.
            bool canApprove = false;
            // Validate only group requests and group members can make the request
            if (await IsAdmin(strUserId))
            {
                // The admin check runs first, so administrators bypass every type-specific rule
                // below.
                canApprove = true;
            }
            else if (step.StepType == "Group" && step.ActionType == "Approval")
            {
                // Only group members can approve step
                var dbGroup = await _atlasDbContext.UserGroups.
                    AsNoTracking().
                    Where(x => x.UserId == strUserId && x.GroupsId == step.GroupsId).
                    FirstOrDefaultAsync();
                // Any membership row for this user in the step's group is enough; its contents are
                // not checked.
                if (dbGroup != null)
                {
                    canApprove = true;
                }
                else
                {
                    // A denial is only written to the console; the caller just sees false.
                    Console.WriteLine("Unauthorized group approval request by " + strUserId + " for step " + currentStep + " in workflow " + currentDbInstance.Id + " with group " + step.GroupsId + ".");
                }
            }
            else if (step.StepType == "Manager")
            {
                // who is manager?
                if (step.AssignedToId == strUserId)
                {
                    // For Manager steps the assigned user id is compared directly; no manager
                    // hierarchy is looked up here.
                    canApprove = true;
                }
                else
                {
                    // check if the user is delegated
                    var dbDelegate = await _atlasDbContext.Delegates.
                        AsNoTracking().
                        Where(x => x.RenlaRenUserId == step.AssignedToId && x.DelegateUserId == strUserId).
                        FirstOrDefaultAsync();

                    // A delegate record linking the assignee to this user lets the delegate
                    // approve in the assignee's place.
                    if (dbDelegate != null)
                    {
                        canApprove = true;
                    }
                }

            }
            else if (step.StepType == "Functional Role")
            {
                // validate only members of the group can approve
                var dbRoleUser = await _atlasDbContext.FunctionalRoleAssignments.
                    AsNoTracking().
                    Where(x => x.RoleId == step.FunctionalRoleId && x.AssignedUserId == strUserId).
                    FirstOrDefaultAsync();
                // Role membership is matched only by role id and user id, with no tenant filter on
                // the assignment.
                if (dbRoleUser != null)
                {
                    canApprove = true;
                }
                else
                {
                    Console.WriteLine("Unauthorized functional approval request by " + strUserId + " for step " + currentStep + " in workflow " + currentDbInstance.Id + " with role " + step.FunctionalRoleId + ".");
                }
            }
            // Exactly one of the branches above can set this, and the default stays false.
            return canApprove;
        }


        /// <summary>
        /// This function approves a workflow step.
        /// </summary>
        public async Task<WorkflowInstanceViewModel> ApproveWorkflowStep(
            atlas.Models.workflowInstance currentDbInstance,
            atlas.Models.workflowInstance paramInstance,
            string strUserId,
            int tenantId,
            string originUrl)
        {
            // Let's get the existing current step for the workflow
            var currentStep = await _atlasDbContext.WorkflowInstanceSteps.
                Where(x => x.TenantsId == tenantId).
                Where(s => s.WorkflowInstanceId == paramInstance.Id && s.Order == paramInstance.CurrentStep).FirstOrDefaultAsync(); ;

            //4/13/2025 - update result to Approved for all except order 0 - BIUX-992
            currentStep.Status = currentStep.Order == 0 ? WorkflowStepStatus.Submitted : WorkflowStepStatus.Approved;
            // Copies the approver's comments from the posted instance onto the step that is being
            // closed.
            currentStep.Comments = paramInstance.Comments;
            currentStep.EndDate = System.DateTime.UtcNow;
            currentStep.LastUpdatedById = strUserId;

            // Marks the step as modified; nothing is written until the SaveChangesAsync further
            // down.
            _atlasDbContext.WorkflowInstanceSteps.Update(currentStep);

            // if the step is completed then we need to send an email to the owner
            if (currentStep.Status == atlas.Helpers.WorkflowStepStatus.Approved)
            {
                // Only steps other than order 0 end up Approved, so submitting at step 0 sends no
                // approval email.
                var strSubject = "RenlaRen Workflow Approved - " + paramInstance.Name;
                var message = new StringBuilder();
                message.AppendLine("<p>Your workflow has been approved.</p>");
                message.AppendLine($"<p>Workflow Name: {System.Net.WebUtility.HtmlEncode(paramInstance.Name)}</p>");
                message.AppendLine($"<p>Workflow Comments: {System.Net.WebUtility.HtmlEncode(paramInstance.Comments)}</p>");
                message.AppendLine($"<p>URL to View More Information: {System.Net.WebUtility.HtmlEncode(originUrl)}/workflow/form/{paramInstance.Id}</p>");
                // The approval email goes to the instance owner looked up by OwnerId;
                // SendWorkflowEmail returns without sending if that user is missing or has
                // notifications off.
                var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == paramInstance.OwnerId).FirstOrDefault();
                await SendWorkflowEmail(strSubject, message.ToString(), owner);
            }


            // Loads every step after the current one in ascending Order, which is how the next
            // step to activate is found.
            var listNextStep = await _atlasDbContext.WorkflowInstanceSteps.Where(s => s.WorkflowInstanceId == paramInstance.Id && s.Order > paramInstance.CurrentStep).Where(x => x.TenantsId == tenantId).OrderBy(s => s.Order).ToListAsync();
            // Stays a fresh, untracked step object if no later step exists or all later steps are
            // notifications, and the code below then uses its default values.
            var next = new workflowInstanceSteps();
            foreach (var item in listNextStep)
            {
                // Notification steps are completed on the spot and skipped. The first
                // non-notification step becomes the next step. For example, with steps 1, 2 as a
                // notification and 3, approving step 1 notifies on step 2 and moves the instance
                // to step 3.
                if (item.ActionType == atlas.Helpers.WorkflowActionTypes.Notification)
                {
                    // send an email to all of the users in the group
                    // Create push notification so users can be notified in the UI
                    await ProcessNotificationStep(item, tenantId, originUrl);
                    // ProcessNotificationStep calls SaveChangesAsync, so any pending changes,
                    // including the current step's approval, are written at this point.
                    continue;
                }
                // The first later step that is not a notification stops the search.
                next = item;
                break;
            }

            //3.23.2025 - Standardized completion status tp 1000 - BIUX-992
            //if only one step left then the next step order will be calculated by one, meaning that 
            //the current step will be the same as the step after max as there should be one step
            //we can use that step to determine the last one.  We will also ignore step 0 as that is skipped

            currentDbInstance.CurrentStep = next.Order;
            // The instance status comes from the new step order: 1000 gives Complete, any other
            // positive order gives Active, and 0 gives New.
            currentDbInstance.Status = GetNextInstanceStatus(currentDbInstance.CurrentStep);

            // Order 1000 is the completion step, so reaching it finishes the instance and triggers
            // the post-approval work below.
            if (currentDbInstance.CurrentStep == 1000)
            {
                currentDbInstance.EndDate = System.DateTime.UtcNow;
                // Duration is stored in minutes: a start at 09:00 and an end at 10:30 store 90.
                // The .Value requires both dates to be set.
                currentDbInstance.Duration =
                    (decimal)(currentDbInstance.EndDate - currentDbInstance.StartDate).Value.TotalMinutes;

                //Check for workflow actions that have any post approval actions to execute
                var actions = await _atlasDbContext.WorkflowActionAssignment.AsNoTracking()
                    .Where(x => x.TenantsId == tenantId &&
                                x.workflowInstanceId == currentDbInstance.Id)
                    .ToListAsync();

                // Each action assigned to this instance is dispatched by its Value string; an
                // unrecognised value is logged and the loop carries on.
                foreach (var action in actions)
                {
                    if (action.Value == "issue-approve-cap")
                    {
                        await _workflowActionService.IssueApproveCorrectiveActionPlan(action);
                    }
                    else if (action.Value == "issue-verify-closure")
                    {
                        await _workflowActionService.IssueVerification(action);
                    }
                    else if (action.Value == "issue-reopen")
                    {
                        await _workflowActionService.ReOpenIssue(action);
                    }
                    else if (action.Value == "issue-close")
                    {
                        await _workflowActionService.CloseIssue(action);
                    }
                    else if (action.Value == "extend-date")
                    {
                        await _workflowActionService.ExtendDate(action);
                    }
                    else if (action.Value == "assessment-verify-closure")
                    {
                        await _workflowActionService.AssessmentVerification(action);
                    }
                    else if (action.Value == "assessment-loi-approval")
                    {
                        await _workflowActionService.SetAssessmentVerificationStatusToLoiApproved(action);
                    }
                    else if (action.Value == "task-verify-closure")
                    {
                        await _workflowActionService.TaskVerification(action);
                    }

                    else
                    {
                        // An unknown action is only logged, so the approval still goes through.
                        Console.WriteLine("Unknown workflow action: " + action.Value);
                    }
                }

                
                // if the workflow is related to the evidence module then we need to update the evidence status
                if (currentDbInstance.AtlasModule == "evidence")
                {
                    // The evidence is read without tracking and then passed to Update, which marks
                    // the whole entity modified so that the save writes it.
                    var evidence = await _atlasDbContext.Evidence.AsNoTracking().Where(x => x.Id == currentDbInstance.ParentId).FirstOrDefaultAsync();
                    // If the instance's ParentId matches no evidence row, the completion still
                    // goes ahead without any evidence update.
                    if (evidence != null)
                    {
                        evidence.Status = "Approved";
                        evidence.DateLastApproved = System.DateTime.UtcNow;
                        evidence.LastUpdatedById = strUserId;
                        evidence.DateLastUpdated = System.DateTime.UtcNow;
                        _atlasDbContext.Evidence.Update(evidence);
                    }
                }
            }
            // Clears the instance comments after they have been copied onto the closed step, so
            // the next approver starts with an empty field.
            currentDbInstance.Comments = "";
            currentDbInstance.TenantsId = tenantId;
            // The next step becomes Complete if it is the 1000 step, and Started otherwise.
            next.Status = GetNextInstanceStepStatus(next.Order);
            next.TenantsId = tenantId;
            // This first save writes the instance and step changes before the next step's start
            // date is set and its notifications are queued.
            _atlasDbContext.WorkflowInstance.Update(currentDbInstance);

            // we need to save before sending notifications, so the instance is updated
            await _atlasDbContext.SaveChangesAsync();

            // The start time is set after that first save, so the second save writes it.
            next.StartDate = System.DateTime.UtcNow;
            // Update attaches the next step if it is not tracked yet; a default step object from
            // the search above would also be attached here.
            _atlasDbContext.WorkflowInstanceSteps.Update(next);
            // Create push notification so user can be notified in the UI
            var createdById = _requestContext.UserId;
            // Routing type decides who gets in-app notifications: every member of the group, the
            // assigned user for Manager and Evidence steps, or every holder of the functional
            // role.
            if (next.StepType == "Group")
            {
                var dbGroups = await _atlasDbContext.UserGroups.AsNoTracking().
                Where(x => x.GroupsId == next.GroupsId && x.TenantsId == tenantId).
                ToListAsync();
                // One push notification is queued per group member, and the loop also sends one
                // owner email per member.
                foreach (var item in dbGroups)
                {
                    // Link is a single space, and the message text reads the name through the next
                    // step's WorkflowInstance navigation.
                    var pnmodel = new pushNotification
                    {
                        Message = "Workflow Approval: " + next.WorkflowInstance.Name,
                        ParentId = currentDbInstance.Id,
                        NotificationType = "Workflow",
                        ParentModule = "workflow",
                        Link = " ",
                        Read = false,
                        UserId = item.UserId,
                        CreatedById = createdById,
                        LastUpdatedById = createdById,
                        DateCreated = System.DateTime.UtcNow,
                        DateLastUpdated = System.DateTime.UtcNow,
                        TenantsId = tenantId
                    };
                    _atlasDbContext.PushNotification.Add(pnmodel);

                    // send an email to all of the users in the group
                    var strSubject = "RenlaRen Workflow Progressing - " + paramInstance.Name;
                    // The body uses the next step's action and routing types, with the approver's
                    // comments from the posted instance.
                    var emailBody = BuildEmailBody(paramInstance.Name, next.ActionType, next.StepType, paramInstance.Comments, originUrl, paramInstance.Id);
                    var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == paramInstance.OwnerId).FirstOrDefault();
                    // The email is addressed to the instance owner, not to the group member the
                    // notification was queued for.
                    await SendWorkflowEmail(strSubject, emailBody, owner);
                }
            }
            else if (next.StepType == "Manager")
            {
                // Manager steps notify only the assigned user id copied from the step.
                var pnmodel = new pushNotification
                {
                    Message = "Workflow Approval: " + next.WorkflowInstance.Name,
                    ParentId = currentDbInstance.Id,
                    NotificationType = "Workflow",
                    ParentModule = "workflow",
                    Link = " ",
                    Read = false,
                    UserId = next.AssignedToId,
                    CreatedById = createdById,
                    LastUpdatedById = createdById,
                    DateCreated = System.DateTime.UtcNow,
                    DateLastUpdated = System.DateTime.UtcNow,
                    TenantsId = tenantId
                };
                _atlasDbContext.PushNotification.Add(pnmodel);

                // send an email to the user assigned to the step
                var strSubject = "RenlaRen Workflow Progressing - " + paramInstance.Name;
                var emailBody = BuildEmailBody(paramInstance.Name, next.ActionType, next.StepType, paramInstance.Comments, originUrl, paramInstance.Id);
                var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == paramInstance.OwnerId).FirstOrDefault();
                await SendWorkflowEmail(strSubject, emailBody, owner);
            }
            else if (next.StepType == "Evidence")
            {
                // Evidence steps use a fixed message text instead of the workflow name.
                var pnmodel = new pushNotification
                {
                    Message = "Workflow - Evidence Approval",
                    ParentId = currentDbInstance.Id,
                    NotificationType = "Workflow",
                    ParentModule = "workflow",
                    Link = " ",
                    Read = false,
                    UserId = next.AssignedToId,
                    CreatedById = createdById,
                    LastUpdatedById = createdById,
                    DateCreated = System.DateTime.UtcNow,
                    DateLastUpdated = System.DateTime.UtcNow,
                    TenantsId = tenantId
                };
                _atlasDbContext.PushNotification.Add(pnmodel);

                // I know it would be more efficient to send once in this case, but we gotta progress!
                var strSubject = "Evidence Approval Request";

                // "Evidence Approval" goes in as the workflow name, so the email body shows that
                // text instead of the instance name.
                var emailBody = BuildEmailBody("Evidence Approval", next.ActionType, next.StepType, paramInstance.Comments, originUrl, paramInstance.Id);
                var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == paramInstance.OwnerId).FirstOrDefault();
                await SendWorkflowEmail(strSubject, emailBody, owner);
            }
            else if (next.StepType == "Functional Role")
            {
                // The role must exist in this tenant; if it does not, no notifications or emails
                // are sent for a Functional Role step.
                var role = await _atlasDbContext.FunctionalRoles.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(x => x.Id == next.FunctionalRoleId).FirstOrDefaultAsync();
                if (role != null)
                {
                    // All users assigned to the role in this tenant are loaded, and each gets a
                    // push notification and triggers one owner email.
                    var dbRoleUsers = await _atlasDbContext.FunctionalRoleAssignments.AsNoTracking().
                    Where(x => x.TenantsId == tenantId).
                    Where(x => x.RoleId == role.Id).
                    ToListAsync();
                    foreach (var item in dbRoleUsers)
                    {
                        var pnmodel = new pushNotification
                        {
                            Message = "Workflow Approval: " + next.WorkflowInstance.Name,
                            ParentId = currentDbInstance.Id,
                            NotificationType = "Workflow",
                            ParentModule = "workflow",
                            Link = " ",
                            Read = false,
                            UserId = item.AssignedUserId,
                            CreatedById = createdById,
                            LastUpdatedById = createdById,
                            DateCreated = System.DateTime.UtcNow,
                            DateLastUpdated = System.DateTime.UtcNow,
                            TenantsId = tenantId
                        };
                        _atlasDbContext.PushNotification.Add(pnmodel);

                        var strSubject = "RenlaRen Workflow Progressing - " + paramInstance.Name;
                        var emailBody = BuildEmailBody(paramInstance.Name, next.ActionType, next.StepType, paramInstance.Comments, originUrl, paramInstance.Id);
                        var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == paramInstance.OwnerId).FirstOrDefault();
                        await SendWorkflowEmail(strSubject, emailBody, owner);
                    }
                }
            }

            // The second save writes the next step's start date and status plus every queued push
            // notification.
            await _atlasDbContext.SaveChangesAsync();

            // The result is built from the updated instance, so it carries the new CurrentStep and
            // Status.
            var results = _mapper.Map<WorkflowInstanceViewModel>(currentDbInstance);

            return results;
        }
        /// <summary>
        /// This function builds the email body for a workflow step.
        /// </summary>
        public string BuildEmailBody(string strWorkflowName, string strActionType, string strStepType, string strComments, string strOriginUrl, int instanceId)
        {
            // Same layout as the other workflow emails; every value from the caller is
            // HTML-encoded before it goes into the markup.
            var message = new StringBuilder();
            message.AppendLine("<p>Your workflow has moved to the next step of the process.</p>");
            message.AppendLine($"<p>Workflow Name: {System.Net.WebUtility.HtmlEncode(strWorkflowName)}</p>");
            message.AppendLine($"<p>Step Type: {System.Net.WebUtility.HtmlEncode(strActionType)}</p>");
            message.AppendLine($"<p>Routing Type: {System.Net.WebUtility.HtmlEncode(strStepType)}</p>");
            // The comments paragraph is left out entirely when the comments are null or empty.
            if (!string.IsNullOrEmpty(strComments))
            {
                message.AppendLine($"<p>Workflow Comments: {System.Net.WebUtility.HtmlEncode(strComments)}</p>");
            }

            message.AppendLine($"<p>URL to View More Information: {System.Net.WebUtility.HtmlEncode(strOriginUrl)}/workflow/form/{instanceId}</p>");
            var strEmailBody = message.ToString();
            return strEmailBody;
        }

        /// <summary>
        /// This function processes a workflow step that is a notification type
        /// </summary>
        public async Task<WorkflowInstanceStepsViewModel> ProcessNotificationStep(workflowInstanceSteps step, int tenantId, string originUrl, CancellationToken cancellationToken = default)
        {
            // Reads the creator from the request context, so this needs a non-null _requestContext
            // whenever push notifications are queued.
            var createdById = _requestContext.UserId;
            // Uses the group and its memberships already loaded on the step; a step with no group
            // or an empty group skips straight to being marked Notified.
            if (step.Groups != null && step.Groups.UserGroups.Count > 0)
            {
                // send an email to all of the users in the group
                var userGroups = step.Groups.UserGroups.ToList();
                // Each member gets a queued push notification, and the loop sends one email per
                // member, addressed to the instance owner.
                foreach (var item in userGroups)
                {
                    // The ParentId comes from the step's foreign key, while the message text and
                    // email use the loaded WorkflowInstance navigation.
                    var pnmodel = new pushNotification
                    {
                        Message = "Workflow Notification: " + step.WorkflowInstance.Name,
                        ParentId = step.WorkflowInstanceId,
                        NotificationType = "Workflow",
                        ParentModule = "workflow",
                        Link = " ",
                        Read = false,
                        UserId = item.UserId,
                        CreatedById = createdById,
                        LastUpdatedById = createdById,
                        DateCreated = System.DateTime.UtcNow,
                        DateLastUpdated = System.DateTime.UtcNow,
                        TenantsId = tenantId
                    };
                    // Added to the context here and saved together with the step by the
                    // SaveChangesAsync call below.
                    _atlasDbContext.PushNotification.Add(pnmodel);
                    // send an email to all of the users in the group
                    var strSubject = "RenlaRen Workflow Notification - " + step.WorkflowInstance.Name;
                    // Body text matches BuildEmailBody apart from the opening line, and it reads
                    // the step's own comments instead of the approver's.
                    var message = new StringBuilder();
                    message.AppendLine("<p>Your workflow has kicked off and this is an alert from your RenlaRen automated notification system.</p>");
                    message.AppendLine($"<p>Workflow Name: {System.Net.WebUtility.HtmlEncode(step.WorkflowInstance.Name)}</p>");
                    message.AppendLine($"<p>Step Type: {System.Net.WebUtility.HtmlEncode(step.ActionType)}</p>");
                    message.AppendLine($"<p>Routing Type: {System.Net.WebUtility.HtmlEncode(step.StepType)}</p>");
                    if (!string.IsNullOrEmpty(step.Comments))
                    {
                        message.AppendLine($"<p>Workflow Comments: {System.Net.WebUtility.HtmlEncode(step.Comments)}</p>");
                    }

                    message.AppendLine($"<p>URL to View More Information: {System.Net.WebUtility.HtmlEncode(originUrl)}/workflow/form/{step.WorkflowInstance.Id}</p>");
                    // Looks up the owner separately for each group member, because it sits inside
                    // the member loop.
                    var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == step.WorkflowInstance.OwnerId).FirstOrDefault();
                    await SendWorkflowEmail(strSubject, message.ToString(), owner);
                }

            }
            // A notification step opens and closes at the same moment, because it needs no action
            // from anyone.
            step.Status = atlas.Helpers.WorkflowStepStatus.Notified;
            step.StartDate = System.DateTime.UtcNow;
            step.EndDate = System.DateTime.UtcNow;
            step.TenantsId = tenantId;
            step.Comments = "Notification sent.";

            // The save also flushes every other pending change on the shared context, including
            // work queued by the calling method.
            _atlasDbContext.WorkflowInstanceSteps.Update(step);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // ApproveWorkflowStep ignores this returned view model and relies on the changes to
            // the step entity itself.
            var results = _mapper.Map<WorkflowInstanceStepsViewModel>(step);

            return results;
        }


        /// <summary>
        /// This function rejects a workflow step.
        /// </summary>
        public async Task<WorkflowInstanceViewModel> RejectWorkflowStep(
            atlas.Models.workflowInstance currentDbInstance,
            atlas.Models.workflowInstance paramInstance,
            string strUserId,
            int tenantId,
            string originUrl,
            CancellationToken cancellationToken = default)
        {
            // Let's get the existing current step for the workflow
            var currentStep = await _atlasDbContext.WorkflowInstanceSteps.
                Where(x => x.TenantsId == tenantId).
                Where(s => s.WorkflowInstanceId == paramInstance.Id && s.Order == paramInstance.CurrentStep).FirstOrDefaultAsync();

            // The rejecting user's comments are stored on the rejected step itself.
            currentStep.Comments = paramInstance.Comments;
            currentStep.Status = atlas.Helpers.WorkflowStepStatus.Rejected;
            currentStep.EndDate = System.DateTime.UtcNow;
            currentStep.LastUpdatedById = strUserId;
            currentStep.TenantsId = tenantId;
            _atlasDbContext.WorkflowInstanceSteps.Update(currentStep);

            // Update any steps associated with the workflow
            var dbValues = await _atlasDbContext.WorkflowInstanceSteps.
                Where(s => s.WorkflowInstanceId == paramInstance.Id).
                Where(s => s.Id != currentStep.Id).
                Where(s => s.Order >= paramInstance.CurrentStep).
                Where(x => x.TenantsId == tenantId).
                ToListAsync(cancellationToken: cancellationToken);

            // Every other step at or after the current order is closed. The 1000 step becomes
            // Complete with the rejection comments, and all the others become Cancelled with their
            // comments cleared. For example, rejecting at step 2 of steps 1, 2, 3 and 1000 cancels
            // step 3, completes step 1000, and leaves step 1 as it was.
            foreach (var item in dbValues)
            {
                //3.23.2025 - Standardized completion status to 1000 - BIUX-992
                if (item.Order == 1000)
                {
                    // The completion step keeps the rejection comments, so the final record shows
                    // why the instance ended.
                    item.Status = atlas.Helpers.WorkflowStepStatus.Complete;
                    item.Comments = paramInstance.Comments;
                    item.EndDate = System.DateTime.UtcNow;
                }
                else
                {
                    // Cancelled steps also get the rejecting user as last updater.
                    item.Status = atlas.Helpers.WorkflowStepStatus.Cancelled;
                    item.TenantsId = tenantId;
                    item.EndDate = System.DateTime.UtcNow;
                    item.Comments = null;
                    item.LastUpdatedById = strUserId;
                }
                // These updates are saved along with the instance by the SaveChangesAsync below.
                _atlasDbContext.WorkflowInstanceSteps.Update(item);
            }
            //3.23.2025 - Standardized completion status to 1000 - BIUX-992
            currentDbInstance.CurrentStep = 1000;
            // This duration uses the rejected step's start and end dates, not the instance's, so
            // it measures only the time spent on that step.
            currentDbInstance.Duration =
                (decimal)(currentStep.EndDate - currentStep.StartDate).Value.TotalMinutes;
            // Moving to 1000 with Rejected status ends the instance; UserCanApproveWorkflowStep
            // returns false for step 1000 from then on.
            currentDbInstance.Status = atlas.Helpers.WorkflowInstanceStatus.Rejected;
            currentDbInstance.Comments = "";
            currentDbInstance.TenantsId = tenantId;
            currentDbInstance.EndDate = System.DateTime.UtcNow;
            _atlasDbContext.WorkflowInstance.Update(currentDbInstance);
            // Saved before the email and the evidence update, so the rejection stands even if the
            // code after this point fails.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // Send Email to the owner
            if (currentDbInstance.Status == atlas.Helpers.WorkflowStepStatus.Rejected)
            {
                var strSubject = "RenlaRen Workflow Rejected - " + paramInstance.Name;
                var message = new StringBuilder();
                message.AppendLine("<p>Your workflow request was rejected, see comments below.</p>");
                message.AppendLine($"<p>Workflow Name: {System.Net.WebUtility.HtmlEncode(paramInstance.Name)}</p>");
                message.AppendLine($"<p>Workflow Comments: {System.Net.WebUtility.HtmlEncode(paramInstance.Comments)}</p>");
                message.AppendLine($"<p>URL to View More Information: {System.Net.WebUtility.HtmlEncode(originUrl)}/workflow/form/{paramInstance.Id}</p>");
                var owner = _atlasDbContext.AtlasUser.Where(x => x.Id == paramInstance.OwnerId).FirstOrDefault();
                await SendWorkflowEmail(strSubject, message.ToString(), owner);
            }

            // Linked evidence becomes Rejected and its last-approved date is cleared, then it is
            // saved separately.
            if (currentDbInstance.AtlasModule == "evidence")
            {
                // Read without tracking and then passed to Update, the same way the approval path
                // updates evidence.
                var evidence = await _atlasDbContext.Evidence.AsNoTracking().Where(x => x.Id == currentDbInstance.ParentId).FirstOrDefaultAsync();
                if (evidence != null)
                {
                    // Clearing DateLastApproved drops any earlier approval date from the evidence
                    // along with the rejection.
                    evidence.Status = "Rejected";
                    evidence.DateLastApproved = null;
                    evidence.LastUpdatedById = strUserId;
                    evidence.DateLastUpdated = System.DateTime.UtcNow;
                    _atlasDbContext.Evidence.Update(evidence);
                    await _atlasDbContext.SaveChangesAsync(cancellationToken);
                }
            }
            // The view model shows CurrentStep 1000 and the Rejected status.
            var results = _mapper.Map<WorkflowInstanceViewModel>(currentDbInstance);

            return results;
        }

        /// <summary>
        /// This function sends a workflow email to the user.
        /// </summary>
        public async Task<bool> SendWorkflowEmail(string strSubject, string strMessage, atlasUser workflowOwner)
        {
            // Never throws: any failure inside the email service is caught, logged to the console
            // and turned into false.
            try
            {
                // Sends only when the owner exists, has an email address and has notifications
                // explicitly turned on; otherwise it returns false without trying.
                if (workflowOwner != null && workflowOwner.Email != null && workflowOwner.EmailNotifications == true)
                {
                    // The subject and HTML body go through unchanged; the owner's user name is
                    // passed to the service along with the email.
                    var email = new Email { To = workflowOwner.Email, Subject = strSubject, Body = strMessage };
                    await _emailService.Send(email, workflowOwner.UserName);
                }
                else
                {
                    // A skipped send returns false; the callers in this class await the result
                    // without checking it.
                    return false;
                }

                // True means the service call finished without an exception, not that the message
                // was delivered.
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not written.
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps a step order to an instance status. For example, 3 gives Active, 1000 gives
        /// Complete, 0 gives New, and -1 gives the literal "N/A".
        /// </summary>
        public string GetNextInstanceStatus(int newStep)
        {
            // Every branch below assigns the result, so there is no default value to fall back on.
            string result;
            //3.23.2025 - Standardized completion status to 1000 for final step - BIUX-992
            if (newStep > 0)
            {
                // Order 1000 is the only positive order that counts as finished; any other
                // positive order means the instance is still running.
                result = newStep == 1000 ? atlas.Helpers.WorkflowInstanceStatus.Complete : atlas.Helpers.WorkflowInstanceStatus.Active;
            }
            else if (newStep == 0)
            {
                //if the new step is zero then the workflow is new
                result = atlas.Helpers.WorkflowInstanceStatus.New;
            }
            else
            {
                // Negative orders have no status constant, so they get the plain string "N/A".
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Maps a step order to a step status: only order 1000 yields Complete, and every other
        /// order, including 0, yields Started.
        /// </summary>
        public string GetNextInstanceStepStatus(int newStep)
        {
            //3.23.2025 - Standardized completion status to 1000 and for completion status  - BIUX-992
            var result = newStep == 1000 ? atlas.Helpers.WorkflowStepStatus.Complete : atlas.Helpers.WorkflowStepStatus.Started;
            // ApproveWorkflowStep uses this for the step being activated, so the completion step
            // is marked Complete as soon as it is reached.
            return result;
        }


        /// <summary>
        /// Checks whether the user holds a role named Administrator by joining the ASP.NET Identity
        /// role tables directly in SQL.
        /// </summary>
        public async Task<bool> IsAdmin(string strUserId, CancellationToken cancellationToken = default)
        {
            // FromSqlInterpolated sends the user id as a database parameter, not as text in the
            // SQL string, and the count runs on the server.
            var count = await _atlasDbContext.AtlasRole.FromSqlInterpolated($@"select r.* from AspNetRoles r join AspNetUserRoles ur on r.Id = ur.RoleId join AspNetUsers u on u.Id = ur.UserId where r.Name = 'Administrator' and u.Id = {strUserId}").CountAsync(cancellationToken);
            // One matching role row is enough; duplicate role rows still just give true.
            if (count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
