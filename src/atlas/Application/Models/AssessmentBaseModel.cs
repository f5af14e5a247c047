namespace Atlas.Application.Models
{
    public class AssessmentBaseModel
    {
        public DateTime? ActualFinish { get; set; }
        public string AssessmentResult { get; set; }
        public string AssessmentType { get; set; }
        public string LeadAssessorId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public DateTime? PlannedFinish { get; set; }
        public DateTime? PlannedStart { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
