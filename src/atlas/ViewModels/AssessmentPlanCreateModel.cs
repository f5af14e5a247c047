/*
 * Carries the editable fields of an assessment plan; UUID is declared non-nullable but initialized
 * with null!, so it stays null until a caller sets it.
 */
namespace atlas.ViewModels
{
    public class AssessmentPlanCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string? PlanOwnerId { get; set; }
        public string? Title { get; set; }
        public string? FunctionalArea { get; set; }
        public string? Description { get; set; }
    }
}
