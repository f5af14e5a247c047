/*
 * Answers security-plan dashboard and export questions with SQL scoped to one tenant, and creates
 * new plans. Each read method builds a parameterised raw query or stored-procedure call against
 * the repository's DbContext. Each one binds the current tenant from the request context, and EF
 * Core maps the result columns by name onto response models. The family and organizer breakdowns
 * filter control implementations by parent id and module, while the per-plan risk rollups page
 * through grouped rows. Create validates its input, stores a new record, writes an audit entry and
 * then links the re-read plan through TimeTravelService, in that order.
 */
using atlas.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace Atlas.Application.Services;

public sealed partial class SecurityPlanService : ISecurityPlanService
{
    /// <summary>
    /// Supplies the DbContext for every raw query here and is the store that Create saves through.
    /// </summary>
    private readonly IAtlasDataRepository _atlasDataRepository;

    private readonly IPortsProtocolsService _portsProtocolsService;
    private readonly IMapper _mapper;
    private readonly ILogger<SecurityPlanService> _logger;
    /// <summary>
    /// Captured once in the constructor. Its TenantId scopes every query, and its UserId stamps
    /// both creator and last updater on new plans.
    /// </summary>
    private readonly RequestContext _requestContext;
    private readonly IValidatorService _validatorService;
    private readonly IHistoryService _historyService;
    private readonly IIssueService _issueService;
    /// <summary>
    /// A different class with the same simple name in the atlas.Services namespace, so it is
    /// referenced fully qualified to keep it apart from this one.
    /// </summary>
    private readonly atlas.Services.SecurityPlanService _planBoardService;

    private readonly IAssessmentService _assessmentService;
    private readonly IControlImplementationService _controlImplementationService;
    private const string ClosedStatus = "Closed";
    private const string CancelledStatus = "Cancelled";
    /// <summary>
    /// Parameter names shared by the raw SQL strings below. Each must match a placeholder in the
    /// query text exactly, or SQL Server reports an undeclared variable.
    /// </summary>
    private const string ParamPage = "@Page";
    private const string ParamPageSize = "@PageSize";
    private const string ParamTenantId = "@TenantId";

    private const string ParamId = "@ID";
    private const string ParamModule = "@Module";

    /// <summary>
    /// The request context is taken out of the accessor here, so every later call sees the tenant
    /// and user present when the service was built.
    /// </summary>
    public SecurityPlanService(IAtlasDataRepository atlasDataRepository, IMapper mapper,
        ILogger<SecurityPlanService> logger,
        RequestContextAccessor requestContextAccessor, IValidatorService validatorService,
        IHistoryService historyService, IPortsProtocolsService portsProtocolsService,
        IAssessmentService assessmentService, IControlImplementationService controlImplementationService,
        IIssueService issueService, atlas.Services.SecurityPlanService planBoardService)
    {
        _atlasDataRepository = atlasDataRepository;
        _mapper = mapper;
        _logger = logger;
        // Reading RequestContext at construction rather than per call fixes tenant and user for
        // this instance's lifetime.
        _requestContext = requestContextAccessor.RequestContext;
        _validatorService = validatorService;
        _historyService = historyService;
        _portsProtocolsService = portsProtocolsService;
        _controlImplementationService = controlImplementationService;
        _issueService = issueService;
        _assessmentService = assessmentService;
        _planBoardService = planBoardService;
    }

    /// <summary>
    /// Counts one parent record's control implementations per control family and maturity level.
    /// For example, three AC controls at level 2 give the single row (AC, 2, 3). The join to
    /// SecurityControls supplies the family, and the ordering keeps each family's rows together.
    /// </summary>
    public async Task<ActionResult<List<FamilyMaturityResponseModel>>> ControlMaturityByFamilyAndOrganizer(int intParentId, string strModule)
    {
        // Column aliases must match the FamilyMaturityResponseModel property names, because
        // SqlQueryRaw maps result columns by name.
        var strSql = @"
                 SELECT sc.Family, ci.MaturityLevel, COUNT(*) AS Total
                  FROM ControlImplementation ci
                  JOIN SecurityControls sc ON sc.Id = ci.ControlID
                  WHERE ci.ParentId = @ID AND ci.ParentModule = @Module AND ci.TenantsId = @TenantId
                  GROUP BY sc.Family, ci.MaturityLevel
                  ORDER BY sc.Family, ci.MaturityLevel
              ";
        // Values travel as SqlParameters rather than being spliced into the string, so module text
        // is never parsed as SQL.
        SqlParameter[] sqlParameters =
        [
            new SqlParameter(ParamId, intParentId), new SqlParameter(ParamModule, strModule),
            new SqlParameter(ParamTenantId, _requestContext.TenantId)
        ];
        // The list converts implicitly into ActionResult. An empty list comes back when the parent
        // has no implementations in this tenant.
        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<FamilyMaturityResponseModel>(strSql, sqlParameters).ToListAsync();
    }

