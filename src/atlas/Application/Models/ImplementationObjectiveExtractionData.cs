namespace Atlas.Application.Models
{
    public class ImplementationObjectiveExtractionData
    {
        public IEnumerable<AssessmentObjectiveExtractionData> AssessmentObjectives { get; set; }
        public bool IsPublic { get; set; }
        public int? ObjectiveId { get; set; }
        public string Statement { get; set; }
        public string Status { get; set; }
    }
}
