using atlas.Models;
namespace Atlas.Application.Models
{
    public class ControlImplementationDetails
    {
        public List<ImplementationOption> AvailableObjectives { get; set; }
        public string BriefDescription { get; set; }
        public int? ControlId { get; set; }
        public string ControlInheritance { get; set; }
        public string ControlMappings { get; set; }
        public string DateLastAssessed { get; set; }
        public string DescDetailedPlan { get; set; }
        public string File { get; set; }
        public bool FileMissing { get; set; }
        public string FileName { get; set; }
        public Status> High { get; set; }
        public int Id { get; set; }
        public string ImplementationStatus { get; set; }
        public string ImplementationType { get; set; }
        public string InheritedControls { get; set; }
        public string LastAssessmentResult { get; set; }
        public Status> Low { get; set; }
        public Status> Moderate { get; set; }
        public DateTime NextAssessmentDueDate { get; set; }
        public List<ControlStatusDetails> Objectives { get; set; }
        public string Parameters { get; set; }
        public List<ControlStatusDetails> Providers { get; set; }
        public DateTime? RetestDate { get; set; }
        public List<RoleInfo> Roles { get; set; }
        public string ScheduleType { get; set; }
        public string SecurityControl { get; set; }
        public string Source { get; set; }
        public List<ControlStatusDetails> Status { get; set; }
        public string UploadDocumentation { get; set; }
        public Status> VeryHigh { get; set; }
    }
}
