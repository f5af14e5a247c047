using atlas.Models;
namespace Atlas.Application.Models
{
    public class ObjectiveInfo
    {
        public string Description { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ObjectiveId { get; set; }
        public string ObjectiveName { get; set; }
        public string ObjectiveStatus { get; set; }
        public ImplementationObjectives Objectives { get; set; }
        public string OtherId { get; set; }
        public string PleaseExplain { get; set; }
    }
}
