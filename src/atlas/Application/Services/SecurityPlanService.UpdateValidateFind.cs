/*
 * Handles the update and lookup side of security plans. Update and ChangeName each read the
 * tracked record, stamp it with the current UTC time and the requesting user, change it, save it
 * and write an Update audit entry. Each then reloads the plan through Get and passes it to a new
 * TimeTravelService to create a link. Validate gathers every rule failure into one
 * newline-separated string, and Update rejects the whole change if that string is not empty. Find
 * loads one plan with its related people, facility and organization and logs a View entry, while
 * the FindBy methods match plans on an integration key.
 */
using atlas.ViewModels;
namespace Atlas.Application.Services
{
    using System.ComponentModel.DataAnnotations;
    using Atlas.Application.Entities;
    using Atlas.Application.Interfaces;
    using Atlas.Models;
    using Atlas.ServiceContracts;
    using atlas.Models;
    using atlas.Services;
    using Microsoft.EntityFrameworkCore;
    using ResponseModels;
    using Utilities;
    using static Atlas.ServiceContracts.IHistoryService;

    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// Replaces the plan's editable fields with the values from updateModel and returns the
        /// saved entity. It reads the record first and validates second, so a rule failure throws
        /// only after the read, and nothing has been written at that point.
        /// </summary>
        public async Task<security_plans> Update(int id, SecurityPlanCreateModel updateModel, CancellationToken cancellationToken = default)
        {
            // Get the existing record to update it
            var recordToUpdate = await _atlasDataRepository.ReadRecordForUpdate<security_plans>(id, null, null, cancellationToken);

            // Validate also rewrites updateModel.DefaultAssessmentDays when it is zero or
            // negative, so it must run before the fields are copied below or the unnormalized
            // value would be stored.
            var validationErrors = Validate(updateModel);

            // Validate returns string.Empty when every rule passes, so any text at all, even a
            // single message, means the update is rejected.
            if (validationErrors != string.Empty)
            {
                // The exception message holds every failed rule, one per line, so the caller sees
                // all problems at once rather than only the first.
                throw new ValidationException(validationErrors);
            }

            // Stamps are taken from the server clock in UTC and from the request context, not from
            // the model, so a client cannot set who or when.
            recordToUpdate.DateLastUpdated = DateTime.UtcNow;
            recordToUpdate.LastUpdatedById = _requestContext.UserId;

            // The model's value is assigned unconditionally, and a null in updateModel clears the
            // stored value. Id and the creation fields are not in this list, so they keep their
            // stored values.
            recordToUpdate.SystemName = updateModel.SystemName;
            recordToUpdate.Version = updateModel.Version;
            recordToUpdate.PlanInformationSystemSecurityOfficerId = updateModel.PlanInformationSystemSecurityOfficerId;
            recordToUpdate.PlanAuthorizingOfficialId = updateModel.PlanAuthorizingOfficialId;
            recordToUpdate.SystemOwnerId = updateModel.SystemOwnerId;
            recordToUpdate.SystemSecurityManagerId = updateModel.SystemSecurityManagerId;
            recordToUpdate.OtherIdentifier = updateModel.OtherIdentifier;
            recordToUpdate.TrackingId = updateModel.TrackingId;
            recordToUpdate.NetworkEnvironment = updateModel.NetworkEnvironment;
            recordToUpdate.Confidentiality = updateModel.Confidentiality;
            recordToUpdate.Integrity = updateModel.Integrity;
            recordToUpdate.Availability = updateModel.Availability;
            recordToUpdate.CategorizationJustification = updateModel.CategorizationJustification;
            recordToUpdate.Status = updateModel.Status;
            recordToUpdate.ExplanationForNonOperational = updateModel.ExplanationForNonOperational;
            recordToUpdate.Description = updateModel.Description;
            recordToUpdate.AuthorizationTerminationDate = updateModel.AuthorizationTerminationDate;
            recordToUpdate.DateSubmitted = updateModel.DateSubmitted;
            recordToUpdate.ApprovalDate = updateModel.ApprovalDate;
            recordToUpdate.ExpirationDate = updateModel.ExpirationDate;
            recordToUpdate.SystemType = updateModel.SystemType;
            recordToUpdate.SystemUrl = updateModel.SystemUrl;
            recordToUpdate.Purpose = updateModel.Purpose;
            recordToUpdate.ConditionsOfApproval = updateModel.ConditionsOfApproval;
            recordToUpdate.Environment = updateModel.Environment;
            recordToUpdate.LawsAndRegulations = updateModel.LawsAndRegulations;
            recordToUpdate.AuthorizationBoundary = updateModel.AuthorizationBoundary;
            recordToUpdate.NetworkArchitecture = updateModel.NetworkArchitecture;
            recordToUpdate.DataFlow = updateModel.DataFlow;
            recordToUpdate.OverallCategorization = updateModel.OverallCategorization;
            recordToUpdate.MaturityTier = updateModel.MaturityTier;
            recordToUpdate.Users = updateModel.Users;
            recordToUpdate.PrivilegedUsers = updateModel.PrivilegedUsers;
            recordToUpdate.UsersMFA = updateModel.UsersMFA;
            recordToUpdate.PrivilegedUsersMFA = updateModel.PrivilegedUsersMFA;
            recordToUpdate.InternalUsers = updateModel.InternalUsers;
            recordToUpdate.ExternalUsers = updateModel.ExternalUsers;
            recordToUpdate.InternalUsersFuture = updateModel.InternalUsersFuture;
            recordToUpdate.ExternalUsersFuture = updateModel.ExternalUsersFuture;
            recordToUpdate.HVA = updateModel.HVA;
            recordToUpdate.PracticeLevel = updateModel.PracticeLevel;
            recordToUpdate.ProcessLevel = updateModel.ProcessLevel;
            // These two properties are copied under their lowercase names exactly as the entity
            // and model declare them.
            recordToUpdate.cmmcLevel = updateModel.cmmcLevel;
            recordToUpdate.cmmcStatus = updateModel.cmmcStatus;
            recordToUpdate.FacilityId = updateModel.FacilityId;
            recordToUpdate.OrgId = updateModel.OrgId;
            recordToUpdate.ExecutiveSummary = updateModel.ExecutiveSummary;
            recordToUpdate.Recommendations = updateModel.Recommendations;
            recordToUpdate.WizProjectId = updateModel.WizProjectId;
            recordToUpdate.ServiceNowAssignmentGroup = updateModel.ServiceNowAssignmentGroup;
            recordToUpdate.JiraProject = updateModel.JiraProject;
            recordToUpdate.TenableGroup = updateModel.TenableGroup;
            recordToUpdate.PrepOrgName = updateModel.PrepOrgName;
            recordToUpdate.PrepAddress = updateModel.PrepAddress;
            recordToUpdate.PrepOffice = updateModel.PrepOffice;
            recordToUpdate.PrepCityState = updateModel.PrepCityState;
            recordToUpdate.CspOrgName = updateModel.CspOrgName;
            recordToUpdate.CspAddress = updateModel.CspAddress;
            recordToUpdate.CspOffice = updateModel.CspOffice;
            recordToUpdate.CspCityState = updateModel.CspCityState;
            recordToUpdate.bModelSaaS = updateModel.bModelSaaS;
            recordToUpdate.bModelPaaS = updateModel.bModelPaaS;
            recordToUpdate.bModelIaaS = updateModel.bModelIaaS;
            recordToUpdate.bModelOther = updateModel.bModelOther;
            recordToUpdate.OtherModelRemarks = updateModel.OtherModelRemarks;
            recordToUpdate.bDeployPublic = updateModel.bDeployPublic;
            recordToUpdate.bDeployPrivate = updateModel.bDeployPrivate;
            recordToUpdate.bDeployGov = updateModel.bDeployGov;
            recordToUpdate.bDeployHybrid = updateModel.bDeployHybrid;
            recordToUpdate.bDeployOther = updateModel.bDeployOther;
            recordToUpdate.DeployOtherRemarks = updateModel.DeployOtherRemarks;
            recordToUpdate.AuthenticationLevel = updateModel.AuthenticationLevel;
            recordToUpdate.IdentityAssuranceLevel = updateModel.IdentityAssuranceLevel;
            recordToUpdate.AuthenticatorAssuranceLevel = updateModel.AuthenticatorAssuranceLevel;
            recordToUpdate.FederationAssuranceLevel = updateModel.FederationAssuranceLevel;
            recordToUpdate.FedrampAuthorizationType = updateModel.FedrampAuthorizationType;
            recordToUpdate.FedrampAuthorizationStatus = updateModel.FedrampAuthorizationStatus;
            recordToUpdate.FedrampAuthorizationLevel = updateModel.FedrampAuthorizationLevel;
            recordToUpdate.FedrampDateSubmitted = updateModel.FedrampDateSubmitted;
            recordToUpdate.FedrampDateAuthorized = updateModel.FedrampDateAuthorized;
            recordToUpdate.FedrampId = updateModel.FedrampId;
            recordToUpdate.DitprId = updateModel.DitprId;
            // By this point Validate has already replaced a zero or negative value, so a model
            // sent with 0 stores 365.
            recordToUpdate.DefaultAssessmentDays = updateModel.DefaultAssessmentDays;
            recordToUpdate.EmassId = updateModel.EmassId;
            // This is the last field copied; any entity property not listed above is left as it
            // was read.
            recordToUpdate.ComplianceSettingsId = updateModel.ComplianceSettingsId;

            // The audit entry is written only after the save call completes, so a failed save
            // leaves no Update history for this change.
            await _atlasDataRepository.AddOrUpdate<security_plans>(recordToUpdate, cancellationToken);
            await _historyService.CreateAuditLog(recordToUpdate, HistoryEventType.Update, cancellationToken);

            //This is all TimeTravel stuff.
            var entityWithIncludes = await Get(updateModel.Id, cancellationToken);
            // A fresh TimeTravelService is built on the repository's own DbContext for each
            // update, and it receives the plan reloaded by Get rather than the bare record.
            var baselineDbContext = _atlasDataRepository.GetDbContext();
            var timetravelService = new TimeTravelService(baselineDbContext, _requestContext);
            await timetravelService.CreateLink(entityWithIncludes, cancellationToken);

            // Returns the tracked record that was saved, not the reloaded entityWithIncludes, so
            // callers get the plan without the navigation data Get may load.
            return recordToUpdate;
        }

