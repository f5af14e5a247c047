/*
 * Creates, lists and checks assessment records. Filter runs the search in two passes: one for
 * matching ids and a total count, one to load those ids sorted and paged. Report parses a JSON
 * search and passes it to Filter. Create saves one record, then writes an audit log, does a
 * lineage lookup, adjusts access, stores a snapshot and may update the parent. BatchCreate
 * validates and saves many records inside one repository transaction, then queues
 * UpdateAssessmentsFromBatchCreate to run the lineage and access steps later. HeimdallUpload adds
 * records straight through the DbContext, updates matching control implementations and saves them
 * all in one call.
 */
using Atlas.Application.Enums;
using atlas.ViewModels;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using AutoMapper;
using Atlas.ResponseModels;
using Microsoft.Extensions.Logging;
using OneOf.Types;
using System.Threading.Channels;
using Atlas.Application;
using Newtonsoft.Json;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using AssessmentCreateModel = Atlas.Application.Models.AssessmentCreateModel;

namespace Atlas.Application.Services;

public partial class AssessmentService : IAssessmentService
{
    /// <summary>
    /// strReport is the list request (SearchModel) as JSON. If the JSON is null, search is null
    /// and Filter throws.
    /// </summary>
    public async Task<object> Report(string strUserName, string strReport, CancellationToken cancellationToken = default)
    {
        // Newtonsoft maps the JSON property names onto SearchModel, and the result goes to Filter
        // unchanged.
        var search = JsonConvert.DeserializeObject<SearchModel>(strReport);
        return await Filter(strUserName, search, cancellationToken);
    }
    /// <summary>
    /// TotalItems comes from the first pass, so it reports the count given by ExecuteParamSearch,
    /// not the size of the page returned in Items.
    /// </summary>
    public async Task<ListView<object>>Filter(string strUserName, SearchModel search, CancellationToken cancellationToken=default)
    {

        // AssessmentBaseQuery applies the search to the base query, and ExecuteParamSearch runs it
        // against the "assessments" table, returning a tuple of matching ids and the total.
        var (ids, totalCount) = await _dataRepository.Read<assessments>(null, cancellationToken)
            .AssessmentBaseQuery(search)
            .ExecuteParamSearch(search, _dataRepository, "assessments");

        // Sorting and paging run only after re-filtering to the ids, so the page follows the
        // search's sort options; if ids is empty, rows is empty and TotalItems still holds
        // totalCount.
        var rows = await _dataRepository.Read<assessments>(null, cancellationToken)
            .Where(x => ids.Contains(x.Id))
            .SortAndPageQuery(search)
            .ToListAsync(cancellationToken);

        // Each row is mapped to AssessmentViewModel, then upcast to object so the list fits
        // ListView<object>.
        var searchResults = new ListView<object>
        {
            TotalItems = totalCount,
            Items = _mapper.Map<List<AssessmentViewModel>>(rows).ToList<object>()
        };
        
        return searchResults;
    }

    /// <summary>
    /// Returns assessments that have at least one custom-field row whose name and value both equal
    /// the arguments exactly.
    /// </summary>
    public async Task<IEnumerable<AssessmentViewModel>> QueryByCustomField(string strFieldName, string strValue, string strUserName, CancellationToken cancellationToken = default)
    {
        // CustomFieldsData holds rows for several modules, so parentId alone could match a record
        // of another module with the same id; the module id limits matches to assessments.
        var moduleId = ModuleDefinition.GetModuleIdByType(typeof(assessments));
        // EF Core translates the Any subquery to an EXISTS clause, so whether case counts in the
        // compare follows the database collation.
        var queryResult = await _dataRepository.Read<assessments>(null, cancellationToken)
            .Where(x => _atlasDbContext.CustomFieldsData.Any(cfd => cfd.parentId == x.Id && cfd.moduleId == moduleId &&
                                                                    cfd.fieldName == strFieldName && cfd.fieldValue == strValue))
            
            .Select(q => _mapper.Map<AssessmentViewModel>(q)).ToListAsync(cancellationToken);
        return queryResult;
    }

