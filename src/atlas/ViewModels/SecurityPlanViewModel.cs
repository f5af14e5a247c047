/*
 * Two shapes of a security plan record with no behaviour of their own. SecurityPlanCreateModel
 * carries what is entered for a plan: system details, the ids of four role holders, impact
 * ratings, dates, outside-tool identifiers, user counts, cloud model and deployment flags,
 * assurance levels and authorization details. SecurityPlanViewModel mirrors most of these. It adds
 * a name beside each role-holder id, facility and organization names, and audit fields for who
 * created and last changed the plan and when.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels;

public class SecurityPlanCreateModel
{
    public int Id { get; set; }
    public string? UUID { get; set; }
    public string? SystemName { get; set; }
    public string? Version { get; set; }
    /// <summary>
    /// These four fields hold only user ids, not names.
    /// </summary>
    public string? PlanInformationSystemSecurityOfficerId { get; set; }
    public string? PlanAuthorizingOfficialId { get; set; }
    public string? SystemOwnerId { get; set; }
    public string? SystemSecurityManagerId { get; set; }
    public string? OtherIdentifier { get; set; }
    /// <summary>
    /// Confidentiality, Integrity and Availability are free text with no fixed set of ratings
    /// enforced here. OverallCategorization is stored on its own rather than derived from them.
    /// </summary>
    public string? Confidentiality { get; set; }
    public string? Integrity { get; set; }
    public string? Availability { get; set; }
    public string? CategorizationJustification { get; set; }
    public string? Status { get; set; }
    /// <summary>
    /// Holds text explaining a non-operational state; nothing in this class ties it to the value of
    /// Status.
    /// </summary>
    public string? ExplanationForNonOperational { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// All three dates are nullable, so a plan can exist before submission or approval; their order
    /// is not checked here.
    /// </summary>
    public DateTime? DateSubmitted { get; set; }
    public DateTime? ApprovalDate { get; set; }
    public DateTime? ExpirationDate { get; set; }
    public string? SystemType { get; set; }
    public string? SystemUrl { get; set; }
    public string? Purpose { get; set; }
    public string? ConditionsOfApproval { get; set; }
    public string? Environment { get; set; }
    public string? LawsAndRegulations { get; set; }
    public string? AuthorizationBoundary { get; set; }
    public string? NetworkArchitecture { get; set; }
    public string? DataFlow { get; set; }
    public string? OverallCategorization { get; set; }
    public string? MaturityTier { get; set; }
    /// <summary>
    /// The next four strings are identifiers in outside tools, kept as plain text.
    /// </summary>
    public string? WizProjectId { get; set; }
    public string? ServiceNowAssignmentGroup { get; set; }
    public string? JiraProject { get; set; }
    public string? TenableGroup { get; set; }
    /// <summary>
    /// FacilityId and OrgId are optional links. ParentId with ParentModule names the owning record,
    /// and ParentId reads 0 when unset.
    /// </summary>
    public int? FacilityId { get; set; }
    public int? OrgId { get; set; }
    public int ParentId { get; set; }
    public string? ParentModule { get; set; }
    /// <summary>
    /// User counts are plain ints that default to 0. No range or relation is enforced, so, for
    /// example, UsersMFA is not checked against Users.
    /// </summary>
    public int Users { get; set; }
    public int PrivilegedUsers { get; set; }
    public int UsersMFA { get; set; }
    public int PrivilegedUsersMFA { get; set; }
    public int InternalUsers { get; set; }
    public int ExternalUsers { get; set; }
    public int InternalUsersFuture { get; set; }
    public int ExternalUsersFuture { get; set; }
    public bool HVA { get; set; }
    public string? PracticeLevel { get; set; }
    public string? ProcessLevel { get; set; }
    public string? cmmcLevel { get; set; }
    public string? cmmcStatus { get; set; }
    /// <summary>
    /// Initialized to false, so a new plan is not public unless set.
    /// </summary>
    public bool IsPublic { get; set; } = false;

    public string? ExecutiveSummary { get; set; }
    public string? Recommendations { get; set; }

    /// <summary>
    /// The Prep fields and the Csp fields each describe an organization in four free-text parts.
    /// </summary>
    public string? PrepOrgName {get; set;}
    public string? PrepAddress {get; set;}
    public string? PrepOffice {get; set;}
    public string? PrepCityState {get; set;}
    public string? CspOrgName {get; set;}
    public string? CspAddress {get; set;}
    public string? CspOffice {get; set;}
    public string? CspCityState {get; set;}
    /// <summary>
    /// The four model flags are independent bools, so several may be true at once;
    /// OtherModelRemarks holds text for the Other case.
    /// </summary>
    public bool bModelSaaS {get; set;}
    public bool bModelPaaS {get; set;}
    public bool bModelIaaS {get; set;}
    public bool bModelOther {get; set;}
    public string? OtherModelRemarks {get; set;}

    /// <summary>
    /// The five deployment flags work the same way, with DeployOtherRemarks for the Other case.
    /// </summary>
    public bool bDeployPublic {get; set;}
    public bool bDeployPrivate {get; set;}
    public bool bDeployGov {get; set;}
    public bool bDeployHybrid {get; set;}
    public bool bDeployOther {get; set;}
    public string? DeployOtherRemarks {get; set;}

    public string? AuthenticationLevel {get; set;}
    public string? IdentityAssuranceLevel {get; set;}
    public string? AuthenticatorAssuranceLevel {get; set;}
    public string? FederationAssuranceLevel {get; set;}

    /// <summary>
    /// Authorization type, level and status are text, stored beside two nullable dates and an id
    /// string.
    /// </summary>
    public string? FedrampAuthorizationType {get; set;}
    public string? FedrampAuthorizationLevel {get; set;}
    public string? FedrampAuthorizationStatus {get; set;}
    public DateTime? FedrampDateSubmitted {get; set;}
    public DateTime? FedrampDateAuthorized {get; set;}
    public string? FedrampId {get; set;}
    public string? DitprId {get; set;}
    /// <summary>
    /// A plain int, so 0 when not supplied; the class sets no other default.
    /// </summary>
    public int DefaultAssessmentDays { get; set; }
    /// <summary>
    /// TrackingId through ComplianceSettingsId exist only in the create model, so a copy by
    /// property name into SecurityPlanViewModel has nowhere to put them.
    /// </summary>
    public int TrackingId { get; set; }
    public string? NetworkEnvironment { get; set; }
    public DateTime? AuthorizationTerminationDate { get; set; }
    public int EmassId { get; set; }
    public int? ComplianceSettingsId { get; set; }
}
public class SecurityPlanViewModel
{
    /// <summary>
    /// Marks Id as the primary key for a mapper that reads data annotations.
    /// </summary>
    [Key]
    public int Id { get; set; }
    public string? UUID { get; set; }
    public string? SystemName { get; set; }
    public string? Version { get; set; }
    /// <summary>
    /// Each role holder appears as a name followed by its id, where the create model carries only
    /// the id.
    /// </summary>
    public string? PlanInformationSystemSecurityOfficer { get; set; }
    public string? PlanInformationSystemSecurityOfficerId { get; set; }
    public string? PlanAuthorizingOfficial { get; set; }
    public string? PlanAuthorizingOfficialId { get; set; }
    public string? SystemOwner { get; set; }
    public string? SystemOwnerId { get; set; }
    public string? SystemSecurityManager { get; set; }
    public string? SystemSecurityManagerId { get; set; }
    public string? OtherIdentifier { get; set; }
    public string? Confidentiality { get; set; }
    public string? Integrity { get; set; }
    public string? Availability { get; set; }
    public string? CategorizationJustification { get; set; }
    public string? Status { get; set; }
    public string? ExplanationForNonOperational { get; set; }
    public string? Description { get; set; }
    public DateTime? DateSubmitted { get; set; }
    public DateTime? ApprovalDate { get; set; }
    public DateTime? ExpirationDate { get; set; }
    public string? SystemType { get; set; }
    public string? SystemUrl { get; set; }
    public string? Purpose { get; set; }
    public string? ConditionsOfApproval { get; set; }
    public string? Environment { get; set; }
    public string? LawsAndRegulations { get; set; }
    public string? AuthorizationBoundary { get; set; }
    public string? NetworkArchitecture { get; set; }
    public string? DataFlow { get; set; }
    public string? OverallCategorization { get; set; }
    public string? MaturityTier { get; set; }
    public string? WizProjectId { get; set; }
    public string? ServiceNowAssignmentGroup { get; set; }
    public string? JiraProject { get; set; }
    public string? TenableGroup { get; set; }
    public string? Facility { get; set; }
    public int? FacilityId { get; set; }
    public string? Org { get; set; }
    public int? OrgId { get; set; }
    public int ParentId { get; set; }
    public string? ParentModule { get; set; }
    /// <summary>
    /// All audit fields are nullable, so a plan loaded without them shows nulls rather than default
    /// dates.
    /// </summary>
    public string? CreatedBy { get; set; }
    public string? CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public string? LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    public int Users { get; set; }
    public int PrivilegedUsers { get; set; }
    public int UsersMFA { get; set; }
    public int PrivilegedUsersMFA { get; set; }
    public int InternalUsers { get; set; }
    public int ExternalUsers { get; set; }
    public int InternalUsersFuture { get; set; }
    public int ExternalUsersFuture { get; set; }
    public bool HVA { get; set; }
    public string? PracticeLevel { get; set; }
    public string? ProcessLevel { get; set; }
    public string? cmmcLevel { get; set; }
    public string? cmmcStatus { get; set; }
    public bool IsPublic { get; set; } = false;
    public string? ExecutiveSummary { get; set; }
    public string? Recommendations { get; set; }

    public string? PrepOrgName {get; set;}
    public string? PrepAddress {get; set;}
    public string? PrepOffice {get; set;}
    public string? PrepCityState {get; set;}
    public string? CspOrgName {get; set;}
    public string? CspAddress {get; set;}
    public string? CspOffice {get; set;}
    public string? CspCityState {get; set;}
    public bool bModelSaaS {get; set;}
    public bool bModelPaaS {get; set;}
    public bool bModelIaaS {get; set;}
    public bool bModelOther {get; set;}
    public string? OtherModelRemarks {get; set;}

    public bool bDeployPublic {get; set;}
    public bool bDeployPrivate {get; set;}
    public bool bDeployGov {get; set;}
    public bool bDeployHybrid {get; set;}
    public bool bDeployOther {get; set;}
    public string? DeployOtherRemarks {get; set;}

    public string? AuthenticationLevel {get; set;}
    public string? IdentityAssuranceLevel {get; set;}
    public string? AuthenticatorAssuranceLevel {get; set;}
    public string? FederationAssuranceLevel {get; set;}

    public string? FedrampAuthorizationType {get; set;}
    public string? FedrampAuthorizationLevel {get; set;}
    public string? FedrampAuthorizationStatus {get; set;}
    public DateTime? FedrampDateSubmitted {get; set;}
    public DateTime? FedrampDateAuthorized {get; set;}
    public string? FedrampId {get; set;}

    /// <summary>
    /// DitprId and DefaultAssessmentDays are the last fields this class shares with the create
    /// model.
    /// </summary>
    public string? DitprId {get; set;}
    public int DefaultAssessmentDays { get; set; }
}
