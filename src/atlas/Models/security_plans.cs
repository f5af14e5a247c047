using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class security_plans : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser PlanAuthorizingOfficial { get; set; }
        public string SystemName { get; set; }
        public int? ComplianceSettingsId { get; set; }
        public DateTime? DateSubmitted { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string Acronym { get; set; }
        public string Name { get; set; }
        public string LatestVersion { get; set; }
        public bool IsPublic { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool isPublic { get => IsPublic; set => IsPublic = value; }
        public DateTime? ATOExpirationDate { get; set; }
        public DateTime? AuthorizationDate { get; set; }
        public string InformationSystemOwnerAcknowledge { get; set; }
        public string AuthorizingOfficialAcknowledge { get; set; }
        public virtual atlasUser SystemOwner { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser PlanInformationSystemSecurityOfficer { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string UUID { get; set; }
        public string Version { get; set; }
        public string PlanInformationSystemSecurityOfficerId { get; set; }
        public string PlanAuthorizingOfficialId { get; set; }
        public string SystemOwnerId { get; set; }
        public string SystemSecurityManagerId { get; set; }
        public string OtherIdentifier { get; set; }
        public int TrackingId { get; set; }
        public string NetworkEnvironment { get; set; }
        public string Confidentiality { get; set; }
        public string Integrity { get; set; }
        public string Availability { get; set; }
        public string CategorizationJustification { get; set; }
        public string Status { get; set; }
        public string ExplanationForNonOperational { get; set; }
        public string Description { get; set; }
        public DateTime? AuthorizationTerminationDate { get; set; }
        public string SystemType { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string systemType { get => SystemType; set => SystemType = value; }
        public string SystemUrl { get; set; }
        public string Purpose { get; set; }
        public string ConditionsOfApproval { get; set; }
        public string Environment { get; set; }
        public string LawsAndRegulations { get; set; }
        public string AuthorizationBoundary { get; set; }
        public string NetworkArchitecture { get; set; }
        public string DataFlow { get; set; }
        public string OverallCategorization { get; set; }
        public string MaturityTier { get; set; }
        public int Users { get; set; }
        public int PrivilegedUsers { get; set; }
        public int UsersMFA { get; set; }
        public int PrivilegedUsersMFA { get; set; }
        public int InternalUsers { get; set; }
        public int ExternalUsers { get; set; }
        public int InternalUsersFuture { get; set; }
        public int ExternalUsersFuture { get; set; }
        public bool HVA { get; set; }
        public string PracticeLevel { get; set; }
        public string ProcessLevel { get; set; }
        public string cmmcLevel { get; set; }
        public string cmmcStatus { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string ExecutiveSummary { get; set; }
        public string Recommendations { get; set; }
        public string WizProjectId { get; set; }
        public string ServiceNowAssignmentGroup { get; set; }
        public string JiraProject { get; set; }
        public string TenableGroup { get; set; }
        public string PrepOrgName { get; set; }
        public string PrepAddress { get; set; }
        public string PrepOffice { get; set; }
        public string PrepCityState { get; set; }
        public string CspOrgName { get; set; }
        public string CspAddress { get; set; }
        public string CspOffice { get; set; }
        public string CspCityState { get; set; }
        public bool bModelSaaS { get; set; }
        public bool bModelPaaS { get; set; }
        public bool bModelIaaS { get; set; }
        public bool bModelOther { get; set; }
        public string OtherModelRemarks { get; set; }
        public bool bDeployPublic { get; set; }
        public bool bDeployPrivate { get; set; }
        public bool bDeployGov { get; set; }
        public bool bDeployHybrid { get; set; }
        public bool bDeployOther { get; set; }
        public string DeployOtherRemarks { get; set; }
        public string IdentityAssuranceLevel { get; set; }
        public string AuthenticationLevel { get; set; }
        public string AuthenticatorAssuranceLevel { get; set; }
        public string FederationAssuranceLevel { get; set; }
        public string FedrampAuthorizationType { get; set; }
        public string FedrampAuthorizationLevel { get; set; }
        public DateTime? FedrampDateAuthorized { get; set; }
        public DateTime? FedrampDateSubmitted { get; set; }
        public string FedrampAuthorizationStatus { get; set; }
        public string FedrampId { get; set; }
        public string DitprId { get; set; }
        public int EmassId { get; set; }
        public int DefaultAssessmentDays { get; set; }
        public virtual ComplianceSettings ComplianceSettings { get; set; }
        public int systemSecurityPlanId { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual List<controlImplementation> controlImplementations { get; set; } = new List<controlImplementation>();
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public List<controlImplementation> ControlImplementations { get => controlImplementations; set => controlImplementations = value; }
        public int TenantId { get; set; }
        public string Category { get; set; }
        public string Title { get; set; }
        public string AssigningAuthority { get; set; }
        public string CreatedByUserId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string ReferenceGUID { get; set; }
        public virtual atlasUser SystemSecurityManager { get; set; }
        public bool IsCloud { get; set; }
        public int? SecurityPlanImportsId { get; set; }
        public virtual SecurityPlanImports SecurityPlanImport { get; set; }
        public virtual Organization Org { get; set; }
        public string RevisionNumber { get; set; }
        public DateTime? ExecutionDate { get; set; }
        public virtual List<atlasUser> SecondaryPointsOfContact { get; set; } = new List<atlasUser>();
        public string SystemCategorization { get; set; }
        public int ApplicationTypeId { get; set; }
        public int ApplicationRoleId { get; set; }
        public string SystemAcronym { get; set; }
        public string PreparerId { get; set; }
        public SspStatus PlanStatus { get; set; }
        public virtual List<PlanPoAMs> PlanPoAMs { get; set; } = new List<PlanPoAMs>();
        public int? SystemStatusId { get; set; }
        public virtual SystemStatus SystemStatus { get; set; }
    }
}