    /// <summary>
    /// Loads the control implementations under intId and turns each model into a new assessment.
    /// When an assessment's ParentId equals one of those controls' Id, that control's last-assessed
    /// fields are updated. The input array is returned as given.
    /// </summary>
    public async Task<AssessmentCreateModel[]>HeimdallUpload(int intId, AssessmentCreateModel[] d, int tenantId, string strUserId, CancellationToken cancellationToken = default)
    {
        // Loaded once before the loop, so each assessment's control lookup runs in memory, not as
        // another query.
        var lstControlImplementation =
            await _dataRepository.Read<controlImplementation>(null, cancellationToken)
                        .Where(x => x.ParentId == intId)
                        .ToListAsync(cancellationToken);
        foreach (var assess in d)
        {
            // Tenant and user come from the parameters here, whereas Create takes them from
            // _requestContext.
            var ast = new assessments();
            ast.CreatedById = strUserId;
            ast.LastUpdatedById = strUserId;
            ast.DateCreated = DateTime.UtcNow;
            ast.DateLastUpdated = DateTime.UtcNow;
            ast.TenantsId = tenantId;
            ast.UUID = Guid.NewGuid().ToString();
            ast.Title = assess.Title;
            ast.OtherIdentifier = assess.OtherIdentifier;
            ast.AssessmentType = assess.AssessmentType;
            ast.AssessmentResult = assess.AssessmentResult;
            // All four schedule dates are set to the upload time, not taken from the model, so
            // PlannedStart and ActualFinish hold nearly the same instant.
            ast.PlannedStart = DateTime.UtcNow;
            ast.PlannedFinish = DateTime.UtcNow;
            ast.OriginalPlannedFinish = DateTime.UtcNow;
            ast.ActualFinish = DateTime.UtcNow;
            ast.AssessmentReport = assess.AssessmentReport;
            ast.LeadAssessorId = assess.LeadAssessorId;
            ast.Status = assess.Status;
            ast.FacilityId = assess.FacilityId;
            ast.OrgId = assess.OrgId;
            ast.MasterId = assess.MasterId;
            ast.ComplianceScore = assess.ComplianceScore;
            ast.ParentId = assess.ParentId;
            ast.ParentModule = assess.ParentModule;
            ast.Targets = assess.Targets;
            ast.AutomationInfo = assess.AutomationInfo;
            ast.AutomationId = assess.AutomationId;
            ast.Metadata = assess.Metadata;
            ast.AssessmentPlan = assess.AssessmentPlan;
            // A value of 0 is stored as null, so 0 and null both mean no linked SSP or component.
            ast.OSCALSSPId = assess.OSCALSSPId == 0 ? null : assess.OSCALSSPId;
            ast.OSCALComponentId = assess.OSCALComponentId == 0 ? null : assess.OSCALComponentId;

            // Add only stages the entity; nothing is written and no Id is assigned until the
            // single SaveChangesAsync after the loop.
            _atlasDbContext.Assessments.Add(ast);
            // SingleOrDefault throws InvalidOperationException if two loaded rows share the Id.
            // ParentModule is not checked, only whether the id is among the controls under intId.
            var control = lstControlImplementation.SingleOrDefault(p => p.Id == ast.ParentId);


            // set the date last assessed and last assessment result for control / sub control implemenations
            if (control != null)
            {
                // DateTime.Today is the server's local date, while the other stamps use UtcNow.
                control.DateLastAssessed = DateTime.Today;
                control.LastAssessmentResult = ast.AssessmentResult;
                control.DateLastUpdated = DateTime.UtcNow;
                control.LastUpdatedById = strUserId;
                // If several uploaded assessments point at the same control, each pass overwrites
                // it, so the last one's result is kept.
                _atlasDbContext.ControlImplementation.Update(control);
            }
        }

        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        // The caller gets back its own models, so the generated Ids and UUIDs are not in the
        // response.
        return d;
    }
    /// <summary>
    /// Create one assessment
    /// </summary>
    /// <param name="assessmentCreateModel"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>The new assessment</returns>
    public async Task<AssessmentViewModel> Create(AssessmentCreateModel assessmentCreateModel, CancellationToken cancellationToken = default)
    {
        var ast = new assessments();
        ast.DateCreated = DateTime.UtcNow;
        ast.DateLastUpdated = DateTime.UtcNow;
        ast.CreatedById = _requestContext.UserId;
        ast.LastUpdatedById = _requestContext.UserId;
        ast.TenantsId = _requestContext.TenantId;
        ast.UUID = Guid.NewGuid().ToString();
        ast.Title = assessmentCreateModel.Title;
        ast.OtherIdentifier = assessmentCreateModel.OtherIdentifier;
        ast.AssessmentType = assessmentCreateModel.AssessmentType;
        ast.AssessmentResult = assessmentCreateModel.AssessmentResult;
        ast.PlannedStart = assessmentCreateModel.PlannedStart;
        ast.PlannedFinish = assessmentCreateModel.PlannedFinish;
        // OriginalPlannedFinish starts with the same value as PlannedFinish at creation.
        ast.OriginalPlannedFinish = assessmentCreateModel.PlannedFinish;
        ast.ActualFinish = assessmentCreateModel.ActualFinish;
        ast.AssessmentReport = assessmentCreateModel.AssessmentReport;
        ast.LeadAssessorId = assessmentCreateModel.LeadAssessorId;
        ast.Status = assessmentCreateModel.Status;
        ast.FacilityId = assessmentCreateModel.FacilityId;
        ast.OrgId = assessmentCreateModel.OrgId;
        ast.MasterId = assessmentCreateModel.MasterId;
        ast.ComplianceScore = assessmentCreateModel.ComplianceScore;
        ast.ParentId = assessmentCreateModel.ParentId;
        ast.ParentModule = assessmentCreateModel.ParentModule;
        ast.Targets = assessmentCreateModel.Targets;
        ast.AutomationInfo = assessmentCreateModel.AutomationInfo;
        ast.AutomationId = assessmentCreateModel.AutomationId;
        ast.Metadata = assessmentCreateModel.Metadata;
        ast.AssessmentPlan = assessmentCreateModel.AssessmentPlan;
        ast.Methodology = assessmentCreateModel.Methodology;
        ast.RulesOfEngagement = assessmentCreateModel.RulesOfEngagement;
        ast.Disclosures = assessmentCreateModel.Disclosures;
        ast.ScopeIncludes = assessmentCreateModel.ScopeIncludes;
        ast.ScopeExcludes = assessmentCreateModel.ScopeExcludes;
        ast.LimitationsOfLiability = assessmentCreateModel.LimitationsOfLiability;
        ast.DocumentsReviewed = assessmentCreateModel.DocumentsReviewed;
        ast.ActivitiesObserved = assessmentCreateModel.ActivitiesObserved;
        ast.FixedDuringAssessment = assessmentCreateModel.FixedDuringAssessment;
        ast.SummaryOfResults = assessmentCreateModel.SummaryOfResults;
        ast.OSCALSSPId = assessmentCreateModel.OSCALSSPId == 0 ? null : assessmentCreateModel.OSCALSSPId;
        ast.OSCALComponentId = assessmentCreateModel.OSCALComponentId == 0 ? null : assessmentCreateModel.OSCALComponentId;
        // AddOrUpdate assigns ast.Id, which the audit log, lineage lookup, access update and
        // snapshot all rely on.
        await _dataRepository.AddOrUpdate(ast, cancellationToken);
        await _historyService.CreateAuditLog(ast, IHistoryService.HistoryEventType.Create, cancellationToken);
        await _lineageService.AssessmentLookup(ast.Id, _requestContext.UserName, cancellationToken);
        // May set IsPublic to false and save the record a second time before the snapshot is read.
        await UpdateRecordAccess(ast, cancellationToken);
        // Re-reads the record with its navigation properties so the snapshot holds related data;
        // it is null if the record cannot be found.
        var returnedAssessment = await FindAssessment(ast.Id, cancellationToken);

        var time = new TimeTravelService(_atlasDbContext, null);
        // Stores the JSON of the re-read view model, keyed by the record id and the "assessments"
        // table name.
        await time.CreateLinkAsync(
            _requestContext.UserId,
            ast.Id,
            "assessments",
            JsonConvert.SerializeObject(returnedAssessment),
            _requestContext.TenantId,
            cancellationToken);
        
        // The parent is updated only when the record is created as Complete and its parent module
        // is "controls" or "requirements"; any other parent is left unchanged.
        if (ast.Status == AssessmentStatus.Complete)
        {
            if (ast.ParentModule == "controls" || ast.ParentModule == "requirements")
            {
                await UpdateParent(ast.ParentId, ast.ParentModule, ast.AssessmentResult, ast.ActualFinish,
                    cancellationToken);
            }
        }

        // The result is mapped from the in-memory ast, not from returnedAssessment.
        return _mapper.Map<AssessmentViewModel>(ast);
    }

