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
        public string Citation { get; set; }
        public int Weight { get; set; }
        public string Responsibility { get; set; }
        public string Guidance { get; set; }
        /// <summary>
        /// "Audit Question" or "Data Collection"; a data collection line has a DataType (Text,
        /// Number, Date, Boolean or Choice, the last with a ChoiceList).
        /// </summary>
        public string LineType { get; set; }
        public string DataType { get; set; }
        public string ChoiceList { get; set; }
        public bool RequiresScoring { get; set; }
    }
}
