/*
 * Carries one control implementation for display, combining the editable fields of
 * ControlImplementationCreateModel with text taken from related records: owner, role, system,
 * control name, title and family. It also holds nested data (the linked InheritedControl entity
 * and lists of parameters, tests and objectives) plus audit fields for who created and last
 * updated the record. Every property is a plain auto-property with no logic, so whatever builds
 * this object decides which values are present; any field it skips keeps its type default of null,
 * false or 0.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class ControlImplementationViewModel
    {
        /// <summary>
        /// The Key attribute only matters to code that reads data annotations, such as Entity
        /// Framework when the type is mapped; here it marks Id as the identifier.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string? UUID { get; set; }
        public bool IsPublic { get; set; }
        public bool Inheritable { get; set; }
        /// <summary>
        /// Display name resolved for ControlOwnerId; the create model carries only the id.
        /// </summary>
        public string? ControlOwner { get; set; }
        public string? ControlOwnerId { get; set; }
        public string? SystemRole { get; set; }
        /// <summary>
        /// SystemRole holds the matching text, but the two are separate properties, so either can
        /// be set without the other.
        /// </summary>
        public int? SystemRoleId { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? Policy { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? Implementation { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? CloudImplementation { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? CustomerImplementation { get; set; }
        public string? Status { get; set; }
        public DateTime? PlannedImplementationDate { get; set; }
        public string? StepsToImplement { get; set; }
        /// <summary>
        /// Only the system's name is carried, because the SystemId of the create model has no
        /// counterpart here.
        /// </summary>
        public string? SystemName { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public string? LastAssessmentResult { get; set; }
        /// <summary>
        /// ControlName and ControlTitle are text for the control that ControlID points at, and
        /// nothing here checks them against that id.
        /// </summary>
        public string? ControlName { get; set; }
        public string? ControlTitle { get; set; }
        public int ControlID { get; set; }
        public string? ControlSource { get; set; }
        public string? ExclusionJustification { get; set; }
        public string? MaturityLevel { get; set; }
        public string? PracticeLevel { get; set; }
        public string? ProcessLevel { get; set; }
        public string? CyberFunction { get; set; }
        public string? ImplementationType { get; set; }
        public string? ImplementationMethod { get; set; }
        public string? qdWellDesigned { get; set; }
        public string? qdProcedures { get; set; }
        public string? qdSegregation { get; set; }
        public string? qdFlowdown { get; set; }
        public string? qdAutomated { get; set; }
        public string? qdOverall { get; set; }
        public string? qiResources { get; set; }
        public string? qiMaturity { get; set; }
        public string? qiReporting { get; set; }
        public string? qiVendorCompliance { get; set; }
        public string? qiIssues { get; set; }
        public string? qiOverall { get; set; }
        public bool bBaseline { get; set; }
        public bool bInherited { get; set; }
        public bool bOverlay { get; set; }
        public bool bTailored { get; set; }
        public bool bStatusImplemented { get; set; }
        public bool bStatusPartiallyImplemented { get; set; }
        public bool bStatusPlanned { get; set; }
        public bool bStatusAlternative { get; set; }
        public bool bStatusNotApplicable { get; set; }
        public bool bServiceProviderCorporate { get; set; }
        public bool bServiceProviderSystemSpecific { get; set; }
        public bool bServiceProviderHybrid { get; set; }
        public bool bConfiguredByCustomer { get; set; }
        public bool bProvidedByCustomer { get; set; }
        public bool bShared { get; set; }
        public bool bInheritedFedrampAuthorization { get; set; }
        public string? Responsibility { get; set; }
        /// <summary>
        /// Holds the whole inherited controlImplementation as well as InheritedControlId, and
        /// nothing here keeps the object and the id in step, so one may be set while the other is
        /// null.
        /// </summary>
        public controlImplementation? InheritedControl { get; set; }
        public int? InheritedControlId { get; set; }
        public int? InheritedRequirementId { get; set; }
        public int? InheritedSecurityPlanId { get; set; }
        public int? InheritedPolicyId { get; set; }
        /// <summary>
        /// Parameters may be null, while Tests and Objectives are non-nullable but have no
        /// initializer, so they can still be null unless the mapping fills them.
        /// </summary>
        public List<Parameters>? Parameters { get; set; }
        public List<ControlTest> Tests { get; set; }
        public List<ImplementationObjectives> Objectives { get; set; }
        public int AssessmentFrequency { get; set; }
        public DateTime? NextAssessmentDueDate { get; set; }
        public int ParentId { get; set; }
        /// <summary>
        /// Non-nullable unlike the create model, yet it has no default value, so it stays null
        /// until it is assigned.
        /// </summary>
        public string ParentModule { get; set; }
        /// <summary>
        /// Each display name sits beside the id it belongs to, and every audit field is nullable,
        /// so one that is not recorded just stays null.
        /// </summary>
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// Same two-decimal precision as the create model, so a weight survives a round trip
        /// unchanged.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal Weight { get; set; }
        /// <summary>
        /// Family has no id beside it here, so it is display text rather than a reference.
        /// </summary>
        public string? Family { get; set; }
    }
}