    /// <summary>
    /// Each model is validated by CreateAssessmentFromModel; a ValidationException from any item
    /// leaves the transaction callback before later items are saved. Audit logs, snapshots and
    /// parent updates that Create performs are not done here.
    /// </summary>
    public async Task<List<assessments>>BatchCreate(AssessmentCreateModel[] newAssessments, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(newAssessments, nameof(newAssessments));
        var returnedAssessments = new List<assessments>();
        await _dataRepository.ExecuteInTransactionAsync(async () =>
        {
            foreach (var ast in newAssessments)
            {
                var newAssessment = CreateAssessmentFromModel(ast);
                var savedAssessment = await _dataRepository.AddOrUpdate(newAssessment, cancellationToken);
                // Null results are skipped, so the returned list can be shorter than the input.
                if (savedAssessment is not null)
                {
                    returnedAssessments.Add(savedAssessment); 
                }
            }
        });
        // Passes the saved entities with their assigned Ids to the queued work, which does the
        // lineage and access steps after this method returns.
        await _channelWriter.QueueBackgroundWorkDoNotNotifyAsync<IAssessmentService>("UpdateAssessmentsFromBatchCreate", _requestContext, returnedAssessments);
        return returnedAssessments;
    }
    
    /// <summary>
    /// Exceptions are logged and swallowed, and the method returns true in every case. Records
    /// handled before a failure keep their updates, and the rest are skipped.
    /// </summary>
    public  async Task<bool> UpdateAssessmentsFromBatchCreate(List<assessments> newAssessmentRecords, CancellationToken cancellationToken = default)
    {
        try
        {
            foreach (var assessmentRecord in newAssessmentRecords)
            {
                await _lineageService.AssessmentLookup(assessmentRecord.Id, _requestContext.UserName, cancellationToken);
                await UpdateRecordAccess(assessmentRecord,  cancellationToken);
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in AssessmentService.UpdateAssessmentsFromBatchCreate");
        }
        
        return true;
    }
    
    /// <summary>
    /// The ValidationException message joins the text of every rule that failed.
    /// </summary>
    private assessments CreateAssessmentFromModel(AssessmentCreateModel? astNew){
         // Create the assessment
        ArgumentNullException.ThrowIfNull(astNew, nameof(astNew));
        // An empty string means every rule passed.
        var message = ValidateAssessment(astNew);
        if (message != string.Empty)
        {
            throw new ValidationException(message);
        }
        
        // Copies the same fields as Create, but also sets IsPublic.
        var ast = new assessments();
        ast.DateCreated = DateTime.UtcNow;
        ast.DateLastUpdated = DateTime.UtcNow;
        ast.CreatedById = _requestContext.UserId;
        ast.LastUpdatedById = _requestContext.UserId;
        ast.TenantsId = _requestContext.TenantId;
        ast.UUID = Guid.NewGuid().ToString();
        ast.Title = astNew.Title;
        ast.OtherIdentifier = astNew.OtherIdentifier;
        ast.AssessmentType = astNew.AssessmentType;
        ast.AssessmentResult = astNew.AssessmentResult;
        ast.PlannedStart = astNew.PlannedStart;
        ast.PlannedFinish = astNew.PlannedFinish;
        ast.OriginalPlannedFinish = astNew.PlannedFinish;
        ast.ActualFinish = astNew.ActualFinish;
        ast.AssessmentReport = astNew.AssessmentReport;
        ast.LeadAssessorId = astNew.LeadAssessorId;
        ast.Status = astNew.Status;
        ast.FacilityId = astNew.FacilityId;
        ast.OrgId = astNew.OrgId;
        ast.MasterId = astNew.MasterId;
        ast.ComplianceScore = astNew.ComplianceScore;
        ast.ParentId = astNew.ParentId;
        ast.ParentModule = astNew.ParentModule;
        ast.Targets = astNew.Targets;
        ast.AutomationInfo = astNew.AutomationInfo;
        ast.AutomationId = astNew.AutomationId; 
        ast.Metadata = astNew.Metadata;
        ast.AssessmentPlan = astNew.AssessmentPlan;
        ast.Methodology = astNew.Methodology;
        ast.RulesOfEngagement = astNew.RulesOfEngagement;
        ast.Disclosures = astNew.Disclosures;
        ast.ScopeIncludes = astNew.ScopeIncludes;
        ast.ScopeExcludes = astNew.ScopeExcludes;
        ast.LimitationsOfLiability = astNew.LimitationsOfLiability;
        ast.DocumentsReviewed = astNew.DocumentsReviewed;
        ast.ActivitiesObserved = astNew.ActivitiesObserved;
        ast.FixedDuringAssessment = astNew.FixedDuringAssessment;
        ast.SummaryOfResults = astNew.SummaryOfResults;
        // Starts public; UpdateRecordAccess can later switch the record to private.
        ast.IsPublic = true;
        ast.OSCALSSPId = astNew.OSCALSSPId == 0 ? null : astNew.OSCALSSPId;
        ast.OSCALComponentId = astNew.OSCALComponentId == 0 ? null : astNew.OSCALComponentId;

        return ast;
    }
    /// <summary>
    /// Returns an empty string when the model is valid, otherwise all failure messages joined
    /// together. Title, LeadAssessorId, AssessmentType and Status are trimmed without a null check,
    /// so a null value throws NullReferenceException.
    /// </summary>
    public string ValidateAssessment(AssessmentBaseModel ast)
    {
        var message = string.Empty;
        // The parent check runs first, so its text leads the message.
        message += _validatorService.ValidateParent(ast.ParentId, ast.ParentModule);
        if (string.IsNullOrEmpty(ast.Title.Trim()))
        {
            message += "Title is required.\n";
        }
        else if (ast.Title.Length >= 451)
        {
            message += "Title must be less than 450 characters.\n";
        }

        if (string.IsNullOrEmpty(ast.LeadAssessorId.Trim()))
        {
            message += "Lead Assessor is required.\n";
        }

        if (string.IsNullOrEmpty(ast.AssessmentType.Trim()))
        {
            message += "AssessmentType is required.\n";
        }

        if (!ast.PlannedStart.HasValue)
        {
            message += "Planned Start Date is required.\n";
        }

        if (!ast.PlannedFinish.HasValue)
        {
            message += "Planned Finish Date is required.\n";
        }

        if (string.IsNullOrEmpty(ast.Status.Trim()))
        {
            message += "Status is required.\n";
        }
        else if (ast.Status == "Complete")
        {
            if (!ast.ActualFinish.HasValue)
            {
                message += "Actual finish date is required if the assessment status is Complete.";
            }
            else if (ast.ActualFinish.Value.Date > DateTime.UtcNow.Date)
            {
                message += "Actual finish date cannot be in the future.\n";
            }

            // Only null and empty are rejected, so a result of spaces passes.
            if (ast.AssessmentResult == string.Empty || ast.AssessmentResult == null)
            {
                message += "Assessment result is required if the assessment status is Complete.";
            }

        }
        else
        {
            // Records that are not Complete must leave ActualFinish and AssessmentResult empty.
            if (ast.ActualFinish.HasValue)
            {
                message += "Actual finish date cannot be entered unless the assessment status is Complete.";
            }

            if (ast.AssessmentResult != null && ast.AssessmentResult != string.Empty)
            {
                message += "Assessment result cannot be entered unless the assessment status is Complete.";
            }
        }

        // Checked only when both dates are present; equal dates pass.
        if ((ast.PlannedStart.HasValue && ast.PlannedFinish.HasValue) &&
            (ast.PlannedStart > ast.PlannedFinish))
        {
            message += "The Planned Start date must be before the Planned Finish date.";
        }

        return message;
    }

    private IQueryable<assessments> GetAssessmentsForUser()
    {
        // Returns the same base read that Filter starts from, without a cancellation token.
        return _dataRepository.Read<assessments>(null, default);
    }
    /// <summary>
    /// Acts only when SecurityPlanId is above zero and the permission read for that security plan
    /// is not public. In that case it clears IsPublic and creates child RBAC records that link the
    /// assessment to the plan. A null or zero SecurityPlanId returns with no change.
    /// </summary>
    private async Task UpdateRecordAccess(assessments assessmentRecord, CancellationToken cancellationToken = default)
    {
        var makeChildPrivate = false;
        if (assessmentRecord.SecurityPlanId is not null 
            and > 0)
        {
            var isPublic = await _rbacService.GetGrandparentPermissionFor<assessments>(
                ModuleDefinition.GetModuleId("securityplans"), 
                assessmentRecord.SecurityPlanId!.Value,
                _requestContext.TenantId,
                cancellationToken);
            makeChildPrivate = !isPublic;
        }
        
        // Returning early here means this method never makes a private record public.
        if (!makeChildPrivate) return;
        
        // The extra save happens only when the flag actually changes.
        if (assessmentRecord.IsPublic)
        {
            assessmentRecord.IsPublic = false;
            await _dataRepository.AddOrUpdate(assessmentRecord, cancellationToken);
        }
        // Child RBAC records are created even when the record was already private.
        await _rbacService.CreateChildRbacRecordsFor<assessments>(
            "securityplans", assessmentRecord.SecurityPlanId!.Value, "assessments", assessmentRecord.Id, cancellationToken);
    }
    
    /// <summary>
    /// Returns null when no record has the given id.
    /// </summary>
    private async Task<AssessmentViewModel?>FindAssessment(int recordId, CancellationToken cancellationToken=default)
    {
        var ast = await _dataRepository.Read<assessments>(null, cancellationToken)
            .Include(x => x.LeadAssessor)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x=>x.Facility)
            .Include(x=>x.Org)
            .Include(x=>x.OSCALSSP)
            .Include(x=>x.OSCALComponent)
            .Where(d => d.Id == recordId)
            .FirstOrDefaultAsync(cancellationToken);
        if (ast == null)
        {
            return null;
        }
        return _mapper.Map<AssessmentViewModel>(ast);
    }
}
