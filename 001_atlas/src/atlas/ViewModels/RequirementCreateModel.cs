using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// Input for creating a requirement attached to a parent record named by ParentId and
    /// ParentModule.
    /// </summary>
    public class RequirementCreateModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }


        public string Description { get; set; }


        public string? Implementation { get; set; }


        public string? Status { get; set; }
        public string? AssessmentPlan { get; set; }


        public DateTime? DateLastAssessed { get; set; }

        public string? LastAssessmentResult { get; set; }
        public int? ControlID { get; set; }
        /// <summary>
        /// Nullable, so a top-level requirement has no parent requirement.
        /// </summary>
        public int? ParentRequirementId { get; set; }
        public string? RequirementOwnerId { get; set; }
        /// <summary>
        /// Parent record id, read together with ParentModule; distinct from ParentRequirementId.
        /// </summary>
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool IsPublic { get; set; }


    }
}
