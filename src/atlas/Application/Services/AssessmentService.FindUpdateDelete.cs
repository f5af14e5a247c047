/*
 * Reads, edits and removes assessment records for the shared AssessmentService, working through
 * the data repository, the history service and a TimeTravelService created per call. Lookups
 * eager-load the linked SSP, component, facility and people before AutoMapper turns entities into
 * view models. Update copies every field from the update model, saves, writes an audit entry and a
 * time-travel snapshot. Once an assessment is complete, Update also pushes its result and finish
 * date up to the parent control or requirement through UpdateParent. Each delete entry point
 * gathers matching rows and hands them to DeleteRecords, which removes them inside one repository
 * transaction and reports whether every row went.
 */
using Atlas.Application.Enums;
using atlas.ViewModels;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using OneOf;
using Atlas.ServiceContracts;
using Microsoft.Extensions.Logging;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Manages Assessments
    /// </summary>
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Returns every assessment whose OtherIdentifier equals the argument exactly, with related
        /// entities loaded for the mapper. An empty match yields null rather than an empty list, so
        /// callers must check for null.
        /// </summary>
        public async Task<List<AssessmentViewModel>> FindByOtherIdentifier(string otherIdentifier)
        {
            // The includes bring in the navigation properties the view model mapping reads, so the
            // mapped results carry names and not only foreign key ids.
            var assessment = await _dataRepository.Read<assessments>()
                    .Include(c => c.OSCALSSP)
                    .Include(c => c.OSCALComponent)
                    .Include(x => x.Org)
                    .Include(x => x.Facility)
                    .Include(x => x.CreatedBy)
                    .Include(x => x.LastUpdatedBy)
                    .Include(x => x.LeadAssessor)
                    .Where(d => d.OtherIdentifier == otherIdentifier).ToListAsync();
            if (assessment == null || assessment.Count == 0)
            {
                return null;
            }
            return _mapper.Map<List<AssessmentViewModel>>(assessment);
        }

        /// <summary>
        /// Find all assessments whose OtherIdentifier begins with the given string
        /// </summary>
        /// <param name="otherIdentifierStart">First part of assessment's OtherIdentifier</param>
        public async Task<List<AssessmentViewModel>> OtherIdentifierStartsWith(string otherIdentifierStart)
        {
            // The prefix test is StartsWith inside the EF query, so filtering happens in the
            // database and not in memory. Unlike FindByOtherIdentifier, no match gives an empty
            // list, never null.
            var assessment = await _dataRepository.Read<assessments>()
                    .Include(c => c.OSCALSSP)
                    .Include(c => c.OSCALComponent)
                    .Include(x => x.Org)
                    .Include(x => x.Facility)
                    .Include(x => x.CreatedBy)
                    .Include(x => x.LastUpdatedBy)
                    .Include(x => x.LeadAssessor)
                    .Where(d => d.OtherIdentifier.StartsWith(otherIdentifierStart)).ToListAsync();
            if (assessment == null || assessment.Count == 0)
            {
                return new List<AssessmentViewModel>();
            }
            return _mapper.Map<List<AssessmentViewModel>>(assessment);
        }

        /// <summary>
        /// Loads one assessment by id with its related entities and returns null when absent. A
        /// found record also produces a View entry in the audit log, so every successful read
        /// leaves a trace.
        /// </summary>
        public async Task<AssessmentViewModel> Find(int intId, CancellationToken cancellationToken = default)
        {
            var query = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                .Include(c => c.OSCALSSP)
                .Include(c => c.OSCALComponent)
                .Include(x => x.Facility)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.LeadAssessor)
                .Where(d => d.Id == intId);

            // FirstOrDefaultAsync gives null when no row has this id. The cancellation token
            // reaches both the repository read and the query.
            var assessment = await query.FirstOrDefaultAsync(cancellationToken);

            if (assessment == null)
            {
                return null;
            }

            var results = _mapper.Map<AssessmentViewModel>(assessment);

            // The audit entry is written only after mapping and only for a found record; a null
            // result logs nothing.
            await _historyService.CreateAuditLog(assessment, IHistoryService.HistoryEventType.View, cancellationToken);

            return results;
        }

        /// <summary>
        /// Overwrites all editable fields of an assessment with the values in the update model, so
        /// a field left unset in the model replaces the stored value rather than being skipped.
        /// Returns null when the id does not exist; the editor is taken from the request context.
        /// </summary>
        public async Task<AssessmentViewModel> Update(string strUserName, int id, AssessmentUpdateModel assessmentUpdateModel, CancellationToken cancellationToken = default)
        {
            // The record read here is the same instance that is changed below and passed to
            // AddOrUpdate.
            var assessmentToUpdate = await _dataRepository.ReadRecordForUpdate<assessments>(id,
                cancellationToken: cancellationToken);

            if (assessmentToUpdate == null)
            {
                return null;
            }

            // Audit columns are stamped from the server clock in UTC and the current request's
            // user, not from the incoming model.
            assessmentToUpdate.DateLastUpdated = DateTime.UtcNow;
            assessmentToUpdate.LastUpdatedById = _requestContext.UserId;
        
            assessmentToUpdate.Title = assessmentUpdateModel.Title;
            assessmentToUpdate.OtherIdentifier = assessmentUpdateModel.OtherIdentifier;
            assessmentToUpdate.AssessmentType = assessmentUpdateModel.AssessmentType;
            assessmentToUpdate.AssessmentResult = assessmentUpdateModel.AssessmentResult;
            assessmentToUpdate.PlannedStart = assessmentUpdateModel.PlannedStart;
            assessmentToUpdate.PlannedFinish = assessmentUpdateModel.PlannedFinish;
            assessmentToUpdate.ActualFinish = assessmentUpdateModel.ActualFinish;
            assessmentToUpdate.AssessmentReport = assessmentUpdateModel.AssessmentReport;
            assessmentToUpdate.LeadAssessorId = assessmentUpdateModel.LeadAssessorId;
            assessmentToUpdate.Status = assessmentUpdateModel.Status;
            assessmentToUpdate.FacilityId = assessmentUpdateModel.FacilityId;
            assessmentToUpdate.OrgId = assessmentUpdateModel.OrgId;
            // A zero id from the model means no linked SSP or component and is stored as null, so
            // the link is cleared. For example, OSCALSSPId 0 becomes null while 7 stays 7.
            assessmentToUpdate.OSCALSSPId = assessmentUpdateModel.OSCALSSPId == 0 ? null : assessmentUpdateModel.OSCALSSPId;
            assessmentToUpdate.OSCALComponentId = assessmentUpdateModel.OSCALComponentId == 0 ? null : assessmentUpdateModel.OSCALComponentId;
            assessmentToUpdate.MasterId = assessmentUpdateModel.MasterId;
            assessmentToUpdate.ComplianceScore = assessmentUpdateModel.ComplianceScore;
            assessmentToUpdate.Targets = assessmentUpdateModel.Targets;
            assessmentToUpdate.AutomationInfo = assessmentUpdateModel.AutomationInfo;
            assessmentToUpdate.AutomationId = assessmentUpdateModel.AutomationId;
            assessmentToUpdate.Metadata = assessmentUpdateModel.Metadata;
            assessmentToUpdate.AssessmentPlan = assessmentUpdateModel.AssessmentPlan;
            assessmentToUpdate.Methodology = assessmentUpdateModel.Methodology;
            assessmentToUpdate.RulesOfEngagement = assessmentUpdateModel.RulesOfEngagement;
            assessmentToUpdate.Disclosures = assessmentUpdateModel.Disclosures;
            assessmentToUpdate.ScopeIncludes = assessmentUpdateModel.ScopeIncludes;
            assessmentToUpdate.ScopeExcludes = assessmentUpdateModel.ScopeExcludes;
            assessmentToUpdate.LimitationsOfLiability = assessmentUpdateModel.LimitationsOfLiability;
            assessmentToUpdate.DocumentsReviewed = assessmentUpdateModel.DocumentsReviewed;
            assessmentToUpdate.ActivitiesObserved = assessmentUpdateModel.ActivitiesObserved;
            assessmentToUpdate.FixedDuringAssessment = assessmentUpdateModel.FixedDuringAssessment;
            assessmentToUpdate.SummaryOfResults = assessmentUpdateModel.SummaryOfResults;
                
           
            // The save must come before the audit entry and the re-read below, since both work
            // from the stored state.
            await _dataRepository.AddOrUpdate(assessmentToUpdate, cancellationToken);

            await _historyService.CreateAuditLog(assessmentToUpdate, IHistoryService.HistoryEventType.Update, cancellationToken);

            //we need the changed ORG/Fac names, not just the OrgId and FacilityID
            //so re-search the assessment for the updated return object
            var assessmentViewModel = await FindAssessment(assessmentUpdateModel.Id, cancellationToken);

            // The time-travel link stores the re-read view model, serialized as JSON, under the
            // "assessments" module for the current user and tenant. This gives a snapshot of the
            // record as saved.
            var timeTravelService = new TimeTravelService(_atlasDbContext);
            await timeTravelService.CreateLinkAsync(_requestContext.UserId,
                assessmentToUpdate.Id,
                "assessments",
                JsonConvert.SerializeObject(assessmentViewModel),
                _requestContext.TenantId,
                cancellationToken);
            // Only a Complete assessment updates its parent, and only when the parent module is
            // "controls" or "requirements"; other parent modules are left untouched. The result of
            // UpdateParent is not checked here.
            if (assessmentToUpdate.Status == AssessmentStatus.Complete)
            {
                if (assessmentToUpdate.ParentModule == "controls" || assessmentToUpdate.ParentModule == "requirements")
                {
                    await UpdateParent(assessmentToUpdate.ParentId, assessmentToUpdate.ParentModule, assessmentToUpdate.AssessmentResult, assessmentToUpdate.ActualFinish, cancellationToken);
                }
            }
            // The result is mapped from the saved entity, not from the re-read view model used for
            // the snapshot.
            return _mapper.Map<AssessmentViewModel>(assessmentToUpdate);
        }

        /// <summary>
        /// Removes one assessment or a list of them and reports whether the number of rows written
        /// matched the number requested.
        /// </summary>
        private async Task<bool> DeleteRecords(OneOf<assessments, List<assessments>> assessmentsToDeleteParam, CancellationToken cancellationToken = default)
        {
            if ((!assessmentsToDeleteParam.IsT0) && (!assessmentsToDeleteParam.IsT1))
            {
                _logger.LogWarning("No records found to delete in AssessmentService.DeleteRecords");
                return false;
            }

            // A single record is wrapped in a one-element list so both shapes follow the same path
            // below.
            var recordsToDelete = assessmentsToDeleteParam.IsT0
                                    ? new List<assessments>(1) { assessmentsToDeleteParam.AsT0 }
                                    : assessmentsToDeleteParam.AsT1;

            // Ids are collected up front because each record is read again by id inside the
            // transaction before it is deleted.
            var recordIds = recordsToDelete.Select(r => r.Id).ToList();
            var deleted = false;

            // All deletes and the single SaveChangesAsync run inside one repository transaction.
            // The lambda sets deleted, which is read only after the await completes.
            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                var securityPlanIds = recordsToDelete.Select(r => r.SecurityPlanId);

                foreach (var assessmentId in recordIds)
                {
                    var assessment = await _dataRepository.ReadRecordForUpdate<assessments>(assessmentId,
                        cancellationToken: cancellationToken);

                    _dataRepository.Delete(assessment);
                }

                // SaveChangesAsync returns the number of entries written. With 3 ids and 3 entries
                // written, deleted is true; 3 ids and 2 entries gives false plus a warning. An
                // empty list gives 0 equal to 0, which counts as success.
                var recordsDeleted = await _dataRepository.GetDbContext().SaveChangesAsync(cancellationToken);

                deleted = recordsDeleted == recordIds.Count;

                if (!deleted)
                {
                    _logger.LogWarning("Unable to delete one or more control implementations with IDs: {RecordIds}", recordIds);
                }
            });

            return deleted;
        }

        /// <summary>
        /// Deletes assessments tied to one component id or to any id in a list.
        /// </summary>
        public async Task<bool> DeleteByComponent(OneOf<int, List<int>> componentIds, CancellationToken cancellationToken = default)
        {
            List<atlas.Models.assessments> assessments;
            // IsT0 is the single-id case; otherwise AsT1 holds the list used in a Contains filter.
            if (componentIds.IsT0)
            {
                assessments = await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.assessments>(x=>x.ComponentId == componentIds.AsT0, cancellationToken);
            }
            else
            {
                // The null check comes before the int cast, so rows without a component never
                // reach the Contains test.
                assessments = await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.assessments>(x => x.ComponentId != null && componentIds.AsT1.Contains((int)x.ComponentId), cancellationToken);
            }

            // Only a null result from the repository counts as not found. An empty list is passed
            // on to DeleteRecords, which returns true for it.
            if (assessments != null)
            {
                return await DeleteRecords(assessments, cancellationToken);
            }
            else
            {
                _logger.LogWarning("AssessmentService.DeleteByComponent: Could not find assessment records to delete for specified component(s)");
                return false;
            }
        }

        /// <summary>
        /// Same flow as DeleteByComponent, keyed on ControlId instead of ComponentId.
        /// </summary>
        public async Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default)
        {
            List<atlas.Models.assessments> assessments;
            if (controlImplementationIds.IsT0)
            {
                assessments = await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.assessments>(x => x.ControlId == controlImplementationIds.AsT0, cancellationToken);
            }
            else
            {
                // As with components, rows with a null ControlId are filtered out before the cast.
                assessments = await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.assessments>(x => x.ControlId != null && controlImplementationIds.AsT1.Contains((int)x.ControlId), cancellationToken);
            }

            if (assessments != null)
            {
                return await DeleteRecords(assessments, cancellationToken);
            }
            else
            {
                _logger.LogWarning("AssessmentService.DeleteByControlImplementation: Could not find assessment records to delete for specified control implementation(s)");
                return false;
            }
        }

        /// <summary>
        /// Matches assessments that reference a plan through SecurityPlanId, and also those whose
        /// parent is the plan under ParentModule "securityplans". Rows already flagged IsDeleted
        /// are skipped. For example, plan id 5 matches rows with SecurityPlanId 5 and rows with
        /// ParentId 5 under "securityplans".
        /// </summary>
        public async Task<bool> DeleteBySecurityPlan(OneOf<int, List<int>> securityPlanIds, CancellationToken cancellationToken = default)
        {
            List<atlas.Models.assessments> assessments;
            if (securityPlanIds.IsT0)
            {
                assessments = await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.assessments>
                                (
                                    x => !x.IsDeleted &&
                                    (x.SecurityPlanId == securityPlanIds.AsT0 ||
                                    (x.ParentId == securityPlanIds.AsT0 && x.ParentModule == "securityplans")), 
                                    cancellationToken
                                );
            }
            else
            {
                assessments = await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.assessments>
                                (
                                    x => !x.IsDeleted && 
                                    ((x.SecurityPlanId != null && securityPlanIds.AsT1.Contains((int)x.SecurityPlanId)) ||
                                     (x.ParentModule == "securityplans" && securityPlanIds.AsT1.Contains(x.ParentId))), 
                                    cancellationToken
                                );
            }

            if (assessments != null)
            {
                return await DeleteRecords(assessments, cancellationToken);
            }
            else
            {
                _logger.LogWarning("AssessmentService.DeleteBySecurityPlan: Could not find records to delete for specified security plan(s)");
                return false;
            }
        }

        /// <summary>
        /// Deletes a single assessment by id through DeleteRecords. A missing id logs a warning and
        /// returns false.
        /// </summary>
        public async Task<bool> Delete(int assessmentId, CancellationToken cancellationToken = default)
        {
            var assessmentToDelete = await _dataRepository.ReadRecordForUpdate<assessments>(assessmentId, cancellationToken: cancellationToken);
            if (assessmentToDelete != null)
            {
                return await DeleteRecords(assessmentToDelete, cancellationToken);
            }
            else
            {
                _logger.LogWarning("AssessmentService.Delete: Assessment #{Id} not found", assessmentId);
                return false;
            }
        }

        /// <summary>
        /// Records the latest assessment date and result on the parent control implementation or
        /// requirement, limited to the current tenant. The parent changes only when it has never
        /// been assessed or the new date is later; otherwise the method returns false. A module
        /// name other than the two handled ones returns true without touching anything.
        /// </summary>
        public async Task<bool> UpdateParent(int intId, string strModule, string strLastAssessmentResult, DateTime? dtAssessed, CancellationToken cancellationToken = default)
        {
            if (strModule == "controls")
            {
                var controlImplementationRecord = await _atlasDbContext.ControlImplementation
                                                                       .Where(x => x.TenantsId == _requestContext.TenantId)
                                                                       .Where(x => x.Id == intId)
                                                                       .FirstOrDefaultAsync(cancellationToken);
                if (controlImplementationRecord == null)
                {
                    return false;
                }
                else
                {
                    // A null dtAssessed makes the lifted > comparison false, so a null date is
                    // written only when the parent has no date yet. For example, stored day 10 and
                    // new day 12 updates; new day 8 returns false.
                    if (!controlImplementationRecord.DateLastAssessed.HasValue || dtAssessed > controlImplementationRecord.DateLastAssessed)
                    {
                        controlImplementationRecord.DateLastAssessed = dtAssessed;
                        controlImplementationRecord.LastAssessmentResult = strLastAssessmentResult;
                        if (dtAssessed.HasValue)
                        {
                            // The next due date is the finish date plus AssessmentFrequency days,
                            // so a frequency of 90 sets it 90 days after the finish. With no
                            // finish date, the old due date stays.
                            controlImplementationRecord.NextAssessmentDueDate = dtAssessed.Value.AddDays(controlImplementationRecord.AssessmentFrequency);
                        }
                        _atlasDbContext.ControlImplementation.Update(controlImplementationRecord);
                        // The parent is saved before the audit entry and the snapshot, so a later
                        // failure does not undo this save.
                        await _atlasDbContext.SaveChangesAsync(cancellationToken);
                        await _historyService.CreateAuditLog("controls", controlImplementationRecord.Id, IHistoryService.HistoryEventType.Update.ToString(), cancellationToken);

                        // For controls, a failed time-travel link is logged and makes the method
                        // return false, even though the record was already saved.
                        try
                        {
                            var timeTravelService = new TimeTravelService(_atlasDbContext);
                            await timeTravelService.CreateLinkAsync(_requestContext.UserId,
                                controlImplementationRecord.Id,
                                "controls",
                                JsonConvert.SerializeObject(controlImplementationRecord),
                                _requestContext.TenantId,
                                cancellationToken);
                            return true;
                        }
                        catch (Exception ex)
                        {
                            _logger.LogWarning(ex, "ERROR: Unable to save time travel record for Control ID: {RecordId}", controlImplementationRecord.Id);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (strModule == "requirements")
            {
                // Requirements are looked up with the same id-and-tenant filter as controls, only
                // in the opposite order.
                var requirementRecord = await _atlasDbContext.Requirements
                                                             .Where(x => x.Id == intId)
                                                             .Where(x => x.TenantsId == _requestContext.TenantId)
                                                             .FirstOrDefaultAsync(cancellationToken);

                if (requirementRecord == null)
                {
                    return false;
                }
                else
                {
                    if (requirementRecord.DateLastAssessed.HasValue == false || dtAssessed > requirementRecord.DateLastAssessed)
                    {
                        requirementRecord.DateLastAssessed = dtAssessed;
                        requirementRecord.LastAssessmentResult = strLastAssessmentResult;
                        _atlasDbContext.Requirements.Update(requirementRecord);
                        await _atlasDbContext.SaveChangesAsync(cancellationToken);
                        await _historyService.CreateAuditLog("requirements", requirementRecord.Id, "Update", cancellationToken);
                        var timeTravelService = new TimeTravelService(_atlasDbContext);
                        // For requirements, a failed link is only written to the console and the
                        // method still returns true. Requirements have no next due date to
                        // recompute.
                        try
                        {
                            await timeTravelService.CreateLinkAsync(_requestContext.UserId,
                            requirementRecord.Id,
                            "requirements",
                            JsonConvert.SerializeObject(requirementRecord),
                            _requestContext.TenantId,
                            cancellationToken);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Counts completed assessments whose planned finish falls in intYear and whose actual
        /// finish is on or before the planned finish. Finishing a day early or on the day counts;
        /// finishing a day late does not. The count runs in the database through CountAsync, and
        /// strUserName plays no part in the filter.
        /// </summary>
        public async Task<int> CompletedOnSchedule(string strUserName, int intYear, CancellationToken cancellationToken = default)
        {
            var entities = _dataRepository.Read<atlas.Models.assessments>(cancellationToken: cancellationToken)
                .Where(x => x.Status == AssessmentStatus.Complete &&
                            x.PlannedFinish.Value.Year == intYear &&
                            x.ActualFinish.Value <= x.PlannedFinish.Value
                            );

            return await entities.CountAsync(cancellationToken);
        }
    }
}
