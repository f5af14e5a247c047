/*
 * Creates, reads, updates, renames and deletes security plan records for the current user's
 * tenant, and builds Gantt chart and evidence listings for a plan. Each entry point takes the user
 * name from the HTTP context, gets the tenant and user id from the user service, and asks the RBAC
 * service whether the user may see or change the plan before touching the EF Core context. Create
 * and Update run Validate first, which collects error messages and may reset
 * DefaultAssessmentDays, and then copy the model onto the entity. Create, Update and ChangeName
 * then save, write an audit log entry, reload the plan through Get and store its JSON as a
 * TimeTravelService link. Find, GanttChart and Evidence check visibility through the query that
 * FindByUser returns.
 */
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Microsoft.AspNetCore.Mvc;
using atlas.Models;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using atlas.Helpers;
using Newtonsoft.Json;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly Atlas.ServiceContracts.IUserService _userSvc;
        private readonly Microsoft.Extensions.Logging.ILogger<SecurityPlanService> _logger;
        /// <summary>
        /// Every method reads the user name as HttpContext?.User.Identity.Name; the
        /// null-conditional stops the whole chain, so with no HTTP context the name passed to the
        /// user and RBAC services is null.
        /// </summary>
        private readonly Microsoft.AspNetCore.Http.IHttpContextAccessor _httpContextAccessor;
        private readonly Atlas.ServiceContracts.IRbacService _rbacService;
        private readonly Atlas.ServiceContracts.IValidatorService _validatorService;
        private readonly Atlas.ServiceContracts.IHistoryService _historyService;
        // A queued job has no HTTP request; its user is the request context's.
        private readonly Atlas.Application.Services.RequestContextAccessor _requestContextAccessor;
        /// <summary>
        /// requestContextAccessor defaults to null, so callers that don't supply it still construct
        /// the service; all other dependencies are required.
        /// </summary>
        public SecurityPlanService(ATLASDbContext context, AutoMapper.IMapper mapper, Atlas.ServiceContracts.IUserService userSvc, Microsoft.Extensions.Logging.ILogger<SecurityPlanService> logger, Microsoft.AspNetCore.Http.IHttpContextAccessor httpContextAccessor, Atlas.ServiceContracts.IRbacService rbacService, Atlas.ServiceContracts.IValidatorService validatorService, Atlas.ServiceContracts.IHistoryService historyService, Atlas.Application.Services.RequestContextAccessor requestContextAccessor = null)
        {
            _requestContextAccessor = requestContextAccessor;
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _httpContextAccessor = httpContextAccessor;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
        }
        /// <summary>
        /// Returns Gantt rows for a plan: either the tasks attached directly to it or, when there
        /// are none, its top-level tasks keyed by ProjectId, each with its "tasksplugin" subtasks.
        /// </summary>
        public async Task<IEnumerable<object>> GanttChart(int intId, CancellationToken cancellationToken)
        {
            // FindByUser holds the user's own tenant's plans that they may see.
            if (!await _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).AnyAsync(x => x.Id == intId, cancellationToken))
            {
                // A plan the user can't see gives an empty sequence rather than null, so callers
                // can always enumerate the result.
                return Enumerable.Empty<object>();
            }
            // Tasks whose parent is this plan, ordered by StartDate so the chart rows come out
            // chronologically.
            var lst = await _context.TasksHistories.Where(x => x.ParentId == intId && x.ParentModule == "securityplans")
                .OrderBy(x => x.StartDate)
                .ToListAsync(cancellationToken);

            // Tasks with ParentId 0 that belong to the plan only through ProjectId; this list is
            // fetched even when the direct list is used in the end.
            var lstNoParent = await (from b in _context.TasksHistories 
                                     where b.ParentModule == "securityplans" 
                                     && b.ParentId == 0 && b.ProjectId == intId
                                     select b).ToListAsync(cancellationToken);

            // This projection runs in memory over lst, but each childTasks is still a query on
            // _context, so subtasks are read only when the caller enumerates that property, and
            // only while the context is alive.
            var result = from c in lst
                       select new
                       {
                           // Dates are formatted as yyyy-MM-dd strings, so times of day are
                           // dropped; a task starting 2 March at 14:00 shows as the 2 March date
                           // alone.
                           Id = c.Id,
                           TaskName = c.TaskName,
                           ProgressValue = c.PercentComp,
                           StartDate = c.StartDate.ToString("yyyy-MM-dd"),
                           EndDate = c.DueDate.ToString("yyyy-MM-dd"),
                           Predecessor = c.PredecessorsTxt,
                           parentId = c.ParentId,
                           customLabel = c.Comments,
                           Resource = c.AssigneesTxt,
                           childTasks = (from d in _context.TasksHistories 
                                         where d.ParentModule == "tasksplugin" 
                                         && d.ParentId == c.Id
                                         select new
                                         {
                                             // Subtask rows use the same field names as parent
                                             // rows, so a chart can render both levels with one
                                             // template.
                                             Id = d.Id,
                                             TaskName = d.TaskName,
                                             ProgressValue = d.PercentComp,
                                             StartDate = d.StartDate.ToString("yyyy-MM-dd"),
                                             EndDate = d.DueDate.ToString("yyyy-MM-dd"),
                                             Predecessor = d.PredecessorsTxt,
                                             parentId = d.ParentId,
                                             customLabel = d.Comments,
                                             Resource = d.AssigneesTxt,
                                         })
                       };

            // Same shape as result, built from the ProjectId-linked tasks; its fields and
            // childTasks behave the same way.
            var resultNoParent = from c in lstNoParent
                       select new
                       {
                           Id = c.Id,
                           TaskName = c.TaskName,
                           ProgressValue = c.PercentComp,
                           StartDate = c.StartDate.ToString("yyyy-MM-dd"),
                           EndDate = c.DueDate.ToString("yyyy-MM-dd"),
                           Predecessor = c.PredecessorsTxt,
                           parentId = c.ParentId,
                           customLabel = c.Comments,
                           Resource = c.AssigneesTxt,
                           childTasks = (from d in _context.TasksHistories 
                                         where d.ParentModule == "tasksplugin" && d.ParentId == c.Id
                                         select new
                                         {
                                             Id = d.Id,
                                             TaskName = d.TaskName,
                                             ProgressValue = d.PercentComp,
                                             StartDate = d.StartDate.ToString("yyyy-MM-dd"),
                                             EndDate = d.DueDate.ToString("yyyy-MM-dd"),
                                             Predecessor = d.PredecessorsTxt,
                                             parentId = d.ParentId,
                                             customLabel = d.Comments,
                                             Resource = d.AssigneesTxt,
                                         })
                       };

            // Example: plan 7 has no task with ParentId 7, but two tasks have ParentId 0 and
            // ProjectId 7, so lst is empty and those two tasks are returned. If any direct task
            // exists, the ProjectId-linked tasks are not returned at all.
            if(lst.Count == 0)
            {
               return resultNoParent;
            }
            else
            {
               return result;
            }

        }
        
        /// <summary>
        /// Returns the saved entity, or null when validation fails; the error text is not passed
        /// back to the caller.
        /// </summary>
        public async Task<security_plans> Create([FromBody] SecurityPlanCreateModel d, CancellationToken cancellationToken = default)
        {
            // Validate can change d.DefaultAssessmentDays (0 or less becomes 365), so it must run
            // before the model is copied onto the entity below.
            var _error = Validate(d);
            if(_error != string.Empty)
            {
                return null;
            }

            var userName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            // Tenant and user id come from the signed-in user, never from the model, so a plan is
            // always created in the caller's own tenant.
            var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);
            var strUser = await _userSvc.GetUserIdByUserName(userName, cancellationToken);

            // Both timestamps use local server time, and a new UUID is made for each plan;
            // ParentId and ParentModule are set only here, because Update does not copy them.
            var r = new security_plans
            {
                TenantsId = tenantId,
                DateCreated = DateTime.Now,
                DateLastUpdated = DateTime.Now,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                UUID = Guid.NewGuid().ToString(),
                ParentId = d.ParentId,
                ParentModule = d.ParentModule,
                SystemName = d.SystemName,
                Version = d.Version,
                PlanInformationSystemSecurityOfficerId = d.PlanInformationSystemSecurityOfficerId,
                PlanAuthorizingOfficialId = d.PlanAuthorizingOfficialId,
                SystemOwnerId = d.SystemOwnerId,
                SystemSecurityManagerId = d.SystemSecurityManagerId,
                OtherIdentifier = d.OtherIdentifier,
                Confidentiality = d.Confidentiality,
                Integrity = d.Integrity,
                Availability = d.Availability,
                CategorizationJustification = d.CategorizationJustification,
                Status = d.Status,
                ExplanationForNonOperational = d.ExplanationForNonOperational,
                Description = d.Description,
                DateSubmitted = d.DateSubmitted,
                ApprovalDate = d.ApprovalDate,
                ExpirationDate = d.ExpirationDate,
                SystemType = d.SystemType,
                SystemUrl = d.SystemUrl,
                Purpose = d.Purpose,
                ConditionsOfApproval = d.ConditionsOfApproval,
                Environment = d.Environment,
                LawsAndRegulations = d.LawsAndRegulations,
                AuthorizationBoundary = d.AuthorizationBoundary,
                NetworkArchitecture = d.NetworkArchitecture,
                DataFlow = d.DataFlow,
                OverallCategorization = d.OverallCategorization,
                MaturityTier = d.MaturityTier,
                Users = d.Users,
                PrivilegedUsers = d.PrivilegedUsers,
                UsersMFA = d.UsersMFA,
                PrivilegedUsersMFA = d.PrivilegedUsersMFA,
                InternalUsers = d.InternalUsers,
                ExternalUsers = d.ExternalUsers,
                InternalUsersFuture = d.InternalUsersFuture,
                ExternalUsersFuture = d.ExternalUsersFuture,
                HVA = d.HVA,
                PracticeLevel = d.PracticeLevel,
                ProcessLevel = d.ProcessLevel,
                cmmcLevel = d.cmmcLevel,
                cmmcStatus = d.cmmcStatus,
                FacilityId = d.FacilityId,
                OrgId = d.OrgId,
                ExecutiveSummary = d.ExecutiveSummary,
                Recommendations = d.Recommendations,
                WizProjectId = d.WizProjectId,
                ServiceNowAssignmentGroup = d.ServiceNowAssignmentGroup,
                JiraProject = d.JiraProject,
                TenableGroup = d.TenableGroup,
                PrepOrgName = d.PrepOrgName,
                PrepAddress = d.PrepAddress,
                PrepOffice = d.PrepOffice,
                PrepCityState = d.PrepCityState,
                CspOrgName = d.CspOrgName,
                CspAddress = d.CspAddress,
                CspOffice = d.CspOffice,
                CspCityState = d.CspCityState,
                bModelSaaS = d.bModelSaaS,
                bModelPaaS = d.bModelPaaS,
                bModelIaaS = d.bModelIaaS,
                bModelOther = d.bModelOther,
                OtherModelRemarks = d.OtherModelRemarks,
                bDeployPublic = d.bDeployPublic,
                bDeployPrivate = d.bDeployPrivate,
                bDeployGov = d.bDeployGov,
                bDeployHybrid = d.bDeployHybrid,
                bDeployOther = d.bDeployOther,
                DeployOtherRemarks = d.DeployOtherRemarks,
                IdentityAssuranceLevel = d.IdentityAssuranceLevel,
                AuthenticationLevel = d.AuthenticationLevel,
                AuthenticatorAssuranceLevel = d.AuthenticatorAssuranceLevel,
                FederationAssuranceLevel = d.FederationAssuranceLevel,
                FedrampAuthorizationType = d.FedrampAuthorizationType,
                FedrampAuthorizationLevel = d.FedrampAuthorizationLevel,
                FedrampDateAuthorized = d.FedrampDateAuthorized,
                FedrampDateSubmitted = d.FedrampDateSubmitted,
                FedrampAuthorizationStatus = d.FedrampAuthorizationStatus,
                FedrampId = d.FedrampId,
                DitprId = d.DitprId,
                DefaultAssessmentDays = d.DefaultAssessmentDays
            };

            // A plan under a parent gets its visibility from the RBAC grandparent permission for
            // that parent; a plan with no parent module is public.
            if (!string.IsNullOrEmpty(r.ParentModule))
            {
                r.IsPublic = await _rbacService.GetGrandparentPermissionFor<security_plans>(ModuleIdentification.GetModuleId(r.ParentModule), r.ParentId, tenantId, cancellationToken);
            }
            else
            {
                r.IsPublic = true;
            }
            // The insert must be saved before the audit and RBAC calls below, because they use
            // r.Id, which the database assigns on save.
            _context.SecurityPlans.Add(r);

            await _context.SaveChangesAsync(cancellationToken);

            await _historyService.CreateAuditLog("securityplans", r.Id, "Create");

            // Child RBAC records are written only for private plans with a parent; public plans
            // need none, since the update checks skip RBAC when IsPublic is true.
            if (!string.IsNullOrEmpty(r.ParentModule) && r.IsPublic == false)
            {
                await _rbacService.CreateChildRbacRecordsFor<security_plans>(r.ParentModule, r.ParentId, AtlasModules.SecurityPlans, r.Id, userName, cancellationToken);
            }

            // The snapshot is taken from the reloaded plan rather than from r, and stored as JSON
            // against the tenant and the creating user.
            var objectAfter = await Get(r.Id, cancellationToken);

            var tt = new TimeTravelService(_context);
            await tt.CreateLinkAsync(strUser, r.Id, "securityplans", Newtonsoft.Json.JsonConvert.SerializeObject(objectAfter), tenantId, cancellationToken);


            return r;
        }

        /// <summary>
        /// Returns null in three cases the caller can't tell apart: the plan isn't in the user's
        /// tenant, the user lacks update rights on a private plan, or validation fails.
        /// </summary>
        public async Task<security_plans> Update(int id, SecurityPlanCreateModel d, CancellationToken cancellationToken = default)
        {
            string _error;

            var userName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);
            var strUser = await _userSvc.GetUserIdByUserName(userName, cancellationToken);

            // Loads with tracking and with both user navigations, filtered by tenant so an id from
            // another tenant looks the same as a missing one.
            var r = await _context.SecurityPlans
                .Include(x => x.LastUpdatedBy)
                .Include(x=>x.CreatedBy)
                .AsTracking()
                .Where(x => x.Id == id && x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);
            if (r == null)
            {
                return null;
            }

            // Public plans skip the RBAC check, so any user in the tenant can update them; private
            // plans need CanUpdate for this user.
            if (r.IsPublic != true)
            {
                var hasPermission = await _rbacService.CanUpdate<security_plans>(id, userName, cancellationToken);
                if (hasPermission == false)
                {
                    // Denied attempts are logged with the plan id and user name before returning
                    // null.
                    _logger.LogWarning($"Unauthorized Access Attempt on Security Plan #{r.Id} by {userName}");
                    return null;
                }
            }

            // Validation comes after the permission check, so a user without rights gets null even
            // for a valid model, and DefaultAssessmentDays is defaulted before it is copied below.
            _error = Validate(d);
            if (_error != string.Empty)
            {
                return null;
            }

            // ParentId, ParentModule, IsPublic, CreatedById and DateCreated are not copied, so the
            // plan's place in the hierarchy, its visibility and its creator stay as they were at
            // creation.
            r.TenantsId = tenantId;
            r.DateLastUpdated = DateTime.Now;
            r.LastUpdatedById = strUser;
            r.SystemName = d.SystemName;
            r.Version = d.Version;
            r.PlanInformationSystemSecurityOfficerId = d.PlanInformationSystemSecurityOfficerId;
            r.PlanAuthorizingOfficialId = d.PlanAuthorizingOfficialId;
            r.SystemOwnerId = d.SystemOwnerId;
            r.SystemSecurityManagerId = d.SystemSecurityManagerId;
            r.OtherIdentifier = d.OtherIdentifier;
            r.Confidentiality = d.Confidentiality;
            r.Integrity = d.Integrity;
            r.Availability = d.Availability;
            r.CategorizationJustification = d.CategorizationJustification;          
            r.Status = d.Status;
            r.ExplanationForNonOperational = d.ExplanationForNonOperational;
            r.Description = d.Description;
            r.DateSubmitted = d.DateSubmitted;
            r.ApprovalDate = d.ApprovalDate;
            r.ExpirationDate = d.ExpirationDate;
            r.SystemType = d.SystemType;
            r.SystemUrl = d.SystemUrl;
            r.Purpose = d.Purpose;
            r.ConditionsOfApproval = d.ConditionsOfApproval;
            r.Environment = d.Environment;
            r.LawsAndRegulations = d.LawsAndRegulations;
            r.AuthorizationBoundary = d.AuthorizationBoundary;
            r.NetworkArchitecture = d.NetworkArchitecture;
            r.DataFlow = d.DataFlow;
            r.OverallCategorization = d.OverallCategorization;            
            r.MaturityTier = d.MaturityTier;
            r.Users = d.Users;
            r.PrivilegedUsers = d.PrivilegedUsers;
            r.UsersMFA = d.UsersMFA;
            r.PrivilegedUsersMFA = d.PrivilegedUsersMFA;
            r.InternalUsers = d.InternalUsers;
            r.ExternalUsers = d.ExternalUsers;
            r.InternalUsersFuture = d.InternalUsersFuture;
            r.ExternalUsersFuture = d.ExternalUsersFuture;
            r.HVA = d.HVA;
            r.PracticeLevel = d.PracticeLevel;
            r.ProcessLevel = d.ProcessLevel;
            r.cmmcLevel = d.cmmcLevel;
            r.cmmcStatus = d.cmmcStatus;
            r.FacilityId = d.FacilityId;
            r.OrgId = d.OrgId;
            r.ExecutiveSummary = d.ExecutiveSummary;
            r.Recommendations = d.Recommendations;
            r.WizProjectId = d.WizProjectId;
            r.ServiceNowAssignmentGroup = d.ServiceNowAssignmentGroup;
            r.JiraProject = d.JiraProject;
            r.TenableGroup = d.TenableGroup;
            r.PrepOrgName = d.PrepOrgName;
            r.PrepAddress = d.PrepAddress;
            r.PrepOffice = d.PrepOffice;
            r.PrepCityState = d.PrepCityState;
            r.CspOrgName = d.CspOrgName;
            r.CspAddress = d.CspAddress;
            r.CspOffice = d.CspOffice;
            r.CspCityState = d.CspCityState;
            r.bModelSaaS = d.bModelSaaS;
            r.bModelPaaS = d.bModelPaaS;
            r.bModelIaaS = d.bModelIaaS;
            r.bModelOther = d.bModelOther;
            r.OtherModelRemarks = d.OtherModelRemarks;
            r.bDeployPublic = d.bDeployPublic;
            r.bDeployPrivate = d.bDeployPrivate;
            r.bDeployGov = d.bDeployGov;
            r.bDeployHybrid = d.bDeployHybrid;
            r.bDeployOther = d.bDeployOther;
            r.DeployOtherRemarks = d.DeployOtherRemarks;
            r.AuthenticationLevel = d.AuthenticationLevel;
            r.IdentityAssuranceLevel = d.IdentityAssuranceLevel;
            r.AuthenticatorAssuranceLevel = d.AuthenticatorAssuranceLevel;
            r.FederationAssuranceLevel = d.FederationAssuranceLevel;
            r.FedrampAuthorizationType = d.FedrampAuthorizationType;
            r.FedrampAuthorizationStatus = d.FedrampAuthorizationStatus;
            r.FedrampAuthorizationLevel = d.FedrampAuthorizationLevel;
            r.FedrampDateSubmitted = d.FedrampDateSubmitted;
            r.FedrampDateAuthorized = d.FedrampDateAuthorized;
            r.FedrampId = d.FedrampId;
            r.DitprId = d.DitprId;
            r.DefaultAssessmentDays = d.DefaultAssessmentDays;

            // The entity is already tracked, so Update marks every property as modified and the
            // save writes all columns, not only the changed ones.
            _context.SecurityPlans.Update(r);

            await _context.SaveChangesAsync(cancellationToken);

            // The audit entry and snapshot are written only after the save succeeds; an exception
            // from the save skips them.
            await _historyService.CreateAuditLog("securityplans", r.Id, "Update");

            var objectAfter = await Get(r.Id, cancellationToken);

            var tt = new TimeTravelService(_context);
            await tt.CreateLinkAsync(strUser, r.Id, "securityplans", Newtonsoft.Json.JsonConvert.SerializeObject(objectAfter), tenantId, cancellationToken);



            return r;
        }

        /// <summary>
        /// Collects every problem into one string, one message per line ending in "\n"; an empty
        /// string means the model is valid.
        /// </summary>
        public string Validate(SecurityPlanCreateModel s)
        {
            // Whatever ValidateParent returns is placed first, so parent errors come before field
            // errors.
            var _error = string.Empty;
            _error += _validatorService.ValidateParent(s.ParentId, s.ParentModule);
            // Whitespace-only values count as empty because they are trimmed before the check.
            if (string.IsNullOrEmpty(s.SystemName.Trim()))
            {
                _error += "System Name is required.\n";
            }
            if (string.IsNullOrEmpty(s.Status.Trim()))
            {
                _error += "Status is required.\n";
            }
            if (string.IsNullOrEmpty(s.SystemType.Trim()))
            {
                _error += "System Type is required.\n";
            }
            // Each date pair is compared only when both dates are present, and the comparison is
            // strict, so equal dates pass. Example: submitted on the 10th and approved on the 5th
            // adds the approval message.
            if (s.DateSubmitted != null && s.ApprovalDate != null)
            {
                if (s.DateSubmitted > s.ApprovalDate)
                {
                    _error += "The approval date must be greater than the date submitted.\n";
                }
            }
            if (s.DateSubmitted != null && s.ExpirationDate != null)
            {
                if (s.DateSubmitted > s.ExpirationDate)
                {
                    _error += "The expiration date must be greater than the date submitted.\n";
                }
            }
            if (s.ApprovalDate != null && s.ExpirationDate != null)
            {
                if (s.ApprovalDate > s.ExpirationDate)
                {
                    _error += "THe approval date must be less than the expiration date.\n";
                }
            }
            // For a plan with a FedRAMP id, any status other than exactly "Operational" requires
            // an explanation.
            if (s.Status != "Operational" && !string.IsNullOrEmpty(s.FedrampId.Trim()) && string.IsNullOrEmpty(s.ExplanationForNonOperational.Trim()))
            {
                _error += "You must enter an explanation for non-operational status if a FedRAMP Security Plan.\n";
            }
            // These two rules together tie the authorized date to the "Authorized" status: that
            // status needs a date, and any other status, including null, must have no date.
            if (s.FedrampAuthorizationStatus == "Authorized" && s.FedrampDateAuthorized == null)
            {
                _error += "You must enter a date authorized if the FedRAMP Authorization status is Authorized.\n";
            }
            if (s.FedrampAuthorizationStatus != "Authorized" && s.FedrampDateAuthorized != null)
            {
                _error += "You must remove the date authorized if the FedRAMP Authorization status is not Authorized.\n";
            }
            if (s.bModelOther == true && string.IsNullOrEmpty(s.OtherModelRemarks.Trim()))
            {
                _error += "You must enter remarks if the Other Model checkbox is checked.\n";
            }
            // Hybrid and Other deployment share the one remarks field, so either checkbox requires
            // it.
            if ((s.bDeployHybrid == true || s.bDeployOther == true) && string.IsNullOrEmpty(s.DeployOtherRemarks.Trim()))
            {
                _error += "You must enter remarks if the Hybrid or Other Deployment checkbox is checked.\n";
            }

            // For FedRAMP plans ctr counts the deployment checkboxes that are set. Other and
            // Private each add their own message and still count. Example: Gov and Private set
            // gives ctr 2, so both the Private message and the one-option message are added.
            if (s.FedrampId != "")
            {
                var ctr = 0;

                if (s.bDeployGov == true)
                {
                    ctr = ctr + 1;
                }
                if (s.bDeployHybrid == true)
                {
                    ctr = ctr + 1;
                }
                if (s.bDeployOther == true)
                {
                    ctr = ctr + 1;
                    _error += "You cannot select the Other Deployment Option if this is a FedRAMP SSP.\n";
                }
                if (s.bDeployPrivate == true)
                {
                    ctr = ctr + 1;
                    _error += "You cannot select the Private Deployment Option if this is a FedRAMP SSP.\n";
                }
                if (s.bDeployPublic == true)
                {
                    ctr = ctr + 1;
                }
                if (ctr > 1)
                {
                    _error += "You can only select one deployment option if this is a FedRAMP SSP.\n";
                }
            }
            // Not an error: a value of 0 or less is replaced with 365 on the model itself, which
            // Create and Update then copy onto the entity.
            if (s.DefaultAssessmentDays <= 0)
            {
                s.DefaultAssessmentDays = 365;
            }


            return _error;
        }
        /// <summary>
        /// Renames a plan under the same tenant and permission checks as Update, without calling
        /// Validate; only the name and the update stamps change.
        /// </summary>
        public async Task<security_plans> ChangeName(int intId, string strName, CancellationToken cancellationToken = default)
        {
            var userName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);
            var strUser = await _userSvc.GetUserIdByUserName(userName, cancellationToken);

            // Loaded without Include or AsTracking; the Update call below attaches the entity and
            // marks it modified before saving.
            var r = await _context.SecurityPlans
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);
            if (r == null)
            {
                return null;
            }

            if (r.IsPublic != true)
            {
                var hasPermission = await _rbacService.CanUpdate<security_plans>(intId, userName, cancellationToken);
                if (hasPermission == false)
                {
                    _logger.LogWarning($"Unauthorized Access Attempt on Security Plan #{r.Id} by {userName}");
                    return null;
                }
            }

            r.TenantsId = tenantId;
            r.DateLastUpdated = DateTime.Now;
            r.LastUpdatedById = strUser;
            r.SystemName = strName;

            _context.SecurityPlans.Update(r);

            await _context.SaveChangesAsync(cancellationToken);

            // A rename is recorded with the same "Update" audit action and a new snapshot, just as
            // a full update is.
            await _historyService.CreateAuditLog("securityplans", r.Id, "Update");

            var objectAfter = await Get(r.Id, cancellationToken);

            var tt = new TimeTravelService(_context);
            await tt.CreateLinkAsync(strUser, r.Id, "securityplans", Newtonsoft.Json.JsonConvert.SerializeObject(objectAfter), tenantId, cancellationToken);

            return r;
        }
        /// <summary>
        /// Returns the deleted id on success and 0 on any refusal or failure, so callers must treat
        /// 0 as "not deleted".
        /// </summary>
        public async Task<int> Delete(int id, bool bAdmin, CancellationToken cancellationToken = default)
        {

            var userName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);
            var strUser = await _userSvc.GetUserIdByUserName(userName);

            var r = await _context.SecurityPlans
                .Where(x => x.Id == id && x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);
            if (r == null)
            {
                return 0;
            }

            // The permission gate is the same CanUpdate check used for edits; delete has no
            // separate right.
            if (r.IsPublic != true)
            {
                var hasPermission = await _rbacService.CanUpdate<security_plans>(id, userName, cancellationToken);
                if (hasPermission == false)
                {
                    _logger.LogWarning($"Unauthorized Access Attempt on Security Plan #{r.Id} by {userName}");
                    return 0;
                }
            }

            // Beyond update rights, only the plan's creator, or a caller passing bAdmin true, may
            // delete it.
            if (r.CreatedById == strUser || bAdmin == true)
            {
                var lstChildren = await _context.Components.AsNoTracking().Where(x => x.SecurityPlansId == id).ToListAsync(cancellationToken);

                // Subsystems and organizers linked to the plan are cleaned up before the plan is
                // removed; the plan is removed only when CleanupOrganizers returns an empty
                // message.
                var maintenance = new Maintenance(_context);

                var cnt = maintenance.CleanupSubsystems(id, "securityplans");
                var retMessage = await maintenance.CleanupOrganizers(id, "securityplans");
                if (retMessage == "")
                {
                    _context.Remove(r);
                    try
                    {
                        // A failing save, such as one blocked by remaining dependent rows, is
                        // logged and turned into 0 instead of being thrown.
                        await _context.SaveChangesAsync(cancellationToken);
                        return id;
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("Error deleting security plan: " + e.Message);
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }

            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Starts from the RBAC-filtered query for the user and also filters by tenant, so the plan
        /// must pass both to be returned.
        /// </summary>
        public async Task<security_plans> Find(int intId, CancellationToken cancellationToken = default)
        {
            var userName = _httpContextAccessor.HttpContext?.User.Identity.Name;
            var db = _rbacService.FindByUser<security_plans>(userName, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);

            // AsNoTracking gives a read-only copy with the creator, updater, role holders,
            // facility and org loaded; changes to it are not saved by later SaveChanges calls.
            var r = await db.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x=>x.CreatedBy)
                .Include(x=>x.SystemOwner)
                .Include(x=>x.PlanInformationSystemSecurityOfficer)
                .Include(x=>x.PlanAuthorizingOfficial)
                .Include(x=>x.SystemSecurityManager)
                .Include(x=>x.Facility)
                .Include(x=>x.Org)
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);
            // A "View" audit entry is written only when a plan is found, so failed lookups leave
            // no trail.
            if (r != null)
            {
                await _historyService.CreateAuditLog("securityplans", r.Id, "View");
            }
            return r;
        }
        /// <summary>
        /// Returns the evidence linked to a plan as an unexecuted query; it runs when the caller
        /// enumerates it.
        /// </summary>
        public async Task<object> Evidence(int intId)
        {
            // A plan that exists but is another tenant's, or not visible to the user, shows no evidence.
            if (await _context.SecurityPlans.AnyAsync(x => x.Id == intId) && !await _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name).AnyAsync(x => x.Id == intId))
            {
                return Enumerable.Empty<object>();
            }
            // Relationship rows that link evidence to this plan under the SecurityPlans module;
            // this is also kept as a query and used below as a subquery for the Contains filter.
            var lst = _context.EvidenceRelationships
                .Where(x => x.RelatedToActionItemModule == AtlasModules.SecurityPlans &&
                            x.RelatedToActionItemId == intId);
            // Each evidence row is projected to display fields, with ObjectId exposed as the file
            // id and Type as the relationship.
            var lstEvidence = from l in _context.Evidences
                              where lst.Select(x => x.RelatedEvidenceId).Contains(l.Id)
                              select new
                              {
                                  EvidenceName = l.Title,
                                  DateCreated = l.CollectionDate,
                                  Source = l.Guidance,
                                  Comments = l.Comments,
                                  FileName = l.OriginalFileName,
                                  EvidenceFileId = l.ObjectId,
                                  Relationship = l.Type
                              };
            return lstEvidence;
        }
    }
}