        /// <summary>
        /// Checks a create or update model and returns all failure messages joined, each ending in
        /// a newline. An empty result means valid. It is not purely a check, because it also
        /// normalizes DefaultAssessmentDays on the model passed in.
        /// </summary>
        public string Validate(SecurityPlanCreateModel s)
        {
            // Messages are appended rather than returned early, so one call reports every broken
            // rule together.
            var result = string.Empty;

            // The parent check's text is appended as returned, so the parent rules are decided by
            // the validator service, not here.
            result += _validatorService.ValidateParent(s.ParentId, s.ParentModule);
            // Trimming through ?. makes a null value and a whitespace-only value both count as
            // missing. For example, "   " trims to "" and fails.
            if (string.IsNullOrEmpty(s.SystemName?.Trim()))
            {
                result += "System Name is required.\n";
            }
            if (string.IsNullOrEmpty(s.Status?.Trim()))
            {
                result += "Status is required.\n";
            }
            if (string.IsNullOrEmpty(s.SystemType?.Trim()))
            {
                result += "System Type is required.\n";
            }
            // A nine-character DITPR ID such as "123456789" fails, while exactly eight characters
            // pass. A null ID is allowed.
            if (s.DitprId != null && s.DitprId.Length > 8)
            {
                result += "DITPR ID must be 8 characters or less.\n";
            }
            // Each date-order rule applies only when both dates are set, and equal dates pass
            // because only a strictly greater earlier date fails.
            if (s.DateSubmitted != null && s.ApprovalDate != null && s.DateSubmitted > s.ApprovalDate)
            {
                result += "The approval date must be greater than the date submitted.\n";
            }
            if (s.DateSubmitted != null && s.ExpirationDate != null && s.DateSubmitted > s.ExpirationDate)
            {
                result += "The expiration date must be greater than the date submitted.\n";
            }
            if (s.ApprovalDate != null && s.ExpirationDate != null && s.ApprovalDate > s.ExpirationDate)
            {
                result += "The approval date must be less than the expiration date.\n";
            }
            // The comparison with "Operational" is exact and case-sensitive, so "operational"
            // counts as non-operational. The explanation is demanded only for plans with a
            // non-blank FedrampId.
            if(s.Status != "Operational" && !string.IsNullOrEmpty(s.FedrampId?.Trim()) && string.IsNullOrEmpty(s.ExplanationForNonOperational?.Trim()))
            {
                result += "You must enter an explanation for non-operational status if a FedRAMP Security Plan.\n";
            }
            // Together these two branches require the authorized date to be present exactly when
            // the status is "Authorized". Any other status, including null, must leave the date
            // empty.
            if (s.FedrampAuthorizationStatus == "Authorized" && s.FedrampDateAuthorized == null)
            {
                result += "You must enter a date authorized if the FedRAMP Authorization status is Authorized.\n";
            }
            else if(s.FedrampAuthorizationStatus != "Authorized" && s.FedrampDateAuthorized != null)
            {
                result += "You must remove the date authorized if the FedRAMP Authorization status is not Authorized.\n";
            }
            // The check on remarks treats whitespace-only text as empty, so a blank remark does
            // not satisfy the Other Model checkbox.
            if(s.bModelOther && string.IsNullOrEmpty(s.OtherModelRemarks?.Trim()))
            {
                result += "You must enter remarks if the Other Model checkbox is checked.\n";
            }
            // The Hybrid and Other deployment options share the single DeployOtherRemarks field,
            // so either option alone requires it.
            if(s.bDeployHybrid || s.bDeployOther)
            {
                if(string.IsNullOrEmpty(s.DeployOtherRemarks?.Trim()))
                {
                    result += "You must enter remarks if the Hybrid or Other Deployment checkbox is checked.\n";
                }
            }
            // As above, only a non-blank FedrampId marks a FedRAMP plan and triggers these
            // deployment rules.
            if(!string.IsNullOrEmpty(s.FedrampId?.Trim()))
            {
                // All five deployment options are counted. Other and Private also add their own
                // message, so choosing Gov and Private yields both the Private message and the
                // one-option message.
                var countDeploy = 0;
                if(s.bDeployGov)
                {
                    countDeploy++;
                }
                if(s.bDeployHybrid)
                {
                    countDeploy++;
                }
                if(s.bDeployOther)
                {
                    countDeploy++;
                    // This message is added whenever Other is checked on a FedRAMP plan,
                    // separately from the one-option count.
                    result += "You cannot select the Other Deployment Option if this is a FedRAMP SSP.\n";
                }
                if(s.bDeployPrivate)
                {
                    countDeploy++;
                    result += "You cannot select the Private Deployment Option if this is a FedRAMP SSP.\n";
                }
                if(s.bDeployPublic)
                {
                    countDeploy++;
                }
                // No option selected gives a count of 0 and passes; this rule only limits the
                // count to at most one.
                if(countDeploy > 1)
                {
                    result += "You can only select one deployment option if this is a FedRAMP SSP.\n";
                }
            }
            // User Count validation 
            if (s.Users < 0)
            {
                result += "User count must be greater than or equal to zero.\n";
            }
            // For example, Users 10 with PrivilegedUsers 12 fails, while 10 and 10 pass.
            if (s.PrivilegedUsers > s.Users)
            {
                result += "Privileged user count must be less than or equal to the total user count.\n";
            }
            if (s.UsersMFA > s.Users)
            {
                result += "User count with MFA must be less than or equal to the total user count.\n";
            }
            // Privileged MFA users are bounded by the privileged count, not the total. Users 10,
            // PrivilegedUsers 3 and PrivilegedUsersMFA 4 therefore fails.
            if (s.PrivilegedUsersMFA > s.PrivilegedUsers)
            {
                result += "The number of privileged users using MFA cannot be greater than the total number of privileged users.\n";
            }
            // Internal and external counts are each compared with the total separately, not as a
            // sum, so Users 10 with 8 internal and 8 external passes.
            if (s.InternalUsers > s.Users)
            {
                result += "Internal user count must be less than or equal to the total user count.\n";
            }
            if (s.ExternalUsers > s.Users)
            {
                result += "External user count must be less than or equal to the total user count.\n";
            }
            // No message is added here; a value of 0 or -5 is replaced with 365 on the caller's
            // model object, which is how Update ends up storing it.
            if (s.DefaultAssessmentDays <= 0)
            {
                s.DefaultAssessmentDays = 365; //fallback to default.
            }
            // Returns string.Empty when no rule failed, which is the value Update tests for.
            return result;
        }


