using atlas.Models;
namespace Atlas.Application.Models
{
    public class RequirementUpdateModel : RequirementBaseModel
    {
        public AssessmentPlan AssessmentPlan { get; set; }
        public string DateLastAssessed { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string LastAssessmentResult { get; set; }
    }
}
