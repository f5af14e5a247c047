namespace atlas.ViewModels
{
    /// <summary>
    /// Input for one inquiry line of an assessment plan; AssessmentPlanId defaults to 0 if omitted.
    /// </summary>
    public class LinesOfInquiryCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; } = false;
        public string UUID { get; set; }
        public string Inquiry { get; set; }
        public string Requirement { get; set; }
        public int AssessmentPlanId { get; set; }
    }
}