        /// <summary>
        /// Changes the name of a Security Plan with the specified record ID.
        /// </summary>
        /// <param name="recordId">The ID of the record to update.</param>
        /// <param name="systemName">The new name for the Security Plan.</param>
        /// <param name="cancellationToken">A token to observe while waiting for the task to complete.</param>
        /// <returns>The updated Security Plan.</returns>
        public async Task<security_plans> ChangeName(int recordId, string systemName, CancellationToken cancellationToken = default)
        {

            // The record is read through the same update-read as Update, so the change is saved on
            // that entity.
            security_plans? record = await _atlasDataRepository.ReadRecordForUpdate<security_plans>(recordId, null, null, cancellationToken);

            record.DateLastUpdated = DateTime.UtcNow;
            record.LastUpdatedById = _requestContext.UserId;

            // Only SystemName and the two last-updated stamps change. The new name is assigned
            // without going through Validate, so the required-name rule is not applied here.
            record.SystemName = systemName;

            // The save is followed by the same Update audit entry and time-travel link steps as
            // Update, in the same order.
            await _atlasDataRepository.AddOrUpdate(record, cancellationToken);
            await _historyService.CreateAuditLog(record, HistoryEventType.Update, cancellationToken);

            // Unlike Update, the reload uses the id of the record just saved.
            var entityWithIncludes = await Get(record.Id, cancellationToken);
            var baselineDbContext = _atlasDataRepository.GetDbContext();
            var timetravelService = new TimeTravelService(baselineDbContext, _requestContext);
            await timetravelService.CreateLink(entityWithIncludes, cancellationToken);


            return record;
        }


