/*
 * Manages issue records: creating, updating, screening, deleting, validating, re-parenting and
 * querying them, plus export, paged filtering and rollup reports. Single writes follow one path: a
 * model is validated and copied onto an entity, the repository saves it, the history service
 * records an audit entry, and a TimeTravelService stores a JSON snapshot of the mapped
 * IssueResponseModel. Creates then run the lineage lookup and link control implementations. Every
 * user and tenant stamp comes from the RequestContext captured in the constructor. Batch create
 * and update do their saves, audits and snapshots inside one repository transaction; lineage and
 * control-link work for batch creates happens after it commits.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using AutoMapper;
using Atlas.Application.Entities;
using static Atlas.Application.Enums.AuditLog;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Helpers;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using HotChocolate.Utilities;
using Microsoft.Data.SqlClient;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using OneOf;

namespace Atlas.Application.Services;

/// <inheritdoc cref="IIssueService" />
public partial class IssueService : IIssueService
{
    private readonly IMapper _mapper;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly ILogger<IssueService> _logger;
    private readonly RequestContext _requestContext;
    private readonly IHistoryService _historyService;
    private readonly IValidatorService _validatorService;
    private readonly ILineageService _lineage;
    /// <summary>
    /// Status value that turns off status filtering in FindByIntegrationFindingId; the check
    /// ignores case, so "All" and "ALL" also match.
    /// </summary>
    public const string AllStatuses = "all";

    private readonly IAssetService _assetService;

    /// <summary>
    /// Accepts a letter or underscore followed by letters, digits or underscores; "SecurityPlanId"
    /// matches, while "dbo.Plans" (dot) and "1Plan" (leading digit) do not.
    /// GetIssueRollupByOrganizer uses it to screen names before putting them into SQL text.
    /// </summary>
    private static readonly Regex SqlIdentifierPattern = new(@"^[A-Za-z_][A-Za-z0-9_]*$", RegexOptions.Compiled);

    public IssueService(IMapper mapper, ILogger<IssueService> logger, ILineageService lineage,
        RequestContextAccessor requestContextAccessor, IHistoryService historyService, IValidatorService validatorService, IAtlasDataRepository atlasDataRepository, IAssetService assetService)
    {
        _mapper = mapper;
        _logger = logger;
        // Read once here, so every user and tenant stamp this instance writes comes from the
        // context present when it was built.
        _requestContext = requestContextAccessor.RequestContext;
        _historyService = historyService;
        _validatorService = validatorService;
        _dataRepository = atlasDataRepository;
        _lineage = lineage;
        _assetService = assetService;
    }

    /// <inheritdoc />
    public async Task<issues?> GetById(int id, CancellationToken cancellationToken)
    {
        // Any exception from the query, including cancellation, reaches the caller wrapped in a
        // ServiceException.
        try
        {
            // The query eager-loads control implementations, so the returned issue carries its
            // links.
            var query = GetIssuesForUser();

            var issue = await query.FirstOrDefaultAsync(x => x.Id == id, cancellationToken);

            if (issue == null) return null;

            return issue;
        }
        catch (Exception ex)
        {
            throw new ServiceException($"IssueService: An error occurred while retrieving the issue.", ex);
        }
    }

    /// <inheritdoc />
    public async Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds,
        CancellationToken cancellationToken = default)
    {
        // A single id matches ControlId exactly; a list matches only issues with a non-null
        // ControlId in it, so [4, 7] selects issues whose ControlId is 4 or 7.
        var records = controlImplementationIds.IsT0
            ? await _dataRepository.ReadAllRecordsForUpdate<issues>(x => x.ControlId == controlImplementationIds.AsT0, cancellationToken)
            : await _dataRepository.ReadAllRecordsForUpdate<issues>(x => x.ControlId.HasValue && controlImplementationIds.AsT1.Contains(x.ControlId.Value), cancellationToken);

        // A null read logs a warning and returns false with nothing deleted or audited; an empty
        // list is not caught here and goes on to DeleteRecords.
        if (records == null)
        {
            _logger.LogWarning("No records found to delete IssueService.DeleteByControlImplementation");
            return false;
        }


        var result = await DeleteRecords(records, cancellationToken);

        return result;
    }

    /// <inheritdoc />
        public async Task<bool> DeleteBySecurityPlan(OneOf<int, List<int>> securityPlanIds,
        CancellationToken cancellationToken = default)
    {
        // An issue matches on its SecurityPlanId column or by being a direct child of the plan;
        // with id 12, an issue with SecurityPlanId 12 and one with ParentId 12 under
        // "securityplans" are both deleted, even if the second has no SecurityPlanId.
        var records = securityPlanIds.IsT0
            ? await _dataRepository.ReadAllRecordsForUpdate<issues>(x => x.SecurityPlanId == securityPlanIds.AsT0 || (x.ParentId == securityPlanIds.AsT0 && x.ParentModule == "securityplans"), cancellationToken)
            : await _dataRepository.ReadAllRecordsForUpdate<issues>(x => (x.SecurityPlanId.HasValue && securityPlanIds.AsT1.Contains(x.SecurityPlanId.Value))  || (x.ParentModule == "securityplans" && securityPlanIds.AsT1.Contains(x.ParentId)), cancellationToken);

        // Same null handling as DeleteByControlImplementation: warning, false, no audit.
        if (records == null)
        {
            _logger.LogWarning("No records found to delete IssueService.DeleteBySecurityPlan");
            return false;
        }


        var result = await DeleteRecords(records, cancellationToken);

        return result;
    }

    /// <inheritdoc />
        public async Task<bool> DeleteByComponent(OneOf<int, List<int>> componentIds, CancellationToken cancellationToken = default)
    {
        List<issues>? records = null;

        // Single id matches ComponentId; a list matches only issues whose ComponentId has a value
        // contained in it.
        if (componentIds.IsT0)
            records = await _dataRepository.ReadAllRecordsForUpdate<issues>(x => x.ComponentId == componentIds.AsT0, cancellationToken);
        else
            records = await _dataRepository.ReadAllRecordsForUpdate<issues>(x => x.ComponentId.HasValue && componentIds.AsT1.Contains(x.ComponentId.Value), cancellationToken);

        if (records == null)
        {
            _logger.LogWarning("No records found to delete IssueService.DeleteByComponent");
            return false;
        }

        var result = await DeleteRecords(records, cancellationToken);

        return result;
    }

    /// <inheritdoc />
    public async Task<bool> Delete(int recordId, CancellationToken cancellationToken = default)
    {
        // Unlike the bulk deletes, which return false on a null read, a missing issue here throws
        // DbUpdateException.
        var recordToDelete = await _dataRepository.ReadRecordForUpdate<issues>(recordId, cancellationToken: cancellationToken);

        if (recordToDelete == null)
        {
            _logger.LogWarning("IssueService.Delete: Issue #{Id} not found", recordId);
            throw new DbUpdateException("Record not found in database");
        }

        var result = await DeleteRecords(recordToDelete, cancellationToken);

        return result;
    }

    /// <summary>
    /// Deletes the specified records from the database.
    /// </summary>
    /// <param name="recordsToDelete">Either a single record or multiple records to be deleted from the database</param>
    /// <param name="cancellationToken">Cancellation of the transaction</param>
    private async Task<bool> DeleteRecords(OneOf<issues, List<issues>> recordsToDelete,
        CancellationToken cancellationToken = default)
    {
        bool result;

        // A single entity gets one audit entry through CreateAuditLog; a list goes through
        // BatchCreateAuditLog. The delete runs before the history entry, and its boolean is what
        // the caller receives.
        if (recordsToDelete.IsT0)
        {
            result = await _dataRepository.Delete<issues>(recordsToDelete.AsT0, cancellationToken);

            await _historyService.CreateAuditLog(recordsToDelete.AsT0,
                IHistoryService.HistoryEventType.Delete, cancellationToken);
        }
        else if (recordsToDelete.IsT1)
        {
            result = await _dataRepository.Delete<issues>(recordsToDelete.AsT1, cancellationToken);

            await _historyService.BatchCreateAuditLog(recordsToDelete.AsT1, IHistoryService.HistoryEventType.Delete,
                cancellationToken);
        }
        else
        {
            _logger.LogWarning("No records found to delete IssueService.Delete");
            return false;
        }

        return result;
    }

    /// <inheritdoc />
    public async Task<issues?> Create(IssueCreateModel createIssue, CancellationToken cancellationToken)
    {
        // A null model throws before validation; validation failures surface from
        // CreateIssueFromModel as ValidationException.
        ArgumentNullException.ThrowIfNull(createIssue);

        // Validates, fills "No" defaults on the model and builds an unsaved entity stamped with
        // the current user and tenant.
        var newIssue = CreateIssueFromModel(createIssue);

        // The issue Id is read only after this save, so the audit, snapshot, lineage and linking
        // calls below must come after it.
        await _dataRepository.AddOrUpdate<issues>(newIssue, cancellationToken);

        await _historyService.CreateAuditLog("issues", newIssue.Id, AuditTypes.Create.ToString(), cancellationToken);
        // Stores a JSON snapshot of the issue as an IssueResponseModel, tied to the current user
        // and tenant.
        var timeTravelService = new TimeTravelService(_dataRepository.GetDbContext());
        await timeTravelService.CreateLinkAsync(_requestContext.UserId, newIssue.Id, "issues",
            JsonConvert.SerializeObject(_mapper.Map<IssueResponseModel>(newIssue)), _requestContext.TenantId, cancellationToken);
        // Runs the lineage lookup by issue id and user name; GetAllIssueIds relies on the ancestor
        // columns this lookup stamps.
        await _lineage.IssueLookup(newIssue.Id, _requestContext.UserName);
        // Links the requested control implementations and the issue's ControlId; its boolean is
        // not checked, so a linking failure is only logged inside and the new issue is still
        // returned.
        await CreateControlImplementationsList(newIssue.Id, createIssue.ControlImplementationIds);

        return newIssue;
    }

    /// <inheritdoc />
            public async Task<issues?> Update(IssueUpdateModel updatedIssue,
            bool useControlImplementationlist = false, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(updatedIssue);

        // Loads the stored issue, validates, copies fields and updates control-implementation
        // links before this method saves anything.
        var issueFromDb = await UpdateIssueFromModel(updatedIssue, useControlImplementationlist, cancellationToken);
        // Unlike Create, no lineage lookup or separate linking step follows, because
        // UpdateIssueFromModel has already rewritten the links.
        await _dataRepository.AddOrUpdate<issues>(issueFromDb, cancellationToken);

        await _historyService.CreateAuditLog("issues", issueFromDb.Id, AuditTypes.Update.ToString(), cancellationToken);
        var timeTravelService = new TimeTravelService(_dataRepository.GetDbContext());
        await timeTravelService.CreateLinkAsync(_requestContext.UserId, issueFromDb.Id, "issues",
            JsonConvert.SerializeObject(_mapper.Map<IssueResponseModel>(issueFromDb)), _requestContext.TenantId, cancellationToken);

        return issueFromDb;
    }

    /// <inheritdoc />
    public async Task<List<issues>> BatchCreate(List<IssueCreateModel> newIssues, CancellationToken cancellationToken)
    {
        // An empty list is accepted here: the transaction then saves nothing and the result is
        // empty, unlike BatchUpdate, which rejects an empty list.
        ArgumentNullException.ThrowIfNull(newIssues);

        var returnedIssues = new List<issues>();


         // Build, save, audit and snapshot share one transaction, so a failure in any of them
         // rolls the batch back as a whole.
         await _dataRepository.ExecuteInTransactionAsync(async () =>
         {
             foreach (var issue in newIssues)
             {
                 // Every model is validated before the save below, so one invalid item throws
                 // ValidationException and no issue in the batch is written.
                 var newIssue = CreateIssueFromModel(issue);
                 returnedIssues.Add(newIssue);
             }

             await _dataRepository.AddOrUpdate<issues>(returnedIssues, cancellationToken);

             var issueIds = returnedIssues.Select(x => x.Id).ToList();
             await _historyService.BatchCreateAuditLogs("issues", issueIds, AuditTypes.Create.ToString(),
                 cancellationToken);


             // Re-reads the saved issues with their control implementations so the snapshots
             // reflect stored state; this read takes no cancellation token.
             var issues = await GetIssuesForUser().Where(x => issueIds.Contains(x.Id)).ToListAsync();

             var timeTravelService = new TimeTravelService(_dataRepository.GetDbContext(), _requestContext);
             await timeTravelService.BatchCreate<issues, IssueResponseModel>(_mapper.Map<List<IssueResponseModel>>(issues), _requestContext.TenantId, cancellationToken);
         });

        // Runs after the transaction commits. Pairing by index holds because returnedIssues was
        // filled in the same order as newIssues, so item i's ControlImplementationIds go to issue
        // i.
        for (var i = 0; i < returnedIssues.Count; i++)
        {
            await _lineage.IssueLookup(returnedIssues[i].Id, _requestContext.UserName, cancellationToken);
            await CreateControlImplementationsList(returnedIssues[i].Id, newIssues[i].ControlImplementationIds);
        }

        return returnedIssues;
    }

    /// <inheritdoc />
        public async Task<IList<issues>> BatchUpdate(List<IssueUpdateModel> issuesToUpdate,
            bool useControlImplementationlist = false, CancellationToken cancellationToken = default)
    {
        // Null throws ArgumentNullException; an empty list throws ArgumentException on the next
        // check.
        ArgumentNullException.ThrowIfNull(issuesToUpdate);

        var numIssues = issuesToUpdate.Count;

        if (numIssues < 1)
            throw new ArgumentException("IssueService: issuesToUpdate must have at least one element");

        var updatedIssues = new issues[numIssues];

        

        await _dataRepository.ExecuteInTransactionAsync(async () =>
        {
            // Each update awaits its own read, validation and control-link rewrite, so items run
            // one after another; any throw aborts the whole transaction.
            for (var i = 0; i < numIssues; i++)
            {
                updatedIssues[i] = await UpdateIssueFromModel(issuesToUpdate[i], useControlImplementationlist, cancellationToken);
            }

            await _dataRepository.AddOrUpdate<issues>(updatedIssues, cancellationToken);

            var issueIds = updatedIssues.Select(x => x.Id).ToList();
            await _historyService.BatchCreateAuditLogs("issues", issueIds, AuditTypes.Update.ToString(),
                cancellationToken);


            // Fresh read of the updated issues with control implementations, used both for the
            // snapshots and as the method's result.
            var issues = await GetIssuesForUser().Where(x => issueIds.Contains(x.Id)).ToListAsync();

            var timeTravelService = new TimeTravelService(_dataRepository.GetDbContext(), _requestContext);
            await timeTravelService.BatchCreate<issues, IssueResponseModel>(_mapper.Map<List<IssueResponseModel>>(issues), _requestContext.TenantId, cancellationToken);

            // The result is replaced by the re-read issues, so callers get entities with control
            // implementations loaded, in the order this query returns them.
            updatedIssues = issues.ToArray();
        });

       return updatedIssues;
    }

    /// <inheritdoc />
    public string ValidateIssue(IssueBaseModel issue)
    {
        // Collects every failed rule rather than stopping at the first; each message ends in a
        // newline, and an empty result means valid, which callers test by comparing with
        // string.Empty.
        var validationErrors = new StringBuilder();

        // Parent checks are delegated to the validator service and their text is placed first.
        validationErrors.Append(_validatorService.ValidateParent(issue.ParentId, issue.ParentModule));

        if (string.IsNullOrEmpty(issue.Title?.Trim()))
            validationErrors.Append("Issue Title is required.\n");

        if (string.IsNullOrEmpty(issue.SeverityLevel?.Trim()))
            validationErrors.Append("Issue Severity Level is required.\n");

        if (string.IsNullOrEmpty(issue.IssueOwnerId?.Trim())) validationErrors.Append("Issue Owner is required.\n");

        // DateTime.MinValue is the default of a non-nullable DateTime, so it is treated as a
        // missing due date.
        if (issue.DueDate == DateTime.MinValue)
            validationErrors.Append("Due Date is required.\n");

        // Detection and completion dates are compared with DateTime.UtcNow, so a value marked
        // later than the current UTC moment fails.
        if (issue.DateFirstDetected.HasValue && issue.DateFirstDetected > DateTime.UtcNow)
            validationErrors.Append("Date First Detected cannot be in the future.\n");

        // The comparison is exact: only "Yes" requires a vendor name; "yes" or "Y" does not.
        if (issue.VendorDependency == "Yes" && string.IsNullOrEmpty(issue.VendorName)) validationErrors.Append("Vendor name is required if there is a vendor dependency.\n");
        if (string.IsNullOrEmpty(issue.Status?.Trim()))
            validationErrors.Append("Status is required.\n");
        else
        {
            // Status checks are case-sensitive; a status of "closed" skips the Closed rules.
            // Example: Status "Closed" with no DateCompleted adds the required-date message.
            if (issue.Status == "Open" || issue.Status == "Draft")
                if (issue.DateCompleted.HasValue)
                    validationErrors.Append("Date Completed cannot be entered when the status is Open or Draft.\n");

            if (issue.Status == "Closed")
            {
                if (!issue.DateCompleted.HasValue)
                    validationErrors.Append("Date Completed is required when the status is Closed.\n");
                else if (issue.DateCompleted > DateTime.UtcNow)
                    validationErrors.Append("Date Completed cannot be in the future.\n");
            }
        }

        // Zero is allowed; only negative effort values fail.
        if (issue.LevelOfEffort < 0) validationErrors.Append("Level of Effort (LOE) must be greater than or equal to zero.\n");

        return validationErrors.ToString();
    }

    /// <inheritdoc />
    public async Task<issues?> Screen(int id, IssueUpdateModel issueToScreen, CancellationToken cancellationToken = default)
    {
        // Screening overwrites caller-supplied values: screener becomes the current user, status
        // becomes Open, and the screened flag and UTC date are set.
        issueToScreen.ScreenerId = _requestContext.UserId;
        issueToScreen.Status = "Open";
        // Each workflow status becomes "Draft" when its approval or verification step is required,
        // otherwise "Not Required".
        issueToScreen.CAPStatus = !issueToScreen.isCAPApprovalRequired ? "Not Required" : "Draft";
        issueToScreen.VerificationStatus = !issueToScreen.isVerificationRequired ? "Not Required" : "Draft";
        issueToScreen.IsScreened = true;
        issueToScreen.DateScreened = DateTime.UtcNow;

        // Goes through the normal update path with the list flag false, so existing control links
        // plus ControlId are kept. The model's Id selects the issue, and because Status is now
        // Open, a set DateCompleted fails validation.
        var entityIssue = await UpdateIssueFromModel(issueToScreen, false, cancellationToken);
        await _dataRepository.AddOrUpdate<issues>(entityIssue, cancellationToken);

        await _historyService.CreateAuditLog("issues", entityIssue.Id, AuditTypes.Update.ToString(), cancellationToken);
        var timeTravelService = new TimeTravelService(_dataRepository.GetDbContext());
        await timeTravelService.CreateLinkAsync(_requestContext.UserId, entityIssue.Id, "issues",
            JsonConvert.SerializeObject(_mapper.Map<IssueResponseModel>(entityIssue)), _requestContext.TenantId, cancellationToken);

        return entityIssue;
    }

    /// <inheritdoc />
    public IQueryable<issues>? GetAllIssuesQuery(int parentId, string parentModule)
    {
        // Non-positive ids return null rather than an empty query, so callers must handle null.
        if (parentId <= 0)
            return null;

        // Blocks on the asynchronous id lookup, then filters issues by that id list.
        var issueIds = GetAllIssueIds(parentId, parentModule).GetAwaiter().GetResult();

        var query = _dataRepository.Read<issues>().Where(x => issueIds.Contains(x.Id));

        return query;
    }

    /// <summary>
    /// Ids of the issues under a record: those it is the parent of, and those further down its
    /// tree, which the lineage lookup stamps with the id of their ancestor of that module.
    /// </summary>
    private async Task<List<int>> GetAllIssueIds(int parentId, string parentModule, CancellationToken cancellationToken = default)
    {
        var query = _dataRepository.Read<issues>();

        // For the listed modules an issue matches either as a direct child or through its
        // module-specific ancestor column; for "controls" and id 9 that means ParentId 9 under
        // "controls" or ControlId 9. Any other module name, compared case-sensitively, matches
        // direct children only.
        query = parentModule switch
        {
            "assessments" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.AssessmentId == parentId),
            "components" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.ComponentId == parentId),
            "controls" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.ControlId == parentId),
            "incidents" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.IncidentId == parentId),
            "policies" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.PolicyId == parentId),
            "projects" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.ProjectId == parentId),
            "requirements" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.RequirementId == parentId),
            "securityplans" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.SecurityPlanId == parentId),
            "supplychain" => query.Where(x => (x.ParentId == parentId && x.ParentModule == parentModule) || x.SupplyChainId == parentId),
            _ => query.Where(x => x.ParentId == parentId && x.ParentModule == parentModule)
        };

        return await query.Select(x => x.Id).ToListAsync(cancellationToken);
    }

    /// <summary>
    /// Retrieves the POAM issues, with their owner and control implementations, for a specific parent ID and parent module.
    /// </summary>
    /// <param name="intId">The ID of the parent entity.</param>
    /// <param name="strModule">The name of the parent module.</param>
    /// <param name="cancellationToken"> Cancellation of the transaction</param>
    public async Task<List<issues>> GetAllPOAMsByGrandparent(int intId, string strModule, CancellationToken cancellationToken = default)
    {        
        // Builds on GetAllIssuesQuery, keeping only POAM issues and loading the owner and each
        // control implementation's control.
        var poamIssuesQuery = GetAllIssuesQuery(intId, strModule)!
        .Where(x => x.IsPoam)
        .Include(x => x.IssueOwner)
        .Include(x => x.ControlImplementations)
        .ThenInclude(x => x.Control);                  

        return await poamIssuesQuery.ToListAsync(cancellationToken);
    }

    /// <inheritdoc />
    public async Task<List<issues>> GetIssues(int tenantId, CancellationToken cancellationToken = default)
    {
        // Scoped by the tenant id passed in, not by the request context.
        return await _dataRepository.Read<issues>()
            .Where(x => x.TenantsId == tenantId)
            .Include(x => x.IssueOwner)
            .Include(x => x.ControlImplementations)
            .ThenInclude(x => x.Control)
            .ToListAsync(cancellationToken);
    }

    /// <inheritdoc />
    public async Task<atlas.ViewModels.EmassPoamsExportViewModel> MapPoamData(List<issues> issues, int tenantId, CancellationToken cancellationToken = default)
    {
        // One query fetches the comments for all issues at once; the export model holds issues and
        // comments as separate lists for consumers to pair by ParentId.
        var issueIds = issues.Select(x => x.Id).ToList();

        // Issue comments are kept under the "tasks" parent module.
        var comments = await _dataRepository.Read<comments>()
            .Where(x => x.TenantsId == tenantId && issueIds.Contains(x.ParentId) && x.ParentModule == "tasks")
            .ToListAsync(cancellationToken);

        return new atlas.ViewModels.EmassPoamsExportViewModel { Issues = issues, Comments = comments };
    }

    /// <inheritdoc />
        public IQueryable<issues>? GetAllIssuesByAssessmentQuery(int parentId, string parentModule, int assessmentId,
        bool isFixedDuringAssessment)
    {
        // Either id non-positive returns null instead of a query.
        if (parentId <= 0 || assessmentId <= 0)
            return null;

        // All four conditions must match, so issues recorded as fixed and not fixed during the
        // same assessment come from separate calls.
        var query = _dataRepository.Read<issues>().Where(x =>
            x.ParentId == parentId && x.ParentModule == parentModule && x.AssessmentId == assessmentId &&
            x.IsFixedDuringAssessment == isFixedDuringAssessment);

        return query;
    }

    /// <inheritdoc />
    public async Task<List<issues>> FindByIntegrationFindingId(string id, string status)
    {
        //  Find matches for the integration finding id
        var listAllMatchingFindings = _dataRepository.Read<issues>().Include(x => x.IssueOwner).Include(x => x.QualityAssurer).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Include(x => x.ControlImplementations)
            .Where(x => x.IntegrationFindingId == id);

        // If status is anything besides "All", narrow the query based on status
        if (!string.Equals(status, AllStatuses, StringComparison.OrdinalIgnoreCase))
            listAllMatchingFindings =
                listAllMatchingFindings.Where(x => x.Status.ToLower() == status.ToLower());

        // Both sides are lowercased in the query, so the status match ignores case; no
        // cancellation token is passed.
        var results = await listAllMatchingFindings.ToListAsync();

        return results;
    }

    /// <inheritdoc />
    public async Task<int> GetCount()
    {
        // Counts issues through the repository with no filter added here.
        var total = await _dataRepository.CountAsync<issues>();

        return total;
    }

    /// <summary>
    /// Re-reads the saved issue and replaces its control-implementation links with the union of
    /// existing links, the requested ids and the issue's ControlId. Example: existing {3},
    /// requested {5, 6}, ControlId 8 gives links 3, 5, 6 and 8 for those records that exist. Any
    /// exception is logged and reported as false, never thrown.
    /// </summary>
    private async Task<bool> CreateControlImplementationsList(int recordId, IEnumerable<int>? controlImplementationIds = null)
    {
        try
        {
            var issue = await _dataRepository.ReadRecordForUpdate<issues>(recordId);

            // Nothing to link: no requested ids, no ControlId and no loaded collection, so the
            // method succeeds without touching the issue.
            if (controlImplementationIds == null && issue.ControlId == 0 && issue.ControlImplementations == null)
            {
                return true;
            }

            var existingIds = issue.ControlImplementations == null ? Enumerable.Empty<int>() : issue.ControlImplementations.Select(ci => ci.Id);
            var controls = await _dataRepository.ReadAllRecordsForUpdate<controlImplementation>(ci =>
                existingIds.Contains(ci.Id) || controlImplementationIds.Contains(ci.Id) || ci.Id == issue.ControlId);

            // When no control implementation matches, the existing links are left as they are.
            if (controls != null && controls.Count > 0)
            {
                await _dataRepository.UpdateChildrenList<issues, controlImplementation>(issue.Id, controls, p => p.ControlImplementations, c => c.Id);
                await _dataRepository.AddOrUpdate<issues>(issue);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            return false;
        }

        return true;
    }

    /// <summary>
    ///     Convert `IssueCreateModel` into an `issue` model used for database creation
    /// </summary>
    private issues CreateIssueFromModel(IssueCreateModel newIssue)
    {
        ArgumentNullException.ThrowIfNull(newIssue);

        // Validation runs on the raw model before any defaults below are applied.
        var validationErrors = ValidateIssue(newIssue);

        if (validationErrors != string.Empty) throw new ValidationException(validationErrors);

        // Set when the two ratings differ, e.g. "High" to "Moderate" gives true; identical strings
        // give false.
        var bRiskAdjustment = newIssue.OriginalRiskRating != newIssue.AdjustedRiskRating;

        // Empty flag fields default to "No"; this changes the caller's model as well as the new
        // entity.
        if (string.IsNullOrEmpty(newIssue.FalsePositive)) newIssue.FalsePositive = "No";
        if (string.IsNullOrEmpty(newIssue.OperationalRequirement)) newIssue.OperationalRequirement = "No";
        if (string.IsNullOrEmpty(newIssue.AutoApproved)) newIssue.AutoApproved = "No";
        if (string.IsNullOrEmpty(newIssue.RiskAdjustment)) newIssue.RiskAdjustment = "No";
        if (string.IsNullOrEmpty(newIssue.KEVList)) newIssue.KEVList = "No";

        // Copying the parent id into SecurityPlanId lets DeleteBySecurityPlan and GetAllIssueIds
        // find the issue through that column as well as through its parent fields.
        if (newIssue.ParentModule == "securityplans")
            newIssue.SecurityPlanId = newIssue.ParentId;

        // Creation and update stamps both use the current UTC time, the current user and the
        // tenant; a fresh GUID gives the UUID, OriginalDueDate records the first due date, and an
        // empty ScreenerId is stored as null.
        var issue = new issues
        {
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            TenantsId = _requestContext.TenantId,
            UUID = Guid.NewGuid().ToString(),
            OtherIdentifier = newIssue.OtherIdentifier,
            ParentId = newIssue.ParentId,
            ParentModule = newIssue.ParentModule,
            Title = newIssue.Title,
            Description = newIssue.Description,
            SeverityLevel = newIssue.SeverityLevel,
            IssueOwnerId = newIssue.IssueOwnerId,
            CostEstimate = newIssue.CostEstimate,
            DueDate = newIssue.DueDate, Identification = newIssue.Identification,
            SourceReport = newIssue.SourceReport,
            Status = newIssue.Status,
            DateCompleted = newIssue.DateCompleted,
            ActivitiesObserved = newIssue.ActivitiesObserved,
            FailuresObserved = newIssue.FailuresObserved,
            RequirementsViolated = newIssue.RequirementsViolated,
            SafetyImpact = newIssue.SafetyImpact,
            SecurityImpact = newIssue.SecurityImpact,
            QualityImpact = newIssue.QualityImpact,
            OperationsImpact = newIssue.OperationsImpact,
            EnvironmentalImpact = newIssue.EnvironmentalImpact,
            AffectedControls = newIssue.AffectedControls,
            SecurityChecks = newIssue.SecurityChecks,
            RecommendedActions = newIssue.RecommendedActions,
            FacilityId = newIssue.FacilityId,
            OrgId = newIssue.OrgId,
            JiraId = newIssue.JiraId,
            ServiceNowId = newIssue.ServiceNowId,
            SalesforceId = newIssue.SalesforceId,
            WizId = newIssue.WizId,
            WizCicdScanId = newIssue.WizCicdScanId,
            WizCicdScanVuln = newIssue.WizCicdScanVuln,
            SonarQubeIssueId = newIssue.SonarQubeIssueId,
            SonarQubeProjectId = newIssue.SonarQubeProjectId,
            PrismaId = newIssue.PrismaId,
            LevelOfEffort = newIssue.LevelOfEffort,
            TenableId = newIssue.TenableId,
            TenableNessusId = newIssue.TenableNessusId,
            BurpId = newIssue.BurpId,
            QualysId = newIssue.QualysId,
            DefenderId = newIssue.DefenderId,
            DefenderAlertId = newIssue.DefenderAlertId,
            DefenderCloudId = newIssue.DefenderCloudId,
            DependabotId = newIssue.DependabotId,
            PluginId = newIssue.PluginId,
            CVE = newIssue.CVE,
            AssetIdentifier = newIssue.AssetIdentifier,
            FalsePositive = newIssue.FalsePositive,
            OperationalRequirement = newIssue.OperationalRequirement,
            AutoApproved = newIssue.AutoApproved,
            KEVList = newIssue.KEVList,
            OriginalRiskRating = newIssue.OriginalRiskRating,
            AdjustedRiskRating = newIssue.AdjustedRiskRating,
            BasisForAdjustment = newIssue.BasisForAdjustment,
            RiskAdjustment = newIssue.RiskAdjustment,
            bRiskAdjustment = bRiskAdjustment,
            POAMComments = newIssue.POAMComments,
            DateFirstDetected = newIssue.DateFirstDetected,
            Changes = newIssue.Changes,
            VendorDependency = newIssue.VendorDependency,
            VendorName = newIssue.VendorName,
            VendorLastUpdate = newIssue.VendorLastUpdate,
            VendorActions = newIssue.VendorActions,
            DeviationRationale = newIssue.DeviationRationale,
            IsPoam = newIssue.IsPoam,
            ControlId = newIssue.ControlId,
            IdentifiedRisk = newIssue.IdentifiedRisk,
            IsFixedDuringAssessment = newIssue.IsFixedDuringAssessment,
            RemediationDescription = newIssue.RemediationDescription,
            VerificationProcedure = newIssue.VerificationProcedure,
            SecurityPlanId = newIssue.SecurityPlanId,
            OriginalDueDate = newIssue.DueDate,
            isCAPApprovalRequired = newIssue.isCAPApprovalRequired,
            isVerificationRequired = newIssue.isVerificationRequired,
            CAPStatus = newIssue.CAPStatus,
            DateCAPApproved = newIssue.DateCAPApproved,
            VerificationStatus = newIssue.VerificationStatus,
            DateVerified = newIssue.DateVerified,
            ManualDetectionSource = newIssue.ManualDetectionSource,
            ManualDetectionId = newIssue.ManualDetectionId,
            IntegrationFindingId = newIssue.IntegrationFindingId,
            ScreenerId = !string.IsNullOrEmpty(newIssue.ScreenerId) ? newIssue.ScreenerId : null,
            IsScreened = newIssue.IsScreened,
            VulnerabilityId = newIssue.VulnerabilityId

        };

        return issue;
    }

    /// <summary>
    /// Loads the issue with its control implementations, validates the model, copies editable
    /// fields onto the tracked entity and rewrites its control links, but does not save the issue
    /// itself. Callers persist it with AddOrUpdate.
    /// </summary>
    protected async Task<issues> UpdateIssueFromModel(IssueUpdateModel updatedIssue, bool useControlImplementationlist = false, CancellationToken cancellationToken = default)
    {
        var issueFromDB = await _dataRepository.ReadRecordForUpdate<issues>(updatedIssue.Id, null, [p => p.ControlImplementations], cancellationToken);

        // A missing issue throws InvalidOperationException here, whereas Delete and
        // UpdateRecordParent throw DbUpdateException.
        if (issueFromDB == null)
        {
            _logger.LogWarning("IssuesService.Update: Issue #{Id} not found", updatedIssue.Id);
            throw new InvalidOperationException($"Issue #{updatedIssue.Id} not found");
        }

        // Validation runs only after the record is found, so a missing id is reported before any
        // validation errors.
        var validationErrors = ValidateIssue(updatedIssue);

        if (validationErrors != string.Empty) throw new ValidationException(validationErrors);

        // Creator, tenant, UUID, parent fields and OriginalDueDate are not assigned here, so
        // updates leave them as stored; the parent changes only through UpdateRecordParent.
        issueFromDB.DateLastUpdated = DateTime.UtcNow;
        issueFromDB.LastUpdatedById = _requestContext.UserId;
        issueFromDB.Title = updatedIssue.Title;
        issueFromDB.OtherIdentifier = updatedIssue.OtherIdentifier;
        issueFromDB.Description = updatedIssue.Description;
        issueFromDB.SeverityLevel = updatedIssue.SeverityLevel;
        issueFromDB.IssueOwnerId = updatedIssue.IssueOwnerId;
        issueFromDB.CostEstimate = updatedIssue.CostEstimate;
        issueFromDB.DueDate = updatedIssue.DueDate; issueFromDB.Identification = updatedIssue.Identification;
        issueFromDB.SourceReport = updatedIssue.SourceReport;
        issueFromDB.Status = updatedIssue.Status;
        issueFromDB.DateCompleted = updatedIssue.DateCompleted;
        issueFromDB.ActivitiesObserved = updatedIssue.ActivitiesObserved;
        issueFromDB.FailuresObserved = updatedIssue.FailuresObserved;
        issueFromDB.RequirementsViolated = updatedIssue.RequirementsViolated;
        issueFromDB.SafetyImpact = updatedIssue.SafetyImpact;
        issueFromDB.SecurityImpact = updatedIssue.SecurityImpact;
        issueFromDB.QualityImpact = updatedIssue.QualityImpact;
        issueFromDB.OperationsImpact = updatedIssue.OperationsImpact;
        issueFromDB.EnvironmentalImpact = updatedIssue.EnvironmentalImpact;
        issueFromDB.RecommendedActions = updatedIssue.RecommendedActions;
        issueFromDB.AffectedControls = updatedIssue.AffectedControls;
        issueFromDB.SecurityChecks = updatedIssue.SecurityChecks;
        issueFromDB.FacilityId = updatedIssue.FacilityId;
        issueFromDB.OrgId = updatedIssue.OrgId;
        issueFromDB.JiraId = updatedIssue.JiraId;
        issueFromDB.ServiceNowId = updatedIssue.ServiceNowId;
        issueFromDB.SalesforceId = updatedIssue.SalesforceId;
        issueFromDB.WizId = updatedIssue.WizId;
        issueFromDB.WizCicdScanId = updatedIssue.WizCicdScanId;
        issueFromDB.WizCicdScanVuln = updatedIssue.WizCicdScanVuln;
        issueFromDB.SonarQubeIssueId = updatedIssue.SonarQubeIssueId;
        issueFromDB.SonarQubeProjectId = updatedIssue.SonarQubeProjectId;
        issueFromDB.PrismaId = updatedIssue.PrismaId;
        issueFromDB.LevelOfEffort = updatedIssue.LevelOfEffort;
        issueFromDB.TenableId = updatedIssue.TenableId;
        issueFromDB.TenableNessusId = updatedIssue.TenableNessusId;
        issueFromDB.BurpId = updatedIssue.BurpId;
        issueFromDB.QualysId = updatedIssue.QualysId;
        issueFromDB.DefenderId = updatedIssue.DefenderId;
        issueFromDB.DefenderAlertId = updatedIssue.DefenderAlertId;
        issueFromDB.DefenderCloudId = updatedIssue.DefenderCloudId;
        issueFromDB.DependabotId = updatedIssue.DependabotId;
        issueFromDB.PluginId = updatedIssue.PluginId;
        issueFromDB.CVE = updatedIssue.CVE;
        issueFromDB.AssetIdentifier = updatedIssue.AssetIdentifier;
        // Unlike creation, empty flag values are copied as given, with no "No" default.
        issueFromDB.FalsePositive = updatedIssue.FalsePositive;
        issueFromDB.OperationalRequirement = updatedIssue.OperationalRequirement;
        issueFromDB.AutoApproved = updatedIssue.AutoApproved;
        issueFromDB.KEVList = updatedIssue.KEVList;
        issueFromDB.OriginalRiskRating = updatedIssue.OriginalRiskRating;
        issueFromDB.AdjustedRiskRating = updatedIssue.AdjustedRiskRating;
        issueFromDB.BasisForAdjustment = updatedIssue.BasisForAdjustment;
        issueFromDB.RiskAdjustment = updatedIssue.RiskAdjustment;
        // Recomputed on every update from the incoming ratings, in the same way as on creation.
        issueFromDB.bRiskAdjustment =
            updatedIssue.OriginalRiskRating != updatedIssue.AdjustedRiskRating;
        issueFromDB.POAMComments = updatedIssue.POAMComments;
        issueFromDB.DateFirstDetected = updatedIssue.DateFirstDetected;
        issueFromDB.Changes = updatedIssue.Changes;
        issueFromDB.VendorDependency = updatedIssue.VendorDependency;
        issueFromDB.VendorName = updatedIssue.VendorName;
        issueFromDB.VendorLastUpdate = updatedIssue.VendorLastUpdate;
        issueFromDB.VendorActions = updatedIssue.VendorActions;
        issueFromDB.DeviationRationale = updatedIssue.DeviationRationale;
        issueFromDB.IsPoam = updatedIssue.IsPoam;
        issueFromDB.ControlId = updatedIssue.ControlId;
        issueFromDB.IdentifiedRisk = updatedIssue.IdentifiedRisk;
        issueFromDB.IsFixedDuringAssessment = updatedIssue.IsFixedDuringAssessment;
        issueFromDB.RemediationDescription = updatedIssue.RemediationDescription;
        issueFromDB.VerificationProcedure = updatedIssue.VerificationProcedure;
        issueFromDB.SecurityPlanId = updatedIssue.SecurityPlanId;

        // Set only on update; CreateIssueFromModel does not copy this field.
        issueFromDB.isCausalRequired = updatedIssue.isCausalRequired;
        issueFromDB.isCAPApprovalRequired = updatedIssue.isCAPApprovalRequired;
        issueFromDB.isVerificationRequired = updatedIssue.isVerificationRequired;
        issueFromDB.CAPStatus = updatedIssue.CAPStatus;
        issueFromDB.DateCAPApproved = updatedIssue.DateCAPApproved;
        issueFromDB.VerificationStatus = updatedIssue.VerificationStatus;
        issueFromDB.DateVerified = updatedIssue.DateVerified;
        issueFromDB.ManualDetectionSource = updatedIssue.ManualDetectionSource;
        issueFromDB.ManualDetectionId = updatedIssue.ManualDetectionId;
        issueFromDB.IntegrationFindingId = updatedIssue.IntegrationFindingId;
        issueFromDB.QualityAssurerId = updatedIssue.QualityAssurerId;
        // Copied as given, so an empty string is stored as is rather than turned into null as on
        // creation.
        issueFromDB.ScreenerId = updatedIssue.ScreenerId;
        issueFromDB.IsScreened = updatedIssue.IsScreened;
        issueFromDB.DateScreened = updatedIssue.DateScreened;
        issueFromDB.VulnerabilityId = updatedIssue.VulnerabilityId;

        // Ids of the links loaded with the issue, used when the caller keeps the existing links.
        var ciIds = issueFromDB.ControlImplementations == null ? Enumerable.Empty<int>() : issueFromDB.ControlImplementations.Select(ci => ci.Id);
        // With the flag true, the requested ids replace the existing links; with it false,
        // existing links are kept; ControlId is added either way. Example: existing {3, 4},
        // requested {5}, ControlId 8 gives {5, 8} with the flag and {3, 4, 8} without.
        var controls = await _dataRepository.ReadAllRecordsForUpdate<controlImplementation>(ci =>useControlImplementationlist && updatedIssue.ControlImplementationIds.Contains(ci.Id)  || !useControlImplementationlist && ciIds.Contains(ci.Id) || ci.Id == updatedIssue.ControlId, cancellationToken);

        // If nothing matches, say the flag is true with an empty list and no valid ControlId, the
        // existing links stay unchanged.
        if (controls != null && controls.Count > 0)
            await _dataRepository.UpdateChildrenList<issues, controlImplementation>(updatedIssue.Id, controls, p => p.ControlImplementations, c => c.Id, cancellationToken);

        return issueFromDB;
    }

    /// <summary>
    /// Returns a queryable instance of issues with their associated control implementations.
    /// </summary>
    private IQueryable<issues> GetIssuesForUser() => _dataRepository.Read<issues>()
            .Include(i => i.ControlImplementations);

    /// <summary>
    /// Updates the parent record ID and Module of a <see cref="issues"/>
    /// </summary>
    public async Task<bool> UpdateRecordParent(int recordId, int parentId, string parentModule, CancellationToken cancellationToken)
    {      
        // Checks run in this order: the module name must resolve to an id of 1 or more, the module
        // must be "assets", the issue must exist, it must have no parent, and the parent record
        // must exist. Only a missing issue throws; the other failures are logged and return false.
        var parentModuleId = ModuleDefinition.GetModuleId(parentModule);

        if (parentModuleId < 1)
        {
            _logger.LogError("IssuesService.UpdateRecordParent: Invalid parent module name {ParentModule}", parentModule);
            return false;
        }

        if (parentModule != "assets")
        {
            _logger.LogWarning("IssueService.UpdateRecordParent: Issue #{Id} cannot be updated to anything other than an Asset", recordId);
            return false;
        }

        var recordToUpdate = await _dataRepository.ReadRecordForUpdate<issues>(recordId, cancellationToken: cancellationToken);

        if (recordToUpdate == null)
        {
            _logger.LogWarning("IssueService.UpdateRecordParent: Issue #{Id} not found", recordId);
            throw new DbUpdateException("Record not found in database");
        }

        // An issue counts as already parented if either field is set, so re-parenting an issue
        // that has a parent is refused.
        if (recordToUpdate.ParentId != 0 || !string.IsNullOrEmpty(recordToUpdate.ParentModule))
        {
            _logger.LogError("IssuesService.UpdateRecordParent: Issue cannot already be assigned a parent, IssueId {Id}", recordToUpdate.Id);
            return false;
        }


        // Resolves the module's entity type from its id so the parent row can be fetched
        // generically.
        var parentRecord = await _dataRepository.RetrieveRecord(parentId, ModuleDefinition.GetModuleTypeForId(parentModuleId), cancellationToken);

        if (parentRecord == null)
        {
            _logger.LogError("IssuesService.UpdateRecordParent: Invalid parent record");
            return false;
        }

        recordToUpdate.ParentId = parentId;
        recordToUpdate.ParentModule = parentModule;
        recordToUpdate.LastUpdatedById = _requestContext.UserId;
        recordToUpdate.DateLastUpdated = DateTime.UtcNow;

        // The parent fields are saved before the lineage lookup, which works from the stored
        // issue.
        await _dataRepository.AddOrUpdate<issues>(recordToUpdate, cancellationToken);

        await _lineage.IssueLookup(recordToUpdate.Id, cancellationToken);

        await _historyService.CreateAuditLog("issues", recordToUpdate.Id, AuditTypes.Update.ToString(), cancellationToken);
        var timeTravelService = new TimeTravelService(_dataRepository.GetDbContext());
        await timeTravelService.CreateLinkAsync(_requestContext.UserId, recordToUpdate.Id, "issues",
            JsonConvert.SerializeObject(_mapper.Map<IssueResponseModel>(recordToUpdate)), _requestContext.TenantId, cancellationToken);

        return true;
    }


    /// <summary>
    /// Retrieves issues associated with a given parent ID and parent module, along with the IDs of their control implementations.
    /// </summary>
    /// <param name="intParentId">The ID of the parent entity.</param>
    /// <param name="strModule">The name of the parent module.</param>
    /// <returns>A task representing the asynchronous operation. The task result contains an enumerable collection of issue response models ordered by title.</returns>
    public async Task<IEnumerable<IssueResponseModel>> GetAllByParent (int intParentId, string strModule)
    {
        // A null query, from a non-positive parent id, and an empty result both give an empty
        // sequence.
        var query = GetAllIssuesQuery(intParentId, strModule);

        if (query == null) return [];        

        var issueRecordsList = await query.ToListAsync();

        if (issueRecordsList.Count == 0) return [];

        var issueIds = issueRecordsList.Select(i => i.Id).ToList();

        // Get all control implementation mappings for found Issues
        var controlImplementationLinks = (await _dataRepository.Read<controlImplementation>()
            .Where(ci => ci.Issues.Any(i => issueIds.Contains(i.Id)))
            .SelectMany(ci => ci.Issues, (ci, i) => new { ci.Id, IssueId = i.Id }).Where(x => issueIds.Contains(x.IssueId)).ToListAsync())
            .GroupBy(ci => ci.IssueId)
            .ToDictionary(g => g.Key, g => g.Select(ci => ci.Id).ToList());

        //Map linked control implementations back to Issues
        var issuesDTO = _mapper
            .Map<List<IssueResponseModel>>(issueRecordsList.OrderBy(s => s.Title).ToList());
        // Issues with no links get an empty list rather than null, so consumers can enumerate
        // without a null check.
        foreach (var i in issuesDTO)
            if (controlImplementationLinks.TryGetValue(i.Id, out var ciIds))
                i.ControlImplementationIds = ciIds;
            else
                i.ControlImplementationIds = new List<int>();

        return issuesDTO;
    }

    /// <inheritdoc />
    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        // Split query keeps the owner include from multiplying rows in the search query.
        var query = _dataRepository.Read<issues>()
            .Include(issue => issue.IssueOwner)
            .AsSplitQuery();

        // The search model narrows the query through IssueBaseQuery before the parameter search
        // runs.
        query = query.IssueBaseQuery(search);

        // The search yields the matching ids and the total match count; the page is built from
        // those ids below.
        var (ids, totalCount) = await query.ExecuteParamSearch(search, _dataRepository, "issues");

        var matchingIdsQuery = _dataRepository.Read<issues>()
            .Include(issue => issue.IssueOwner)
            .Where(issue => ids.Contains(issue.Id));

        // TotalItems is the full match count, not the size of the returned page.
        var returnObject = new ListView<object>
        {
            TotalItems = totalCount
        };

        // Sorting and paging apply to the id-filtered query, and the projection builds the owner
        // name as "Last, First".
        var returnKeys = await matchingIdsQuery.SortAndPageQuery(search)
                .Select(x => new IssueFilterResponseModel
                {
                    Id = x.Id,
                    OtherIdentifier = x.OtherIdentifier,
                    Title = x.Title,
                    IssueOwner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                    IssueOwnerId = x.IssueOwnerId,
                    Status = x.Status,
                    SeverityLevel = x.SeverityLevel,
                    DueDate = x.DueDate,
                    Cost = x.CostEstimate,
                    DateCreated = x.DateCreated
                })
                .ToListAsync(cancellationToken);

        returnObject.Items = returnKeys;

        return returnObject;
    }

    /// <summary>
    /// Reports open issues grouped by rows of another table: strTable is that table, strField is
    /// the column on Issues that points to its Id, and strTitle is the column shown as the group
    /// title.
    /// </summary>
    public async Task<List<IssueRollupResponseModel>> GetIssueRollupByOrganizer(string strField, string strTitle, string strTable, string strModule)
    {
        // Any name that is null, empty or fails the identifier pattern returns an empty list
        // before SQL text is built, since these names are interpolated rather than parameterized.
        if (!IsSqlIdentifier(strField) || !IsSqlIdentifier(strTitle) || !IsSqlIdentifier(strTable))
        {
            _logger.LogWarning("IssueService.GetIssueRollupByOrganizer: Invalid table or column name");
            return [];
        }

        // Counts distinct, non-deleted issues that are not Closed or Cancelled for the tenant, per
        // severity. Risk score weights High 10, Moderate 5, Low 2 and Not Assigned 0.5; for
        // example, 2 High, 1 Moderate, 3 Low and 2 Not Assigned give 20 + 5 + 6 + 1 = 32. Rows are
        // ordered by title descending.
        var rawSQL =
            $@"
                SELECT sp.{strTitle} AS Title,
                sp.Id,
                COUNT(DISTINCT iss.Id) AS IssueCount,
                COUNT(CASE WHEN iss.SeverityLevel = 'I - High - Significant Deficiency' THEN 1 END) AS L1Count,
                COUNT(CASE WHEN iss.SeverityLevel = 'II - Moderate - Reportable Condition' THEN 1 END) AS L2Count,
                COUNT(CASE WHEN iss.SeverityLevel = 'III - Low - Other Weakness' THEN 1 END) AS L3Count,
                COUNT(CASE WHEN iss.SeverityLevel = 'IV - Not Assigned' THEN 1 END) AS L4Count,
                (
                        SUM(CASE WHEN iss.SeverityLevel = 'I - High - Significant Deficiency' THEN 10 ELSE 0 END) +
                        SUM(CASE WHEN iss.SeverityLevel = 'II - Moderate - Reportable Condition' THEN 5 ELSE 0 END) +
                        SUM(CASE WHEN iss.SeverityLevel = 'III - Low - Other Weakness' THEN 2 ELSE 0 END) +
                        SUM(CASE WHEN iss.SeverityLevel = 'IV - Not Assigned' THEN 0.5 ELSE 0 END)
                    ) AS IssueRiskScore
                FROM {strTable} sp
                JOIN Issues iss on sp.Id = iss.{strField}
                WHERE iss.TenantsId = @TenantId AND iss.IsDeleted = 0 AND (iss.Status != 'Closed' AND iss.Status != 'Cancelled')
                GROUP BY sp.{strTitle}, sp.Id
                ORDER BY Title DESC;
                ";

        // The tenant id travels as a SQL parameter, not as text in the query.
        var param = new[]
        {
            new SqlParameter("@TenantId", _requestContext.TenantId)
        };

        var returnObject = await _dataRepository.GetDbContext().Database
            .SqlQueryRaw<IssueRollupResponseModel>(rawSQL, param)
            .ToListAsync();

        return returnObject;
    }

    /// <summary>
    /// Null or empty names fail before the pattern is tried.
    /// </summary>
    private static bool IsSqlIdentifier(string? name) => !string.IsNullOrEmpty(name) && SqlIdentifierPattern.IsMatch(name);
}
