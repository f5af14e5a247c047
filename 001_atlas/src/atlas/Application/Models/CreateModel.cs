using atlas.Models;
namespace Atlas.Application.Models
{
    public class CreateModel
    {
        public CciCreateModel> Ccis { get; set; }
        public string ChildToParentMap { get; set; }
        public ControlObjectiveCreationModel> ControlObjectives { get; set; }
        public ControlTestPlanCreateModel> ControlTests { get; set; }
        public string ExternalMappings { get; set; }
        public ControlParameterCreateModel> Parameters { get; set; }
        public SecurityControlCreationModel> SecurityControls { get; set; }
    }
}
