using atlas.Models;
namespace Atlas.Application.Models
{
    /// <summary>
    /// One control implementation with what hangs under it: status and objective summaries, the
    /// completed/total counts per weight, and the control, parameters, objectives, mappings and
    /// roles of the detail view.
    /// </summary>
    public class ControlImplementationDetails
    {
        public int Id { get; set; }
        public object Status { get; set; }
        public List<ObjectiveInfo> Objectives { get; set; }
        public List<ControlStatusDetails> Providers { get; set; }
        public object VeryHigh { get; set; }
        public object High { get; set; }
        public object Moderate { get; set; }
        public object Low { get; set; }
        public security_controls SecurityControl { get; set; }
        public List<ParameterDetails> Parameters { get; set; }
        public object InheritedControls { get; set; }
        public object ControlMappings { get; set; }
        public List<ImplementationOption> AvailableObjectives { get; set; }
        public List<RoleInfo> Roles { get; set; }
        public object ImplementationType { get; set; }
        public object ControlId { get; set; }
        public object ControlInheritance { get; set; }
        public string BriefDescription { get; set; }
        public string DescDetailedPlan { get; set; }
        public object UploadDocumentation { get; set; }
        public object ImplementationStatus { get; set; }
        public object File { get; set; }
        public string FileName { get; set; }
        public bool FileMissing { get; set; }
        public object Source { get; set; }
        public object ScheduleType { get; set; }
        public DateTime? RetestDate { get; set; }
        public object LastAssessmentResult { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public DateTime NextAssessmentDueDate { get; set; }
        public controlImplementation Control { get; set; }
    }
}
