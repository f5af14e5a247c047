using atlas.Models;

namespace Atlas.Application.Models
{
    /// <summary>
    /// One control implementation of a plan as extracted for review or export: the control, the
    /// implementation record, its parameters and objectives with their answers, and its parts.
    /// </summary>
    public class ControlImplementationExtractionData
    {
        public int Id { get; set; }
        public int? ControlId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ControlTitle { get; set; }
        public string ControlIdStatement { get; set; }
        public controlImplementation ControlImplementation { get; set; }
        public string Source { get; set; }
        public controlImplementation Implementation { get; set; }
        public List<ParameterDetails> Parameters { get; set; }
        public List<ObjectiveInfo> Objectives { get; set; }
        public List<ControlImplementationPartExtractionData> PartControlImplementations { get; set; }
    }
}