        /// <summary>
        /// Loads one plan by id together with its creator, last updater, assigned officials,
        /// facility and organization. It returns null when no row matches.
        /// </summary>
        public async Task<security_plans?> Find(int recordId, CancellationToken cancellationToken = default)
        {
            // Because Where selects by the single recordId, OrderBy plus FirstOrDefaultAsync
            // yields at most that one plan, or null when the id is absent.
            var securityPlans = await _atlasDataRepository.Read<security_plans>()
               .Include(x => x.LastUpdatedBy)
               .Include(x => x.CreatedBy)
               .Include(x => x.SystemOwner)
               .Include(x => x.PlanInformationSystemSecurityOfficer)
               .Include(x => x.PlanAuthorizingOfficial)
               .Include(x => x.SystemSecurityManager)
               .Include(x => x.Facility)
               .Include(x => x.Org)
               .Where(x => x.Id == recordId)
               .OrderBy(x => x.Id)
               .FirstOrDefaultAsync(cancellationToken);

            // A View audit entry is written only when a plan was found, so looking up a missing id
            // leaves no history.
            if (securityPlans is not null)
            {
                await _historyService.CreateAuditLog(securityPlans, HistoryEventType.View, cancellationToken);
            }
            return securityPlans;
        }

        /// <summary>
        /// Passes the id straight to the plan board service and returns its result unchanged. No
        /// cancellation token is passed on.
        /// </summary>
        public async Task<object> Evidence(int recordId)
        {
            return await _planBoardService.Evidence(recordId);
        }