    /// <summary>
    /// Uses the same grouping as the maturity breakdown but keys on implementation status, giving
    /// one count per family and status pair.
    /// </summary>
    public async Task<ActionResult<List<FamilyStatusResponseModel>>> ControlStatusByFamilyAndOrganizer(int intParentId, string strModule)
    {
        var strSql = @"
                 SELECT sc.Family, ci.Status, COUNT(*) AS Total
                  FROM ControlImplementation ci
                  JOIN SecurityControls sc ON sc.Id = ci.ControlID
                  WHERE ci.ParentId = @ID AND ci.ParentModule = @Module AND ci.TenantsId = @TenantId
                  GROUP BY sc.Family, ci.Status
                  ORDER BY sc.Family, ci.Status
              ";
        SqlParameter[] sqlParameters =
        [
            new SqlParameter(ParamId, intParentId), new SqlParameter(ParamModule, strModule),
            new SqlParameter(ParamTenantId, _requestContext.TenantId)
        ];
        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<FamilyStatusResponseModel>(strSql, sqlParameters).ToListAsync();
    }

    /// <summary>
    /// Groups by the latest assessment result stored on each implementation. Implementations whose
    /// result is null are grouped together into one row with a null Result.
    /// </summary>
    public async Task<ActionResult<List<FamilyAssessmentResultResponseModel>>> ControlAssessmentResultByFamilyAndOrganizer(int intParentId, string strModule)
    {
        // Aliasing LastAssessmentResult to Result lets each row map onto the model's Result
        // property.
        var strSql = @"
                 SELECT sc.Family, ci.LastAssessmentResult AS Result, COUNT(*) AS Total
                  FROM ControlImplementation ci
                  JOIN SecurityControls sc ON sc.Id = ci.ControlID
                  WHERE ci.ParentId = @ID AND ci.ParentModule = @Module AND ci.TenantsId = @TenantId
                  GROUP BY sc.Family, ci.LastAssessmentResult
                  ORDER BY sc.Family, ci.LastAssessmentResult
              ";
        SqlParameter[] sqlParameters =
        [
            new SqlParameter(ParamId, intParentId), new SqlParameter(ParamModule, strModule),
            new SqlParameter(ParamTenantId, _requestContext.TenantId)
        ];
        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<FamilyAssessmentResultResponseModel>(strSql, sqlParameters).ToListAsync();
    }

    /// <summary>
    /// Totals maturity levels across all families for one parent. The level is returned as Title so
    /// the shared total model can carry it.
    /// </summary>
    public async Task<ActionResult<List<TotalQueryResponseModel>>> ControlMaturityByOrganizer(int intParentId, string strModule)
    {
        var strSql = @"
                 SELECT MaturityLevel AS Title, COUNT(*) AS Total
                  FROM ControlImplementation ci
                  WHERE ci.ParentId = @ID AND ci.ParentModule = @Module AND ci.TenantsId = @TenantId
                  GROUP BY MaturityLevel
                  ORDER BY MaturityLevel
              ";
        SqlParameter[] sqlParameters =
        [
            new SqlParameter(ParamId, intParentId), new SqlParameter(ParamModule, strModule),
            new SqlParameter(ParamTenantId, _requestContext.TenantId)
        ];
        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<TotalQueryResponseModel>(strSql, sqlParameters).ToListAsync();
    }

