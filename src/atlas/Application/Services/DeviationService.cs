/*
 * Manages deviation records in the data repository and keeps the parent issue's summary fields in
 * step with them. Create and Update copy a DeviationCreateModel onto a Deviations entity, stamp
 * audit fields from the request context, save it, and then rewrite the parent issue's
 * FalsePositive, OperationalRequirement, RiskAdjustment and related fields from that same model.
 * Delete clears those issue fields before it removes the deviation. The read methods look
 * deviations up by id, by parent issue or by security plan, and one export method also copies each
 * deviation's parent issue into an IssueUpdateModel by reflection.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Logging;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Atlas.Application.Services;

public sealed class DeviationService : IDeviationService
{
    /// <summary>
    /// The status and flag values below are compared by exact, case-sensitive string equality in
    /// the switch expressions, so a stored "approved" matches none of them.
    /// </summary>
    private const string Yes = "Yes";
    private const string No = "No";
    private const string Pending = "Pending";
    private const string Approved = "Approved";
    private const string Rejected = "Rejected";
    private const string Withdrawn = "Withdrawn";
    private const string NA = "N/A";
  

    private readonly RepositoryContracts.IAtlasDataRepository _dataRepository;
    private readonly ILogger<DeviationService> _logger;
    /// <summary>
    /// The request context is read once, in the constructor, and supplies TenantId and UserId for
    /// the tenant and audit fields that Create and Update write.
    /// </summary>
    private readonly RequestContext _requestContext;
    private readonly Application.Interfaces.IFileStorageService _fileStorageService;
    private readonly Application.Interfaces.ITagService _tagService;
    private readonly Application.Interfaces.ITagMappingService _tagMappingService;

  

    public DeviationService(
        RepositoryContracts.IAtlasDataRepository dataRepository,
        RequestContextAccessor requestContextAccessor,
        ILogger<DeviationService> logger,
        Application.Interfaces.IFileStorageService fileStorageService,
        Application.Interfaces.ITagService tagService,
        Application.Interfaces.ITagMappingService tagMappingService)
    {
        _dataRepository = dataRepository;
        _requestContext = requestContextAccessor.RequestContext;
        _logger = logger;
        _fileStorageService = fileStorageService;
        _tagService = tagService;
        _tagMappingService = tagMappingService;
    }

    /// <summary>
    /// Returns the deviation with the given id, or null when none exists. Export runs the same
    /// query.
    /// </summary>
    public async Task<Deviations> Find(int id)
    {
        var result = await _dataRepository.Read<Deviations>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync();

        return result is null ? null : result;
    }
    
    /// <summary>
    /// Returns the display names of the issue's stored files whose Id equals the ParentId of a
    /// mapping for the tag named "deviation". The result is an empty list when that tag or its
    /// mappings are absent.
    /// </summary>
    public async Task<List<string>> GetAttachmentsByIssue(int issueId)
    {
        // A default token can never be cancelled, so the tag lookups below always run to
        // completion.
        CancellationToken cancellationToken = new CancellationToken();
        var tag = await _tagService.FindByName("deviation", cancellationToken);
        List<string> _fileList = new List<string>();
        if (tag != null)
        {
            List<TagsMapping> _tagList = await _tagMappingService.FindByTagId(tag.Id , cancellationToken);
            if(_tagList != null)
            {
                IEnumerable<atlas.Models.files> files = await _fileStorageService.GetFiles(issueId, "issues");
                foreach (var file in files)
                {
                    foreach (var tagged in _tagList)
                    { if (tagged.ParentId.ToString() == file.Id) {
                            _fileList.Add(file.TrustedDisplayName);
                        }
                    }
                }
            }
        }
        return _fileList;
    }
    /// <summary>
    /// Returns the first deviation whose ParentIssueId equals issueId, or null. No ordering is
    /// applied, so if an issue has several deviations, which one comes back is up to the database.
    /// </summary>
    public async Task<Deviations> GetByIssue(int issueId)
    {
      

        var result = await _dataRepository.Read<Deviations>()
            .Where(x => x.ParentIssueId == issueId)

            .FirstOrDefaultAsync();

        return result;
    }

    public async Task<List<Deviations>> GetBySecurityPlan(int spId)
    {
        // Loads the parent issue and its security plan with each deviation so the filter can reach
        // the plan id and callers can read both without further queries.
        var result = await _dataRepository.Read<Deviations>().Include(d => d.ParentIssue).
            ThenInclude(i => i.SecurityPlan).Where(d => d.ParentIssue.SecurityPlan.Id == spId).ToListAsync();
        return result;
    }
    /// <summary>
    /// Creates a deviation from the model and then rewrites the parent issue's summary. It returns
    /// null without saving anything when the model is null.
    /// </summary>
    public async Task<Deviations> Create(DeviationCreateModel dev)
    {
        if (dev is null)
        {
            return null;
        }
        // An empty status defaults to "Pending" and an empty AutoApproved to "No". The model
        // itself is changed, so UpdateIssueDeviationSummary also sees these defaults.
        if (string.IsNullOrEmpty(dev.DeviationStatus))
        {
            dev.DeviationStatus = Pending;
        }
        if (string.IsNullOrEmpty(dev.AutoApproved))
        {
            dev.AutoApproved = No;
        }

        // A fresh UUID, submission time and creation time are set here; TenantsId, CreatedById and
        // LastUpdatedById all come from the current request context.
        Deviations newDev = new Deviations
        {
            UUID = Guid.NewGuid().ToString(),
            IsPublic = dev.IsPublic,
            DeviationType = dev.DeviationType,
            DeviationStatus = dev.DeviationStatus,
            AutoApproved = dev.AutoApproved,
            RequestedImpactRating = dev.RequestedImpactRating,
            DateSubmitted = DateTime.UtcNow,
            Rationale = dev.Rationale,
            EvidenceDescription = dev.EvidenceDescription,
            EvidenceAttachments = dev.EvidenceAttachments,
            OperationalImpacts = dev.OperationalImpacts,
            RiskJustification = dev.RiskJustification,

            TmpExploitCodeMaturity = dev.TmpExploitCodeMaturity,
            TmpRemediationLevel = dev.TmpRemediationLevel,
            TmpReportConfidence = dev.TmpReportConfidence,
            EnvConfidentiality = dev.EnvConfidentiality,
            EnvIntegrity = dev.EnvIntegrity,
            EnvAvailability = dev.EnvAvailability,
            EnvAttackVector = dev.EnvAttackVector,
            EnvAttackComplexity = dev.EnvAttackComplexity,
            EnvPrivilegesRequired = dev.EnvPrivilegesRequired,
            EnvUserInteraction = dev.EnvUserInteraction,
            EnvScope = dev.EnvScope,
            EnvModConfidentiality = dev.EnvModConfidentiality,
            EnvModIntegrity = dev.EnvModIntegrity,
            EnvModAvailability = dev.EnvModAvailability,            
            VulnerabilityId = dev.VulnerabilityId,
            BaseScore = dev.BaseScore,
            TemporalScore = dev.TemporalScore,
            EnvironmentalScore = dev.EnvironmentalScore,

            EnvAttackVectorExplanation = dev.EnvAttackVectorExplanation,
            EnvAttackComplexityExplanation = dev.EnvAttackComplexityExplanation,
            EnvPrivilegesRequiredExplanation = dev.EnvPrivilegesRequiredExplanation,
            EnvUserInteractionExplanation = dev.EnvUserInteractionExplanation,
            EnvConfidentialityExplanation = dev.EnvConfidentialityExplanation,
            EnvIntegrityExplanation = dev.EnvIntegrityExplanation,
            EnvAvailabilityExplanation = dev.EnvAvailabilityExplanation,

            TmpExploitCodeMaturityExplanation = dev.TmpExploitCodeMaturityExplanation,
            TmpRemediationLevelExplanation = dev.TmpRemediationLevelExplanation,
            TmpReportConfidenceExplanation = dev.TmpReportConfidenceExplanation,
            baseSeverity = dev.baseSeverity,
            TemporalSeverity = dev.TemporalSeverity,
            EnvironmentalSeverity = dev.EnvironmentalSeverity,
            FinalVectorString = dev.FinalVectorString,
            RawResults = dev.RawResults,
            OverallRiskReductionExplanation = dev.OverallRiskReductionExplanation,           
            AdditionalInformation = dev.AdditionalInformation,
            ParentIssueId = dev.ParentIssueId,
            OtherIdentifier = dev.OtherIdentifier,

            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
        };
        await _dataRepository.AddOrUpdate(newDev);
        // The record is saved first so that its Id can be used. When no OtherIdentifier was
        // supplied, it becomes "DR-" plus the Id (Id 42 gives "DR-42") and a second save stores
        // it.
        if (string.IsNullOrEmpty(newDev.OtherIdentifier))
        {
            newDev.OtherIdentifier = "DR-" + newDev.Id.ToString();
            await _dataRepository.AddOrUpdate(newDev);
        }
        await UpdateIssueDeviationSummary(dev);

        return newDev;
    }

    /// <summary>
    /// Overwrites every listed field of the stored deviation with the model's values, nulls
    /// included, and returns null when the model or the record is missing. Unlike Create, no
    /// defaults are applied to status or AutoApproved, and OtherIdentifier is copied as given.
    /// </summary>
    public async Task<Deviations> Update(int id, DeviationCreateModel dev)
    {
        if (dev is null)
        {
            return null;
        }

        Deviations newDev = await _dataRepository.ReadRecordForUpdate<Deviations>(id);
        if (newDev is null)
        {
            return null;
        }
        newDev.IsPublic = dev.IsPublic;
        newDev.DeviationType = dev.DeviationType;
        newDev.DeviationStatus = dev.DeviationStatus;
        newDev.AutoApproved = dev.AutoApproved;
        newDev.RequestedImpactRating = dev.RequestedImpactRating;
        // DateSubmitted is reset to now on every update. UUID, TenantsId, DateCreated and
        // CreatedById are left as stored.
        newDev.DateSubmitted = DateTime.UtcNow;
        newDev.Rationale = dev.Rationale;
        newDev.EvidenceDescription = dev.EvidenceDescription;
        newDev.EvidenceAttachments = dev.EvidenceAttachments;
        newDev.OperationalImpacts = dev.OperationalImpacts;
        newDev.RiskJustification = dev.RiskJustification;

        newDev.TmpExploitCodeMaturity = dev.TmpExploitCodeMaturity;
        newDev.TmpRemediationLevel = dev.TmpRemediationLevel;
        newDev.TmpReportConfidence = dev.TmpReportConfidence;
        newDev.EnvConfidentiality = dev.EnvConfidentiality;
        newDev.EnvIntegrity = dev.EnvIntegrity;
        newDev.EnvAvailability = dev.EnvAvailability;
        newDev.EnvAttackVector = dev.EnvAttackVector;
        newDev.EnvAttackComplexity = dev.EnvAttackComplexity;
        newDev.EnvPrivilegesRequired = dev.EnvPrivilegesRequired;
        newDev.EnvUserInteraction = dev.EnvUserInteraction;
        newDev.EnvScope = dev.EnvScope;
        newDev.EnvModConfidentiality = dev.EnvModConfidentiality;
        newDev.EnvModIntegrity = dev.EnvModIntegrity;
        newDev.EnvModAvailability = dev.EnvModAvailability;       
        newDev.VulnerabilityId = dev.VulnerabilityId;
        newDev.BaseScore = dev.BaseScore;
        newDev.TemporalScore = dev.TemporalScore;
        newDev.EnvironmentalScore = dev.EnvironmentalScore;

        newDev.EnvAttackVectorExplanation = dev.EnvAttackVectorExplanation;
        newDev.EnvAttackComplexityExplanation = dev.EnvAttackComplexityExplanation;
        newDev.EnvPrivilegesRequiredExplanation = dev.EnvPrivilegesRequiredExplanation;
        newDev.EnvUserInteractionExplanation = dev.EnvUserInteractionExplanation;
        newDev.EnvConfidentialityExplanation = dev.EnvConfidentialityExplanation;
        newDev.EnvIntegrityExplanation = dev.EnvIntegrityExplanation;
        newDev.EnvAvailabilityExplanation = dev.EnvAvailabilityExplanation;

        newDev.TmpExploitCodeMaturityExplanation = dev.TmpExploitCodeMaturityExplanation;
        newDev.TmpRemediationLevelExplanation = dev.TmpRemediationLevelExplanation;
        newDev.TmpReportConfidenceExplanation = dev.TmpReportConfidenceExplanation;
        newDev.baseSeverity = dev.baseSeverity;
        newDev.TemporalSeverity = dev.TemporalSeverity;
        newDev.EnvironmentalSeverity = dev.EnvironmentalSeverity;
        newDev.FinalVectorString = dev.FinalVectorString;
        newDev.RawResults = dev.RawResults;
        newDev.OverallRiskReductionExplanation = dev.OverallRiskReductionExplanation;
      
        newDev.AdditionalInformation = dev.AdditionalInformation;

        newDev.ParentIssueId = dev.ParentIssueId;
        newDev.OtherIdentifier = dev.OtherIdentifier;

        newDev.DateLastUpdated = DateTime.UtcNow;
        newDev.LastUpdatedById = _requestContext.UserId;

        await _dataRepository.AddOrUpdate(newDev);

        // The summary is rebuilt for the issue named in the incoming model, that is, the
        // ParentIssueId just assigned.
        await UpdateIssueDeviationSummary(dev);

        return newDev;
    }

    /// <summary>
    /// Clears the parent issue's deviation summary and saves it, then deletes the deviation and
    /// returns the deleted entity. It returns null when no deviation has that id.
    /// </summary>
    public async Task<Deviations> Delete(int id)
    {
        var dev = await _dataRepository.ReadRecordForUpdate<Deviations>(id);
        if (dev is null)
        {
            return null;
        }

        // When the parent issue cannot be found, only the deviation is deleted.
        var issue = await _dataRepository.Read<issues>().FirstOrDefaultAsync(x => x.Id == dev.ParentIssueId);
        if (issue is not null)
        {
            ResetIssueDeviationSummary(issue);
            await _dataRepository.AddOrUpdate(issue);
        }

        await _dataRepository.Delete(dev);

        return dev;
    }

    /// <summary>
    /// Rebuilds the issue's deviation fields from the single model passed in. It does nothing when
    /// the parent issue does not exist.
    /// </summary>
    private async Task UpdateIssueDeviationSummary(DeviationCreateModel createModel)
    {
        // Gather deviations for this issue and update the issue record. FP, RA and OR
        var issue = await _dataRepository.Read<issues>().FirstOrDefaultAsync(x => x.Id == createModel.ParentIssueId);
        if (issue is null)
        {
            return;
        }
        // Every flag is reset to "No" first, so the fields that the matched DeviationType does not
        // set stay "No". A status outside the listed values falls to the "_" arm, which keeps that
        // reset "No".
        ResetIssueDeviationSummary(issue);
        switch (createModel.DeviationType)
        {
            // Type names must match exactly. For example, "RA & OR" with status "Approved" sets
            // RiskAdjustment and OperationalRequirement to "Yes" and leaves FalsePositive "No",
            // while "Pending" copies "Pending" through. An unknown type changes no flag.
            case "False Positive (FP)":
                issue!.FalsePositive = createModel.DeviationStatus switch
                {
                    Approved => Yes,
                    Pending => Pending,
                    Rejected or Withdrawn or NA => No,
                    _ => issue.FalsePositive
                };
                break;
            case "Operational Requirements (OR)":
                issue!.OperationalRequirement = createModel.DeviationStatus switch
                {
                    Approved => Yes,
                    Pending => Pending,
                    Rejected or Withdrawn or NA => No,
                    _ => issue.OperationalRequirement
                };
                break;
            case "Risk Adjustment (RA)":
                issue!.RiskAdjustment = createModel.DeviationStatus switch
                {
                    Approved => Yes,
                    Pending => Pending,
                    Rejected or Withdrawn or NA => No,
                    _ => issue.RiskAdjustment
                };
                break;
            case "RA & OR":
                issue!.RiskAdjustment = createModel.DeviationStatus switch
                {
                    Approved => Yes,
                    Pending => Pending,
                    Rejected or Withdrawn or NA => No,
                    _ => issue.RiskAdjustment
                };
                issue.OperationalRequirement = createModel.DeviationStatus switch
                {
                    Approved => Yes,
                    Pending => Pending,
                    Rejected or Withdrawn or NA => No,
                    _ => issue.OperationalRequirement
                };
                break;
            default:
                break;
        }
        issue.DeviationRationale = createModel.Rationale;
        // KEVList is "Yes" only when the temporal exploit code maturity is exactly "E:F"; any
        // other value, null included, gives "No".
        issue.KEVList = createModel.TmpExploitCodeMaturity == "E:F" ? Yes : No;
        issue.AutoApproved = createModel.AutoApproved;
        issue.AdjustedRiskRating = createModel.RequestedImpactRating;
        issue.BasisForAdjustment = createModel.RiskJustification;
        await _dataRepository.AddOrUpdate(issue);
    }

    /// <summary>
    /// Sets the issue's deviation fields to their empty state: each flag becomes "No" and each text
    /// field an empty string. It does not save; the caller must do that.
    /// </summary>
    private static void ResetIssueDeviationSummary(issues issue)
    {
        issue.FalsePositive = No;
        issue.OperationalRequirement = No;
        issue.AutoApproved = No;
        issue.KEVList = No;
        issue.RiskAdjustment = No;
        issue.DeviationRationale = "";
        issue.BasisForAdjustment = "";
        issue.AdjustedRiskRating = "";
    }

    /// <summary>
    /// Identical query to Find: returns the deviation with this id, or null.
    /// </summary>
    public async Task<Deviations> Export(int id)
    {

        var result = await _dataRepository.Read<Deviations>()
            .Where(x => x.Id == id)

            .FirstOrDefaultAsync();

        return result;
    }

    /// <summary>
    /// Returns the deviations attached to any issue that GetAllPOAMsByGrandparent reports under the
    /// security plan. It also returns, in the same order, a copy of each deviation's parent issue
    /// as an IssueUpdateModel. The issue service is passed in per call, through [FromServices],
    /// rather than held as a field.
    /// </summary>
    public async Task<(List<Deviations> FullList, List<Atlas.Application.Models.IssueUpdateModel> PatchList)> GetBySecurityPlanForExport([FromServices] IIssueService issueService, int spId)
    {

        var issueList = await issueService.GetAllPOAMsByGrandparent(spId, "securityplans", CancellationToken.None);

        // The ids are cast to int? so the array is int?[], the element type the query's Contains
        // compares ParentIssueId against.
        var issueIds = issueList
            .Select(r => r.Id)
            .Cast<int?>()
            .ToArray();

        var result = await _dataRepository.Read<Deviations>()
            .Include(d => d.ParentIssue)
            .ThenInclude(i => i.SecurityPlan)
            .Where(dev => issueIds.Contains(dev.ParentIssueId))
            .ToListAsync();

        // One model is built per deviation, so an issue with two deviations appears twice in the
        // patch list.
        var conversion = result.Select(d => {
            var model = d.ParentIssue;
            var newModel = new Atlas.Application.Models.IssueUpdateModel();
            // Each writable IssueUpdateModel property is filled from the readable issue property
            // of the same name. Properties with no such counterpart keep their defaults, and a
            // same-named pair whose types cannot be assigned makes SetValue throw.
            foreach (var prop in typeof(Atlas.Application.Models.IssueUpdateModel).GetProperties())
            {
                var sourceProp = model.GetType().GetProperty(prop.Name);
                if (sourceProp != null && sourceProp.CanRead && prop.CanWrite)
                {
                    prop.SetValue(newModel, sourceProp.GetValue(model));
                }
            }
            return newModel;
        }).ToList();

        return (result, conversion);
    }

   
}