        /// <summary>
        /// Returns every plan whose WizProjectId equals the argument exactly. Unlike Find, it
        /// leaves out SystemOwner and writes no audit entry.
        /// </summary>
        public async Task<IEnumerable<security_plans>?> FindByWiz(string wizProjectId, CancellationToken cancellationToken = default)
        {
            // ToListAsync materializes all matches at once, and several plans may share one Wiz
            // project.
            var relatedSecurityPlansToWiz = await _atlasDataRepository.Read<security_plans>()
              .Include(x => x.LastUpdatedBy)
              .Include(x => x.CreatedBy)
              .Include(x => x.PlanInformationSystemSecurityOfficer)
              .Include(x => x.PlanAuthorizingOfficial)
              .Include(x => x.SystemSecurityManager)
              .Include(x => x.Facility)
              .Include(x => x.Org)
              .Where(x => x.WizProjectId == wizProjectId)
              .ToListAsync(cancellationToken);

            // ToListAsync yields an empty list, not null, when nothing matches, even though the
            // return type allows null.
            return relatedSecurityPlansToWiz;
        }

        /// <summary>
        /// Uses the same query shape as FindByWiz, but matches exactly on
        /// ServiceNowAssignmentGroup, so several plans may be returned for one group.
        /// </summary>
        public async Task<IEnumerable<security_plans>?> FindByServiceNow(string serviceNowGroup, CancellationToken cancellationToken = default)
        {
            var relatedSecurityPlansToWiz = await _atlasDataRepository.Read<security_plans>()
              .Include(x => x.LastUpdatedBy)
              .Include(x => x.CreatedBy)
              .Include(x => x.PlanInformationSystemSecurityOfficer)
              .Include(x => x.PlanAuthorizingOfficial)
              .Include(x => x.SystemSecurityManager)
              .Include(x => x.Facility)
              .Include(x => x.Org)
              .Where(x => x.ServiceNowAssignmentGroup == serviceNowGroup)
              .ToListAsync(cancellationToken);

            // Returns an empty list when no plan has this assignment group, and no View audit
            // entry is written for these results.
            return relatedSecurityPlansToWiz;
        }

        /// Get the list of security plans matching the Tenable LinkedGroup
        public async Task<IEnumerable<security_plans>?> FindByTenable(string tenableGroup, CancellationToken cancellationToken = default)
        {
            // Uses the same includes as FindByWiz, but filters on an exact match of TenableGroup,
            // with SystemOwner again left out.
            var relatedSecurityPlansToWiz = await _atlasDataRepository.Read<security_plans>()
              .Include(x => x.LastUpdatedBy)
              .Include(x => x.CreatedBy)
              .Include(x => x.PlanInformationSystemSecurityOfficer)
              .Include(x => x.PlanAuthorizingOfficial)
              .Include(x => x.SystemSecurityManager)
              .Include(x => x.Facility)
              .Include(x => x.Org)
              .Where(x => x.TenableGroup == tenableGroup)
              .ToListAsync(cancellationToken);

            // Returns all matching plans, or an empty list when the group matches none.
            return relatedSecurityPlansToWiz;
        }
    }
}
