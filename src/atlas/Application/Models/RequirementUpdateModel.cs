using atlas.Models;
namespace Atlas.Application.Models
{
    public class RequirementUpdateModel : RequirementBaseModel
    {
        public string AssessmentPlan { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string LastAssessmentResult { get; set; }
    }
}
