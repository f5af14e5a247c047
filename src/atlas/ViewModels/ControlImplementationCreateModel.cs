/*
 * Input for how one control is implemented within a system. It holds owners and role, long
 * narrative text, status and planned dates, and assessment results. It also holds many yes/no
 * flags for origin, status and provider, links for inheritance, and a parent record given by
 * ParentId and ParentModule. The Column attributes only fix database store types when the class is
 * mapped to a table; they do not constrain binding or validation.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class ControlImplementationCreateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public bool IsPublic { get; set; }
        public bool Inheritable { get; set; }
        public string? ControlOwnerId { get; set; }
        public int? SystemRoleId { get; set; }
        /// <summary>
        /// varchar(MAX) lets the four narrative fields hold text longer than a sized varchar column
        /// allows.
        /// </summary>
        [Column(TypeName = "varchar(MAX)")]
        public string? Policy { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? Implementation { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? CloudImplementation { get; set; }
        [Column(TypeName = "varchar(MAX)")]
        public string? CustomerImplementation { get; set; }
        /// <summary>
        /// Status is a free string beside the five bStatus flags below, and nothing here keeps the
        /// string and the flags in agreement.
        /// </summary>
        public string? Status { get; set; }
        public DateTime? PlannedImplementationDate { get; set; }
        public string? StepsToImplement { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public string? LastAssessmentResult { get; set; }
        /// <summary>
        /// ControlID and SystemId are plain ints, so they read 0 when absent.
        /// </summary>
        public int ControlID { get; set; }
        public int SystemId { get; set; }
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
        /// <summary>
        /// The five bStatus flags are independent bools, so any number of them can be true at once.
        /// </summary>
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
        /// The four Inherited ids are nullable, so an implementation with no inherited source
        /// leaves them null.
        /// </summary>
        public int? InheritedControlId { get; set; }
        public int? InheritedRequirementId { get; set; }
        public int? InheritedSecurityPlanId { get; set; }
        public int? InheritedPolicyId { get; set; }
        /// <summary>
        /// AssessmentFrequency and NextAssessmentDueDate are both stored as given, and this class
        /// computes neither one from the other.
        /// </summary>
        public int AssessmentFrequency { get; set; }
        public DateTime? NextAssessmentDueDate { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        /// <summary>
        /// decimal(18,2) keeps up to 18 digits with 2 after the point, so a weight of 12.5 is
        /// stored as 12.50.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal Weight { get; set; }

    }
}
