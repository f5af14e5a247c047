/*
 * Presents a stored requirement with its text, implementation and status, assessment details,
 * owner, parent links and audit fields.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class RequirementViewModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }


        public string Description { get; set; }


        public string? Implementation { get; set; }


        public string? Status { get; set; }
        public string? AssessmentPlan { get; set; }

        public DateTime? DateLastAssessed { get; set; }

        public string? LastAssessmentResult { get; set; }
        /// <summary>
        /// Control and ParentRequirement hold the related records, while ControlID and
        /// ParentRequirementId hold their keys. Nothing in this class keeps each pair in step, so
        /// whoever fills it must set both.
        /// </summary>
        public security_controls Control { get; set; }
        public int? ControlID { get; set; }
        public Requirement ParentRequirement { get; set; }
        public int? ParentRequirementId { get; set; }
        public string? RequirementOwner { get; set; }
        public string? RequirementOwnerId { get; set; }
        /// <summary>
        /// ParentId together with ParentModule names the owning record, which is separate from the
        /// parent requirement above.
        /// </summary>
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }

    }
}
