/*
 * Reads assessment records through the data repository and maps them to AssessmentViewModel
 * objects with AutoMapper. Most lookups eager-load the lead assessor, the last updater and the
 * creator, and usually the facility and org. The methods differ in what they return when nothing
 * matches: null, an empty list, or a one-element queryable. One method hands back an unexecuted
 * query for the caller to run. BatchRecurringPreview builds unsaved copies of a template
 * assessment on a repeating schedule. Of the injected dependencies, the methods here use only the
 * repository, the mapper and the request context.
 */
using Atlas.Application.Enums;
using Atlas.Application.Entities;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using atlas.Models;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Threading.Channels;
#pragma warning disable 1591 // Compensating Control 
#pragma warning disable SA1600 // Compensating Control 

namespace Atlas.Application.Services;

public partial class AssessmentService : IAssessmentService
{
    private readonly ATLASDbContext _atlasDbContext;
    private readonly IMapper _mapper;
    private readonly ITimeTravelService _timeTravelService;
    private readonly IRbacService _rbacService;
    private readonly ILogger<AssessmentService> _logger;
    private readonly ILineageService _lineageService;
    private readonly IHistoryService _historyService;
    private readonly RequestContext _requestContext;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IServiceProvider _serviceProvider;
    private readonly IValidatorService _validatorService;
    private readonly ChannelWriter<BackgroundRequest> _channelWriter;

    public AssessmentService(IAtlasDataRepository dataRepository, ATLASDbContext atlasDbContext, IMapper mapper,
        ILogger<AssessmentService> logger, ILineageService lineageService,
        ITimeTravelService timeTravelService, IRbacService rbacService, IHistoryService historyService, 
        RequestContextAccessor requestContextAccessor, IServiceProvider serviceProvider, IValidatorService validatorService,
        ChannelWriter<BackgroundRequest> channelWriter)
    {
        _atlasDbContext = atlasDbContext;
        _mapper = mapper;
        _timeTravelService = timeTravelService;
        _rbacService = rbacService;
        _logger = logger;
        _lineageService = lineageService;
        _historyService = historyService;
        // The request context is read once, when the service is built. Every later use of UserId
        // and TenantId in this instance sees those same values.
        _requestContext = requestContextAccessor.RequestContext;
        _dataRepository = dataRepository;
        _serviceProvider = serviceProvider;
        _validatorService = validatorService;
        _channelWriter = channelWriter;
    }

    /// <summary>
    /// Lists unfinished assessments led by strUserId and returns a mapped list, or null when none
    /// match. With intDays = 7, the cutoff is seven days from now. A row is kept only if its
    /// ActualFinish is later than that cutoff or is not set.
    /// </summary>
    public async Task<object> UserOpenItemsDays(string strUserName, string strUserId, int intDays, CancellationToken cancellationToken = default(CancellationToken))
    {
        var dtMoment = DateTime.UtcNow; // note we use UTC date-times (all times on the ATLAS platform should be UTC)

        // When intDays is zero or negative, the cutoff stays at the current UTC time, so it never
        // moves into the past.
        if (intDays > 0)
        {
            dtMoment = dtMoment.AddDays(intDays);
        }

        var lst = await _dataRepository.Read<assessments>()
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(t => t.Status != "Complete" && t.Status != "Closed" && (t.ActualFinish > dtMoment || t.ActualFinish == null) && t.LeadAssessorId == strUserId)
                .OrderByDescending(s => s.ActualFinish)
                .ToListAsync(cancellationToken);
        
        if (lst.Count > 0)
        {
            return _mapper.Map<List<AssessmentViewModel>>(lst);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns assessments whose ParentId and ParentModule both match, ordered by title. With no
    /// match it returns an empty list rather than null, so callers can enumerate the result without
    /// a null check.
    /// </summary>
    public async Task<IEnumerable<AssessmentViewModel>> GetAllByParent(string strUserName, int intParentId, string strModule,
        CancellationToken cancellationToken = default(CancellationToken))
    {
        var query = _dataRepository
                .Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule);

        List<atlas.Models.assessments> data = await query.OrderBy(s => s.Title)
                .ToListAsync(cancellationToken);
        
        if (data.Count > 0)
        {
            return _mapper.Map<List<AssessmentViewModel>>(data);
        }
        else
            return new List<AssessmentViewModel>();
    }

    /// <summary>
    /// Finds the completed assessment for a control with the latest ActualFinish. It returns null
    /// when there is none. Otherwise it returns the entity, not a view model, wrapped in a
    /// single-element object array exposed as an IQueryable.
    /// </summary>
    public async Task<Object?> GetMostRecentByControl(int controlId, CancellationToken cancellationToken = default(CancellationToken))
    {
        // attempt to find the nearest completed assessment
        var query =  _dataRepository.Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.Control)
                .Where(t => t.ControlId == controlId && t.Status == "Complete");

        var data = await query.OrderByDescending(s => s.ActualFinish)
                .FirstOrDefaultAsync(cancellationToken);

        if (data == null) return null;
        
        // The wrapper is an in-memory queryable over one object. It no longer touches the
        // database, so further query operators run in memory.
        var wrappedData = new object[] { data }; 

        return wrappedData.AsQueryable();
    }

