using atlas.ViewModels;
using System.Collections.Concurrent;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The records a catalog update creates, keyed by UUID, and the parent UUID of each child.
    /// </summary>
    public class CreateModel
    {
        public Dictionary<string, SecurityControlCreationModel> SecurityControls { get; set; } = new();
        public Dictionary<string, ControlParameterCreateModel> Parameters { get; set; } = new();
        public Dictionary<string, ControlObjectiveCreationModel> ControlObjectives { get; set; } = new();
        public Dictionary<string, ControlTestPlanCreateModel> ControlTests { get; set; } = new();
        public Dictionary<string, CciCreateModel> Ccis { get; set; } = new();
        public Dictionary<string, ControlExternalMappingCreationModel> ExternalMappings { get; set; } = new();
        public Dictionary<string, string> ChildToParentMap { get; set; } = new();
    }
}
