using atlas.Models;
namespace Atlas.Application.Models
{
    public class RequirementUpdateModel
    {
        public AssessmentPlan AssessmentPlan { get; set; }
        public string DateLastAssessed { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string Implementation { get; set; }
        public string LastAssessmentResult { get; set; }
        public string RequirementOwnerId { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