    /// <summary>
    /// Gathers eight counts for one security plan from the GetSSPExportConfig stored procedure
    /// through output parameters, then copies them into a response model.
    /// </summary>
    public async Task<SSPExportConfigResponseModel> CheckSSPExportConfig(int intParentId)
    {
        SqlParameter paramId = new SqlParameter(ParamId, intParentId);
        SqlParameter paramTenantId = new SqlParameter(ParamTenantId, _requestContext.TenantId);
        // The procedure fills these output parameters during execution, and they are read back
        // only after the await completes.
        SqlParameter IssueCount = new SqlParameter("@IssueCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter PoamCount = new SqlParameter("@PoamCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter ComponentCount = new SqlParameter("@ComponentCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter ControlCount = new SqlParameter("@ControlCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter AssetCount = new SqlParameter("@AssetCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter RiskCount = new SqlParameter("@RiskCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter ClassificationCount = new SqlParameter("@ClassificationCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        SqlParameter PortCount = new SqlParameter("@PortCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
        // Arguments are positional in the EXEC text, so their order must match the procedure's
        // parameter list. Adding a count means changing the string, the argument list and the
        // response model together.
        await _atlasDataRepository.GetDbContext().Database.ExecuteSqlRawAsync(
            "EXEC GetSSPExportConfig @ID, @TenantId, @IssueCount OUT, @PoamCount OUT, @ComponentCount OUT, @ControlCount OUT, @AssetCount OUT, @RiskCount OUT, @ClassificationCount OUT, @PortCount OUT", paramId, paramTenantId, IssueCount, PoamCount, ComponentCount, ControlCount, AssetCount, RiskCount, ClassificationCount, PortCount);

        // Each cast unboxes an output value. If the procedure leaves one unset, its Value is
        // DBNull and the cast throws InvalidCastException.
        var responseModel = new SSPExportConfigResponseModel
        {
            IssueCount = (int)IssueCount.Value,
            PoamCount = (int)PoamCount.Value,
            ComponentCount = (int)ComponentCount.Value,
            ControlCount = (int)ControlCount.Value,
            AssetCount = (int)AssetCount.Value,
            RiskCount = (int)RiskCount.Value,
            ClassificationCount = (int)ClassificationCount.Value,
            PortCount = (int)PortCount.Value
        };
        return responseModel;
    }

    /// <summary>
    /// Sums FutureCosts of the risks attached to each security plan in this tenant and returns one
    /// page, highest total first.
    /// </summary>
    public async Task<ActionResult<List<SumQueryResponseModel>>> AnnualLossExpectancyBySSP(int intPage, int intPageSize)
    {
        // The WHERE conditions on r keep only plans with at least one matching risk. Rows are
        // grouped per SystemName, so plans that share a name are added together.
        var strSql = @"
                  SELECT 
                      sp.SystemName AS Title,
                      SUM(r.FutureCosts) AS Total
                  FROM 
                      SecurityPlans sp
                  LEFT JOIN 
                      Risks r ON sp.ID = r.ParentId
                  WHERE
                      sp.[TenantsId] = @TenantId and r.ParentModule = 'securityplans' and r.[TenantsId] = @TenantId
                  GROUP BY 
                      sp.SystemName
                  ORDER BY 
                      Total DESC
                  OFFSET (@Page - 1) * @PageSize ROWS
                  FETCH NEXT @PageSize ROWS ONLY;
              ";
        // Page numbers are 1-based. Page 3 with size 10 skips (3-1)*10 = 20 rows and returns rows
        // 21 to 30. A page below 1 gives a negative offset, which SQL Server rejects.
        SqlParameter[] sqlParameters =
        [
            new SqlParameter(ParamPage, intPage), new SqlParameter(ParamPageSize, intPageSize),
            new SqlParameter(ParamTenantId, _requestContext.TenantId)
        ];
        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<SumQueryResponseModel>(strSql, sqlParameters).ToListAsync();
    }

    /// <summary>
    /// Counts each plan's risks in five fixed residual-risk buckets, paged in system-name order.
    /// Plans sharing a SystemName are combined into one row.
    /// </summary>
    public async Task<ActionResult<List<SSPResidualRiskResponseModel>>> ResidualRiskBySSP(int intPage, int intPageSize)
    {
        // COUNT skips NULLs, so each CASE counts only rows with its exact level, and a residual
        // risk spelled any other way lands in no bucket. The tenant filter is applied to the plan
        // side of the join.
        var strSql = @"
                SELECT
                    sp.SystemName,
                    COUNT(CASE WHEN r.ResidualRisk = 'Very Low' THEN 1 ELSE NULL END) AS VeryLowRiskCount,
                    COUNT(CASE WHEN r.ResidualRisk = 'Low' THEN 1 ELSE NULL END) AS LowRiskCount,
                    COUNT(CASE WHEN r.ResidualRisk = 'Moderate' THEN 1 ELSE NULL END) AS ModerateRiskCount,
                    COUNT(CASE WHEN r.ResidualRisk = 'High' THEN 1 ELSE NULL END) AS HighRiskCount,
                    COUNT(CASE WHEN r.ResidualRisk = 'Very High' THEN 1 ELSE NULL END) AS VeryHighRiskCount
                FROM
                    dbo.Risks r
                JOIN
                    dbo.SecurityPlans sp ON r.ParentId = sp.Id
                WHERE
                    r.ParentModule = 'securityplans' AND sp.[TenantsId] = @TenantId
                GROUP BY sp.SystemName
                ORDER BY sp.SystemName
                OFFSET (@Page - 1) * @PageSize ROWS
                FETCH NEXT @PageSize ROWS ONLY;
              ";
        SqlParameter[] sqlParameters =
        [
            new SqlParameter(ParamPage, intPage), new SqlParameter(ParamPageSize, intPageSize),
            new SqlParameter(ParamTenantId, _requestContext.TenantId)
        ];
        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<SSPResidualRiskResponseModel>(strSql, sqlParameters).ToListAsync();
    }

    /// <summary>
    /// Builds a new plan entity from the create model, filling tenant, both timestamps and creator
    /// from the request context rather than from the caller. A caller-supplied UUID is kept, and a
    /// null or empty one is replaced with a fresh GUID.
    /// </summary>
    public async Task<security_plans?> Create([FromBody] SecurityPlanCreateModel createModel, CancellationToken cancellationToken = default)
    {
        // Validate returns all its messages as one string. Anything other than an empty string
        // stops creation before any write happens.
        string strErrors = Validate(createModel);
        if (strErrors != string.Empty)
        {
            throw new ValidationException(strErrors);
        }
        // Create new record
        var newRecord = new security_plans
        {
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = !string.IsNullOrEmpty(createModel.UUID) ? createModel.UUID : Guid.NewGuid().ToString(),
            ParentId = createModel.ParentId,
            ParentModule = createModel.ParentModule,
            SystemName = createModel.SystemName,
            Version = createModel.Version,
            PlanInformationSystemSecurityOfficerId = createModel.PlanInformationSystemSecurityOfficerId,
            PlanAuthorizingOfficialId = createModel.PlanAuthorizingOfficialId,
            SystemOwnerId = createModel.SystemOwnerId,
            SystemSecurityManagerId = createModel.SystemSecurityManagerId,
            OtherIdentifier = createModel.OtherIdentifier,
            TrackingId = createModel.TrackingId,
            NetworkEnvironment = createModel.NetworkEnvironment,
            Confidentiality = createModel.Confidentiality,
            Integrity = createModel.Integrity,
            Availability = createModel.Availability,
            CategorizationJustification = createModel.CategorizationJustification,
            Status = createModel.Status,
            ExplanationForNonOperational = createModel.ExplanationForNonOperational,
            Description = createModel.Description,
            AuthorizationTerminationDate = createModel.AuthorizationTerminationDate,
            DateSubmitted = createModel.DateSubmitted,
            ApprovalDate = createModel.ApprovalDate,
            ExpirationDate = createModel.ExpirationDate,
            SystemType = createModel.SystemType,
            SystemUrl = createModel.SystemUrl,
            Purpose = createModel.Purpose,
            ConditionsOfApproval = createModel.ConditionsOfApproval,
            Environment = createModel.Environment,
            LawsAndRegulations = createModel.LawsAndRegulations,
            AuthorizationBoundary = createModel.AuthorizationBoundary,
            NetworkArchitecture = createModel.NetworkArchitecture,
            DataFlow = createModel.DataFlow,
            OverallCategorization = createModel.OverallCategorization,
            MaturityTier = createModel.MaturityTier,
            Users = createModel.Users,
            PrivilegedUsers = createModel.PrivilegedUsers,
            UsersMFA = createModel.UsersMFA,
            PrivilegedUsersMFA = createModel.PrivilegedUsersMFA,
            InternalUsers = createModel.InternalUsers,
            ExternalUsers = createModel.ExternalUsers,
            InternalUsersFuture = createModel.InternalUsersFuture,
            ExternalUsersFuture = createModel.ExternalUsersFuture,
            HVA = createModel.HVA,
            PracticeLevel = createModel.PracticeLevel,
            ProcessLevel = createModel.ProcessLevel,
            cmmcLevel = createModel.cmmcLevel,
            cmmcStatus = createModel.cmmcStatus,
            FacilityId = createModel.FacilityId,
            OrgId = createModel.OrgId,
            ExecutiveSummary = createModel.ExecutiveSummary,
            Recommendations = createModel.Recommendations,
            WizProjectId = createModel.WizProjectId,
            ServiceNowAssignmentGroup = createModel.ServiceNowAssignmentGroup,
            JiraProject = createModel.JiraProject,
            TenableGroup = createModel.TenableGroup,
            PrepOrgName = createModel.PrepOrgName,
            PrepAddress = createModel.PrepAddress,
            PrepOffice = createModel.PrepOffice,
            PrepCityState = createModel.PrepCityState,
            CspOrgName = createModel.CspOrgName,
            CspAddress = createModel.CspAddress,
            CspOffice = createModel.CspOffice,
            CspCityState = createModel.CspCityState,
            bModelSaaS = createModel.bModelSaaS,
            bModelPaaS = createModel.bModelPaaS,
            bModelIaaS = createModel.bModelIaaS,
            bModelOther = createModel.bModelOther,
            OtherModelRemarks = createModel.OtherModelRemarks,
            bDeployPublic = createModel.bDeployPublic,
            bDeployPrivate = createModel.bDeployPrivate,
            bDeployGov = createModel.bDeployGov,
            bDeployHybrid = createModel.bDeployHybrid,
            bDeployOther = createModel.bDeployOther,
            DeployOtherRemarks = createModel.DeployOtherRemarks,
            IdentityAssuranceLevel = createModel.IdentityAssuranceLevel,
            AuthenticationLevel = createModel.AuthenticationLevel,
            AuthenticatorAssuranceLevel = createModel.AuthenticatorAssuranceLevel,
            FederationAssuranceLevel = createModel.FederationAssuranceLevel,
            FedrampAuthorizationType = createModel.FedrampAuthorizationType,
            FedrampAuthorizationLevel = createModel.FedrampAuthorizationLevel,
            FedrampDateAuthorized = createModel.FedrampDateAuthorized,
            FedrampDateSubmitted = createModel.FedrampDateSubmitted,
            FedrampAuthorizationStatus = createModel.FedrampAuthorizationStatus,
            FedrampId = createModel.FedrampId,
            DitprId = createModel.DitprId,
            EmassId = createModel.EmassId,
            DefaultAssessmentDays = createModel.DefaultAssessmentDays,
            ComplianceSettingsId = createModel.ComplianceSettingsId,
        };

        security_plans newSecurityPlan = newRecord;
        // The save comes first, so the audit entry and the re-read below both work on the stored
        // plan.
        await _atlasDataRepository.AddOrUpdate(newSecurityPlan, cancellationToken);
        // Records a Create history event for the plan just saved, passing the same cancellation
        // token.
        await _historyService.CreateAuditLog(newSecurityPlan, IHistoryService.HistoryEventType.Create, cancellationToken);

        // Re-reads the plan by its Id. The result is passed on with the null-forgiving operator,
        // so a plan that cannot be read back would reach CreateLink as null.
        var planData = await Get(newSecurityPlan.Id, cancellationToken);
        // A TimeTravelService is built on each call over the same DbContext and request context,
        // so the link is written under the same tenant as the plan.
        var timeTravelService = new TimeTravelService(_atlasDataRepository.GetDbContext(), _requestContext);
        await timeTravelService.CreateLink(planData!, cancellationToken);

        // Returns the entity built here, not the re-read planData.
        return newSecurityPlan;
    }
}
