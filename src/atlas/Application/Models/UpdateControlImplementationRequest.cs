namespace Atlas.Application.Models
{
    public class UpdateControlImplementationRequest
    {
        public string BriefDescription { get; set; }
        public string DateLastAssessed { get; set; }
        public string DescDetailedPlan { get; set; }
        public string File { get; set; }
        public int Id { get; set; }
        public string ImplementationType { get; set; }
        public string Inheritances { get; set; }
        public string LastAssessmentResult { get; set; }
        public string Mappings { get; set; }
        public string Objectives { get; set; }
        public string Parameters { get; set; }
        public string PreviousBriefDescription { get; set; }
        public string PreviousDateLastAssessed { get; set; }
        public string PreviousDescDetailedPlan { get; set; }
        public int? PreviousFileId { get; set; }
        public int? PreviousImplementationTypeId { get; set; }
        public string PreviousLastAssessmentResult { get; set; }
        public string PreviousStatus { get; set; }
        public string PreviousUploadDocumentation { get; set; }
        public DateTime? RetestDate { get; set; }
        public string Roles { get; set; }
        public string ScheduleType { get; set; }
        public string Status { get; set; }
        public string UploadDocumentation { get; set; }
    }
}
