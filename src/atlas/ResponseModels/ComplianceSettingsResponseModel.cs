using Atlas.Application.Models;

namespace Atlas.ResponseModels
{
    public class ComplianceSettingsResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public bool HasParts { get; set; }
        public string ProfileIds { get; set; }
        public int? WayfinderTemplateId { get; set; }
        public string WayfinderTemplateDisplayTitle { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public List<ComplianceSettingsFieldGroupsModel> ComplianceSettingsFieldGroups { get; set; }
    }
}
