using atlas.Models;
namespace Atlas.Application.Models
{
    public class UpdateModel
    {
        public CatalogUpdateModel> CatalogData { get; set; }
        public CciUpdateModel> Ccis { get; set; }
        public ControlObjectiveUpdateModel> ControlObjectives { get; set; }
        public ControlTestPlanUpdateModel> ControlTests { get; set; }
        public ControlExternalMappingUpdateModel> ExternalMappings { get; set; }
        public ControlParameterUpdateModel> Parameters { get; set; }
        public SecurityControlUpdateModel> SecurityControls { get; set; }
    }
}
