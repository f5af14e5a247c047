/*
 * Exposes one paged, filterable, sortable GraphQL list field per record type on the Querier root
 * type. Each field is gated by an [Authorize] role check and by a per-user query from
 * IRbacService. Every resolver follows the same two steps: it asks the RBAC service to build a
 * user-scoped query for its entity type, hands that to the repository's Read method, and returns
 * the resulting IQueryable without running it. HotChocolate's paging, projection, filtering and
 * sorting middleware then add their operators on top of that queryable, so client arguments narrow
 * or reshape the rows Read exposes rather than widen them. Both services are injected per call,
 * and the class keeps no state.
 */
namespace atlas.Graphql.GraphTypes;

using Atlas.Graphql;
using atlas.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Types;

/// <summary>
/// ExtendObjectType merges these resolvers into the existing object type named Querier instead of
/// declaring a new one. HotChocolate drops the Get prefix from resolver names, so GetAssessments
/// appears as the field assessments. The class has no fields, so no request data is kept on the
/// instance between calls.
/// </summary>
[ExtendObjectType("Querier")]
public sealed class RbacEnforcedQuery 
{
    /// <summary>
    /// Roles in Authorize is satisfied when the caller holds any one of the listed roles, not all
    /// of them. The middleware attributes follow the order paging, projection, filtering, sorting
    /// that HotChocolate expects, and every resolver below repeats that order. IncludeTotalCount
    /// adds a totalCount to the page, which is counted over the filtered query rather than just the
    /// current page.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "AssessmentUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<assessments> GetAssessments(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        // Passing default gives the service a token that never signals cancellation, so an aborted
        // request does not interrupt this call. The generic argument selects which entity's
        // user-scoped query is built, and it must match the type given to Read on the next line.
        var query = rbacService.FindByUser<assessments>(cancellationToken: default);
        // The returned IQueryable is not enumerated here. HotChocolate runs it only after
        // composing the client's where, order, selection and skip/take onto it, so the database
        // query combines the RBAC scope with the client arguments.
        return context.Read<assessments>(query);
    }

    /// <summary>
    /// Asset access admits AssetUser where the assessment fields admit AssessmentUser. Otherwise
    /// the role set and the middleware stack are the same as in GetAssessments.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "AssetUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<assets> GetAssets(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        // The same two-step scoping as in GetAssessments, applied to the assets entity type.
        var query = rbacService.FindByUser<assets>(cancellationToken: default);
        return context.Read<assets>(query);
    }

    /// <summary>
    /// Assessment plans use exactly the role list that GetAssessments uses, so a role change meant
    /// for assessments may need to be mirrored here.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "AssessmentUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<AssessmentPlan> GetAssessmentPlans(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<AssessmentPlan>(cancellationToken: default);
        return context.Read<AssessmentPlan>(query);
    }

    /// <summary>
    /// SecurityPlanUser is the role-specific entry for this field. It also appears on controls,
    /// catalogues, evidence and components.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles =
        [
            "Administrator",
            "GeneralUser",
            "Manager",
            "SecurityPlanUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<security_plans> GetSecurityPlans(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<security_plans>(cancellationToken: default);
        return context.Read<security_plans>(query);
    }

    /// <summary>
    /// Maintainer is listed only here and on GetCatalogues, so that role can read controls and
    /// catalogues but none of the other fields in this class.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles =
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "SecurityPlanUser",
            "Maintainer",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<security_controls> GetSecurityControls(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<security_controls>(cancellationToken: default);
        return context.Read<security_controls>(query);
    }

    /// <summary>
    /// The field name becomes supplyChain in singular form, following the method name.
    /// SupplyChainUser also grants access to evidence and incidents.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "SupplyChainUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SupplyChain> GetSupplyChain(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<SupplyChain>(cancellationToken: default);
        return context.Read<SupplyChain>(query);
    }

    /// <summary>
    /// Authorize with no roles only requires an authenticated caller. Any signed-in user reaches
    /// this field, and the rows they see are then limited only by the RBAC query.
    /// </summary>
    [RbacEnforced]
    [Authorize()]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SupplyChainRisk> GetSupplyChainRisk(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<SupplyChainRisk>(cancellationToken: default);
        return context.Read<SupplyChainRisk>(query);
    }

    /// <summary>
    /// This field has the same role-free Authorize as GetSupplyChainRisk, so row visibility rests
    /// on what FindByUser returns for workflowInstanceSteps.
    /// </summary>
    [RbacEnforced]
    [Authorize()]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowInstanceSteps> GetWorkFlowInstanceSteps(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<workflowInstanceSteps>(cancellationToken: default);
        return context.Read<workflowInstanceSteps>(query);
    }

    /// <summary>
    /// This is also authentication-only. The field surfaces as workFlowTemplate, keeping the
    /// capital F from the method name.
    /// </summary>
    [RbacEnforced]
    [Authorize()]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowTemplate> GetWorkFlowTemplate(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<workflowTemplate>(cancellationToken: default);
        return context.Read<workflowTemplate>(query);
    }

    /// <summary>
    /// This is the last of the four fields guarded by a bare Authorize; the rest of the file lists
    /// explicit roles.
    /// </summary>
    [RbacEnforced]
    [Authorize()]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowTemplateSteps> GetWorkFlowTemplateSteps(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<workflowTemplateSteps>(cancellationToken: default);
        return context.Read<workflowTemplateSteps>(query);
    }

    /// <summary>
    /// CaseUser appears only on this field.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "CaseUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Cases> GetCases(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Cases>(cancellationToken: default);
        return context.Read<Cases>(query);
    }

    /// <summary>
    /// DataCallUser appears only on this field, so that role cannot read any other list exposed
    /// here.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "DataCallUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<datacalls> GetDataCalls(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<datacalls>(cancellationToken: default);
        return context.Read<datacalls>(query);
    }

    /// <summary>
    /// Manager is absent from this role list, unlike every other explicit list in this class, so a
    /// caller whose only role is Manager is refused this field.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles =
        [
            "Administrator",
            "GeneralUser",
            "SecurityPlanUser",
            "Maintainer",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<catalogues> GetCatalogues(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<catalogues>(cancellationToken: default);
        return context.Read<catalogues>(query);
    }

    /// <summary>
    /// ExceptionUser appears only on this field.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "ExceptionUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<exceptions> GetExceptions(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<exceptions>(cancellationToken: default);
        return context.Read<exceptions>(query);
    }

    /// <summary>
    /// Evidence has one of the widest role lists, admitting SecurityPlanUser, AssessmentUser and
    /// SupplyChainUser alongside the shared roles. Holding any one of them is enough.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles =
        [
            "Administrator",
            "GeneralUser",
            "Manager",
            "SecurityPlanUser",
            "AssessmentUser",
            "SupplyChainUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Evidence> GetEvidence(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Evidence>(cancellationToken: default);
        return context.Read<Evidence>(query);
    }

    /// <summary>
    /// Incidents admit IncidentUser plus AssessmentUser and SupplyChainUser, so those two roles
    /// reach both evidence and incidents.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "IncidentUser",
            "AssessmentUser",
            "SupplyChainUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<incidents> GetIncidents(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<incidents>(cancellationToken: default);
        return context.Read<incidents>(query);
    }


    /// <summary>
    /// InterconnectUser appears only on this field.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "InterconnectUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Interconnections> GetInterconnections(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Interconnections>(cancellationToken: default);
        return context.Read<Interconnections>(query);
    }

    /// <summary>
    /// RiskUser grants this field only. Supply chain risk is separately open to any authenticated
    /// user through GetSupplyChainRisk.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "RiskUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<risks> GetRisks(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<risks>(cancellationToken: default);
        return context.Read<risks>(query);
    }

    /// <summary>
    /// Components share SecurityPlanUser with security plans and controls, but Maintainer is not
    /// listed here.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "SecurityPlanUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Components> GetComponents(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Components>(cancellationToken: default);
        return context.Read<Components>(query);
    }

    /// <summary>
    /// PolicyUser appears only on this field.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "PolicyUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<policies> GetPolicies(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<policies>(cancellationToken: default);
        return context.Read<policies>(query);
    }

    /// <summary>
    /// The method is plural but returns the Requirement entity type, and the exposed field is
    /// requirements.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "RequirementUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Requirement> GetRequirements(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Requirement>(cancellationToken: default);
        return context.Read<Requirement>(query);
    }

    /// <summary>
    /// ThreatUser also unlocks GetThreatModels, which has an identical role list.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "ThreatUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<threats> GetThreats(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<threats>(cancellationToken: default);
        return context.Read<threats>(query);
    }

    /// <summary>
    /// Threat models use the same roles as threats, so changing one list without the other splits
    /// access between the two fields.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "ThreatUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ThreatModel> GetThreatModels(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<ThreatModel>(cancellationToken: default);
        return context.Read<ThreatModel>(query);
    }
    
    /// <summary>
    /// IssueUser is shared with GetCausalAnalyses, whose role list is identical.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "IssueUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<issues> GetIssues(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<issues>(cancellationToken: default);
        return context.Read<issues>(query);
    }

    /// <summary>
    /// This field reuses the issue roles, so any caller able to list issues can also list causal
    /// analyses, subject to the RBAC query.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "IssueUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CausalAnalysis> GetCausalAnalyses(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<CausalAnalysis>(cancellationToken: default);
        return context.Read<CausalAnalysis>(query);
    }

    /// <summary>
    /// ProjectUser appears only on this field.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "ProjectUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<projects> GetProjects(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<projects>(cancellationToken: default);
        return context.Read<projects>(query);
    }

    /// <summary>
    /// ProgramUser also grants GetCapabilities, which has the same role list.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "ProgramUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Programs> GetPrograms(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Programs>(cancellationToken: default);
        return context.Read<Programs>(query);
    }
    
    /// <summary>
    /// This field has the same role set as programs. Like every other resolver here, it returns the
    /// repository's queryable and leaves paging and filtering to the middleware.
    /// </summary>
    [RbacEnforced]
    [Authorize(Roles = 
        [
            "Administrator", 
            "GeneralUser", 
            "Manager", 
            "ProgramUser",
            "ReadOnly"
        ])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Capabilities> GetCapabilities(
        [Service] IAtlasDataRepository context,
        [Service] IRbacService rbacService
    ) {
        var query = rbacService.FindByUser<Capabilities>(cancellationToken: default);
        return context.Read<Capabilities>(query);
    }
}
