/*
 * Defines the entity that records one control implementation, as a flat set of scalar fields plus
 * navigation properties to the security control, owner and creator users, plans, parent control
 * and child collections. Several lower-case or alternate-cased properties are aliases that read
 * and write another stored property, marked so that the ORM maps no column for them and neither
 * JSON serializer reads or writes them. Deletion is soft: Disabled and IsDeleted share one stored
 * flag, and the class also carries separate deletion timestamp and user fields.
 */
using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class controlImplementation : EntityBase, IEntity, IAccessPermissions, ISoftDelete, IEmitEvent, IEmitStatusEvent
    {
        /// <summary>
        /// Alias of the inherited Id: getting or setting ID reads or writes Id directly, so both
        /// names always hold the same value, while the attributes keep it out of the database
        /// mapping and out of both Newtonsoft and System.Text.Json output.
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ID { get => Id; set => Id = value; }
        /// <summary>
        /// Free-text status; nothing in this class ties it to ImplementationStatus, StatusName or
        /// the status flags further down, so each is set separately.
        /// </summary>
        public string Status { get; set; }
        public string Responsibility { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        /// <summary>
        /// Navigation to the referenced control; the shown code does not link it to ControlID or to
        /// the second control navigation, SecurityControl, which has its own nullable
        /// SecurityControlId.
        /// </summary>
        public virtual security_controls Control { get; set; }
        public int ControlID { get; set; }
        /// <summary>
        /// Two extra casings of ControlID, each forwarding to it, so ControlID, ControlId and
        /// controlId always agree and only ControlID is stored or serialized.
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ControlId { get => ControlID; set => ControlID = value; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int controlId { get => ControlID; set => ControlID = value; }
        public int AssetPlanId { get; set; }
        public int SecurityPlansId { get; set; }
        /// <summary>
        /// Child collections start as empty lists, so a newly constructed instance can be added to
        /// without a null check; a caller can still assign null through the public setter.
        /// </summary>
        public virtual List<issues> Issues { get; set; } = new List<issues>();
        public string UniqueControlIdentifier { get; set; }
        public virtual List<Parameters> Parameters { get; set; } = new List<Parameters>();
        /// <summary>
        /// Nullable, unlike most other id fields here, so a record can carry no parent control id
        /// at all rather than zero.
        /// </summary>
        public int? ParentControlId { get; set; }
        public virtual security_plans ParentSystemSecurityPlan { get; set; }
        public int StandardId { get; set; }
        public int AssignmentTypeId { get; set; }
        public int ImplementationTypeId { get; set; }
        public string ExtraColumn1 { get; set; }
        public string Title { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string Policy { get; set; }
        public bool Inheritable { get; set; }
        public string Implementation { get; set; }
        public string CloudImplementation { get; set; }
        public string CustomerImplementation { get; set; }
        public DateTime? PlannedImplementationDate { get; set; }
        public string StepsToImplement { get; set; }
        public string ControlSource { get; set; }
        /// <summary>
        /// Lower-case alias of ControlSource with the same forwarding and exclusions as the other
        /// aliases; only ControlSource reaches the database and JSON.
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string controlSource { get => ControlSource; set => ControlSource = value; }
        public string ExclusionJustification { get; set; }
        public string MaturityLevel { get; set; }
        public string ProcessLevel { get; set; }
        public string PracticeLevel { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public string LastAssessmentResult { get; set; }
        public string ControlOwnerId { get; set; }
        public int? SystemRoleId { get; set; }
        public decimal Weight { get; set; }
        public int? InheritedPolicyId { get; set; }
        public string CyberFunction { get; set; }
        public string ImplementationType { get; set; }
        public string ImplementationMethod { get; set; }
        public int AssessmentFrequency { get; set; }
        public DateTime? NextAssessmentDueDate { get; set; }
        public string qdWellDesigned { get; set; }
        public string qdProcedures { get; set; }
        public string qdSegregation { get; set; }
        public string qdFlowdown { get; set; }
        public string qdAutomated { get; set; }
        public string qdOverall { get; set; }
        public string qiResources { get; set; }
        public string qiMaturity { get; set; }
        public string qiReporting { get; set; }
        public string qiVendorCompliance { get; set; }
        public string qiIssues { get; set; }
        public string qiOverall { get; set; }
        public bool bBaseline { get; set; }
        public bool bOverlay { get; set; }
        public bool bTailored { get; set; }
        public bool bInheritedFedrampAuthorization { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string UUID { get; set; }
        public int SystemId { get; set; }
        public virtual atlasUser ControlOwner { get; set; }
        public int SecurityPlanId { get; set; }
        /// <summary>
        /// Lower-case alias of SecurityPlanId. The separate stored fields SecurityPlansId, SSPId
        /// and AssetPlanId are not kept in step with it by this class.
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int securityPlanId { get => SecurityPlanId; set => SecurityPlanId = value; }
        /// <summary>
        /// Objectives and HasObjectives below are independent; setting the flag does not fill the
        /// list, and adding objectives does not set the flag.
        /// </summary>
        public virtual List<ImplementationObjectives> Objectives { get; set; } = new List<ImplementationObjectives>();
        public int InheritedControlId { get; set; }
        public int ModuleId { get; set; }
        public int SSPId { get; set; }
        public bool HasObjectives { get; set; }
        public int SecurityControlNumber { get; set; }
        public string ObjectiveInfo { get; set; }
        public int SecurityCategoryID { get; set; }
        public bool IsPublic { get; set; }
        public bool bInherited { get; set; }
        /// <summary>
        /// The status flags are plain independent booleans; the class enforces no rule that only
        /// one is true, so several or none may be set at once.
        /// </summary>
        public bool bStatusImplemented { get; set; }
        public bool bStatusPartiallyImplemented { get; set; }
        public bool bStatusPlanned { get; set; }
        public bool bStatusAlternative { get; set; }
        public bool bStatusNotApplicable { get; set; }
        /// <summary>
        /// Like the status flags, these responsibility flags are independent and can be combined
        /// freely.
        /// </summary>
        public bool bServiceProviderCorporate { get; set; }
        public bool bServiceProviderSystemSpecific { get; set; }
        public bool bServiceProviderHybrid { get; set; }
        public bool bConfiguredByCustomer { get; set; }
        public bool bProvidedByCustomer { get; set; }
        public bool bShared { get; set; }
        public string UpdateControlBValues { get; set; }
        public virtual List<ControlTest> Tests { get; set; } = new List<ControlTest>();
        public bool InternalAudit { get; set; }
        public string ControlAbbr { get; set; }
        public string ControlApprover { get; set; }
        public DateTime? DateOfLastAssessment { get; set; }
        public int MaximumScore { get; set; }
        public int Score { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        /// <summary>
        /// The soft-delete flag under the name the delete (ControlImplementationService.DeleteRecords) sets.
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool Disabled { get => IsDeleted; set => IsDeleted = value; }
        public string Description { get; set; }
        public string Narrative { get; set; }
        public virtual security_controls SecurityControl { get; set; }
        public string ComponentName { get; set; }
        public int ResponsibleRoleId { get; set; }
        public int? SecurityControlId { get; set; }
        public int TenantId { get; set; }
        public string CreatedByUserId { get; set; }
        public string LastModifiedByUserId { get; set; }
        public int ServiceId { get; set; }
        public string ServiceControl { get; set; }
        public DateTime AssessmentDate { get; set; }
        public string CaseLongName { get; set; }
        public DateTime AssessmentStartDate { get; set; }
        public DateTime? AssessmentDueDate { get; set; }
        public DateTime? DateImplementationLastEdited { get; set; }
        public DateTime? StartDate { get; set; }
        public virtual Changes ChangeRequest { get; set; }
        public virtual Programs Program { get; set; }
        /// <summary>
        /// Stored counters only; nothing here computes them from Objectives, Tests or the status
        /// flags, so whoever changes those must update the counts too.
        /// </summary>
        public int fullImplementedCount { get; set; }
        public int partialImplementedCount { get; set; }
        public int notImplementedCount { get; set; }
        public int alternativeImplementedCount { get; set; }
        public int plannedImplementedCount { get; set; }
        /// <summary>
        /// DateDeleted is a DateTime while DeletedAt further down is a DateTimeOffset; they are
        /// separate stored values and the class does not copy one into the other.
        /// </summary>
        public DateTime? DateDeleted { get; set; }
        public int CloneOfParentId { get; set; }
        public virtual SystemRoles SystemRole { get; set; }
        public virtual List<files> files { get; set; } = new List<files>();
        public string responsibilities { get; set; }
        public string ImplementationStatus { get; set; }
        public string CommonControl { get; set; }
        public string OriginationStatus { get; set; }
        public string MitigatedControl { get; set; }
        public string originationContext { get; set; }
        public string natureOfImplementation { get; set; }
        public string consumerOrs { get; set; }
        public string Inherited { get; set; }
        public string ControlAssessed { get; set; }
        public string Justification { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public string InheritedControls { get; set; }
        public string ImplementingRoles { get; set; }
        public string ResponsibleRole { get; set; }
        /// <summary>
        /// Names assessments.ControlId as the foreign key on the dependent side, so this collection
        /// holds every assessment whose ControlId equals this record's key.
        /// </summary>
        [ForeignKey(nameof(assessments.ControlId))]
        public virtual ICollection<assessments> Assessments { get; set; } = new List<assessments>();
        public int componentId { get; set; }
        public int LastAssessmentId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int CatalogueId { get; set; }
        public string Question { get; set; }
        public string fImplemented { get; set; }
        public string ImplementationNarrative { get; set; }
        public int ControlCatalogueId { get; set; }
        public string Alerts { get; set; }
        public string Answer { get; set; }
        public string ParentTitle { get; set; }
        public string Notes { get; set; }
        public string Source { get; set; }
        public string ModifiedControlName { get; set; }
        public string ModifiedControlDescription { get; set; }
        public string CustomControlTitle { get; set; }
        public string StatusName { get; set; }
        public string Payload { get; set; }
        public virtual List<risks> Risks { get; set; } = new List<risks>();
        public int VersionNumber { get; set; }
        public int PluginValueId { get; set; }
        public int BuiltIn { get; set; }
        public int ParentRecordId { get; set; }
        /// <summary>
        /// Backing flag for soft deletion; Disabled above is only a view of it, so setting either
        /// one changes both, and only IsDeleted is stored and serialized.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Set independently of IsDeleted; clearing the flag does not reset this timestamp or
        /// DeletedById.
        /// </summary>
        public DateTimeOffset? DeletedAt { get; set; }
        public string DeletedById { get; set; }
        /// <summary>
        /// Self-reference to another record of this same type, so loading it can walk up a chain of
        /// parent controls.
        /// </summary>
        public virtual controlImplementation ParentControl { get; set; }
    }
}
