using Atlas.ResponseModels;
using atlas.ViewModels;
using System.Collections.Concurrent;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The records a catalog update changes, keyed by UUID.
    /// </summary>
    public class UpdateModel
    {
        public ConcurrentDictionary<string, CatalogUpdateModel> CatalogData { get; set; } = new();
        public ConcurrentDictionary<string, SecurityControlUpdateModel> SecurityControls { get; set; } = new();
        public ConcurrentDictionary<string, ControlParameterUpdateModel> Parameters { get; set; } = new();
        public ConcurrentDictionary<string, ControlObjectiveUpdateModel> ControlObjectives { get; set; } = new();
        public ConcurrentDictionary<string, ControlTestPlanUpdateModel> ControlTests { get; set; } = new();
        public ConcurrentDictionary<string, CciUpdateModel> Ccis { get; set; } = new();
        public ConcurrentDictionary<string, ControlExternalMappingUpdateModel> ExternalMappings { get; set; } = new();
    }
}