    /// <summary>
    /// Runs the same completed-by-control query as GetMostRecentByControl. It returns the entity
    /// itself, including its Control navigation, or null when no completed row exists.
    /// </summary>
    public async Task<atlas.Models.assessments?> GetMostRecentAssessmentsByControlImplementation(int controlId, CancellationToken cancellationToken = default(CancellationToken))
    {
        // attempt to find the nearest completed assessment
       return await _dataRepository.Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.Control)
                .Where(t => t.ControlId == controlId && t.Status == "Complete")
                .OrderByDescending(s => s.ActualFinish)
                .FirstOrDefaultAsync();
    }

    /// <summary>
    /// Get an existing Lightning Assessment for an object (component, cloud object, etc.).
    /// The status must be Draft or In Progress.
    /// </summary>
    public async Task<AssessmentViewModel> GetExistingLightningByParent(string strUserName, int intParentId, string strModule,
        CancellationToken cancellationToken = default(CancellationToken))
    {
        // Matches only Lightning assessments still in Draft or In Progress under the given parent
        // record.
        var query = _dataRepository
                .Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule
                            && (t.Status == AssessmentStatus.Draft || t.Status == AssessmentStatus.InProgress) && t.AssessmentType == AssessmentType.LightningAssessment);

        // No ordering is applied before taking the first row. If more than one open Lightning
        // assessment matches, the database decides which one comes back. No match gives null.
        var data = await query.FirstOrDefaultAsync(cancellationToken);

        if (data != null)
        {
            return _mapper.Map<AssessmentViewModel>(data);
        }
        else
            return null;
    }


    /// <summary>
    /// Unlike the parent lookups, this one omits Facility and Org from the eager loading. Results
    /// are ordered by PlannedFinish. It returns null both for an unrecognised module name and for a
    /// module with no matching rows.
    /// </summary>
    public async Task<IEnumerable<AssessmentViewModel>?> GetAllByGrandParent(string strUserName, int intParentId, string strModule,
        CancellationToken cancellationToken = default(CancellationToken))
    {
        // The module switch below matches rows on the module's own foreign key, so assessments
        // attached anywhere under the grandparent record are returned.
        IQueryable<atlas.Models.assessments> query = _dataRepository
                .Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy);

        // modify the where clause based on the specific grandparent module
        switch (strModule)
        {
            // Module names are matched exactly and case-sensitively against these five literals.
            // Any other value falls to the default branch.
            case "components":
                query = query.Where(x => x.ComponentId == intParentId);
                break;
            case "securityplans":
                query = query.Where(x => x.SecurityPlanId == intParentId);
                break;
            case "policies":
                query = query.Where(x => x.PolicyId == intParentId);
                break;
            case "projects":
                query = query.Where(x => x.ProjectId == intParentId);
                break;
            case "supplychain":
                query = query.Where(x => x.SupplyChainId == intParentId);
                break;
            default:
                // if we get here, the strModule had an unexpected value
                return null;
        }
        List<atlas.Models.assessments> data = await query.OrderBy(s => s.PlannedFinish)
                .ToListAsync(cancellationToken);

        if (data.Count > 0)
        {
            return _mapper.Map<List<AssessmentViewModel>>(data);
        }
        else
            return null;
    }

    /// <summary>
    /// Returns assessments belonging to a master assessment, ordered by title with their Control
    /// loaded. It returns null, not an empty list, when there are none.
    /// </summary>
    public async Task<IEnumerable<AssessmentViewModel>?> GetAllByMaster(int intMaster, CancellationToken cancellationToken = default(CancellationToken))
    {
        var query = _dataRepository.Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.Control)
                .Where(t => t.MasterId == intMaster)
                .OrderBy(s => s.Title);

        List<atlas.Models.assessments> data = await query.ToListAsync(cancellationToken);

        if (data.Count > 0)
        {
            return _mapper.Map<List<AssessmentViewModel>>(data);
        }
        else
            return null;
    }

    /// <summary>
    /// Builds but does not execute the query. The caller enumerates it and can add further
    /// operators first. It loads the Control, that Control's own Control, and the Control's tests
    /// together with their test results. Rows are ordered by the nested Control's SortId.
    /// </summary>
    public IQueryable<atlas.Models.assessments> GetAllByMasterWithControlsQuery(int MasterAssessmentId, CancellationToken cancellationToken = default(CancellationToken))
    {
        var query = _dataRepository.Read<atlas.Models.assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.Control)
                .ThenInclude(c => c.Control)
                .Include(x => x.Control).ThenInclude(c => c.Tests)
                .ThenInclude(t => t.ControlTestResults)
                .Where(t => t.MasterId == MasterAssessmentId)
                .OrderBy(s => s.Control.Control.SortId);

        return query;
    }

    /// <summary>
    /// Generates unsaved assessment copies of the template with id intId, one series per entry in
    /// strUserIds. It returns an empty list when the template does not exist. Nothing is added to
    /// the repository, so the caller decides whether to persist the preview.
    /// </summary>
    public async Task<List<assessments>> BatchRecurringPreview(int intId, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil, int intFrequency,
        string[] strUserIds, CancellationToken cancellationToken = default) {

        List<assessments> newAssessments = new List<assessments>();

        var assessment = await _dataRepository.Read<assessments>(null, cancellationToken).Where(e => e.Id == intId).FirstOrDefaultAsync(cancellationToken);

        if (assessment == null) return newAssessments;

        // Each user gets an independent series that restarts at dtStart. A user ID listed twice
        // yields two identical series.
        foreach (var user in strUserIds) {

            // for each userid, we need to build a new assessment per the repeat-sequence
            int sequence = 0; // start at 0 for first assessment, increment as we go
            DateTime currentStartDate = dtStart;
            DateTime currentEndDate = dtEnd;

            // Example: with frequency 7 and repeatUntil twenty days after dtStart, a series gets
            // entries starting at dtStart, +7 and +14 days. The next start, +21 days, fails this
            // test and ends the series.
            while (currentStartDate <= repeatUntil) {
                var current = new atlas.Models.assessments();
                // The first entry of each series keeps dtStart and dtEnd unchanged. Later entries
                // shift both dates by the same step, so every entry keeps the original duration.
                if (sequence > 0) {
                    DateTime previousStartDate = currentStartDate;
                    // Frequencies below 15 are read as a number of days. A value of 0 or less does
                    // not move the start forward, so the check after the branches ends the series.
                    if (intFrequency < 15)
                    {
                        currentStartDate = currentStartDate.AddDays(intFrequency);
                        currentEndDate = currentEndDate.AddDays(intFrequency);
                    }
                    else if (intFrequency < 365)
                    {
                        // Integer division turns days into whole months: 90 gives 3 months and 45
                        // gives 1. Values from 15 to 29 give 0 months, and the forward-progress
                        // check then stops the series after its first entry.
                        int monthsToAdd = intFrequency / 30;
                        currentStartDate = currentStartDate.AddMonths(monthsToAdd);
                        currentEndDate = currentEndDate.AddMonths(monthsToAdd);
                    }
                    else if (intFrequency == 365)
                    {
                        // Exactly 365 means a yearly step. Anything above 365 ends the series
                        // immediately, so such a series holds only its first entry.
                        currentStartDate = currentStartDate.AddYears(1);
                        currentEndDate = currentEndDate.AddYears(1);
                    }
                    else
                        break;  // in case someone sends a Frequency over 365, we would see an infinite loop without terminating the while loop

                    // a frequency that does not move the start date forward would repeat forever
                    if (currentStartDate <= previousStartDate)
                        break;
                }

                // prepare the assessment for the preview
                if (currentStartDate >= repeatUntil)
                    break;

                // A start date equal to repeatUntil was rejected just above, so every entry starts
                // strictly before repeatUntil. A dtStart at or after repeatUntil produces no
                // entries for that user.
                current.PlannedStart = currentStartDate;
                current.PlannedFinish = currentEndDate;
                current.OriginalPlannedFinish = currentEndDate;
                current.DateCreated = DateTime.UtcNow;
                // Audit fields and the tenant come from the current request context rather than
                // from the template, so copies belong to the caller's user and tenant.
                current.CreatedById = _requestContext.UserId;

                current.DateLastUpdated = DateTime.UtcNow;
                current.LastUpdatedById = _requestContext.UserId;

                current.Title = assessment.Title;
                // Result, compliance score and actual finish are reset, and the status is set to
                // "Scheduled". The schedule, lead assessor and parent and module links are carried
                // over from the template or the loop.
                current.OtherIdentifier = "";
                current.AssessmentType = assessment.AssessmentType;
                current.AssessmentResult = string.Empty;
                current.ActualFinish = null;
                current.AssessmentReport = assessment.AssessmentReport;
                current.LeadAssessorId = user;
                current.OrgId = assessment.OrgId;
                current.FacilityId = assessment.FacilityId;
                current.Status = "Scheduled";
                current.ParentId = assessment.ParentId;
                current.ParentModule = assessment.ParentModule;
                current.ComplianceScore = 0;
                current.Targets = assessment.Targets;
                current.AutomationInfo = assessment.AutomationInfo;
                current.Metadata = assessment.Metadata;
                current.AssessmentPlan = assessment.AssessmentPlan;
                current.OSCALSSPId = assessment.OSCALSSPId;
                current.OSCALComponentId = assessment.OSCALComponentId;
                current.ControlId = assessment.ControlId;
                current.RequirementId = assessment.RequirementId;
                current.SecurityPlanId = assessment.SecurityPlanId;
                current.ProjectId = assessment.ProjectId;
                current.SupplyChainId = assessment.SupplyChainId;
                current.PolicyId = assessment.PolicyId;
                current.ComponentId = assessment.ComponentId;
                current.IncidentId = assessment.IncidentId;
                current.TenantsId = _requestContext.TenantId;
                // Each copy is a freshly constructed object, so this gives every preview entry a
                // new GUID whenever the new object has no UUID of its own.
                if (String.IsNullOrEmpty(current.UUID))
                    current.UUID = Guid.NewGuid().ToString();

                // The counter only matters for telling the first entry apart from later ones. From
                // the second pass on, the date-shifting branch runs.
                sequence++;
                newAssessments.Add(current);
            }
        }

        return newAssessments;
    }
}
