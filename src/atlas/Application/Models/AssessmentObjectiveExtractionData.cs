namespace Atlas.Application.Models
{
    public class AssessmentObjectiveExtractionData
    {
        public string AssessmentObjective { get; set; }
        public string Objective { get; set; }
    }
}
