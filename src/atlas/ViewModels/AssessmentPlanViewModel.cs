/*
 * Presents an assessment plan for display: the create model's fields plus a PlanOwner string
 * beside PlanOwnerId, and paired name and id strings with dates for who created and last updated
 * it.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class AssessmentPlanViewModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string? PlanOwner { get; set; }
        public string? PlanOwnerId { get; set; }
        public string? Title { get; set; }
        public string? FunctionalArea { get; set; }
        public string? Description { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
