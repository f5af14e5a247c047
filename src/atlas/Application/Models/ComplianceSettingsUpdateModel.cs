namespace Atlas.Application.Models
{
    public class ComplianceSettingsUpdateModel
    {
        public List<ComplianceSettingsFieldGroupsUpdateModel> ComplianceSettingsFieldGroups { get; set; } = new();
        public bool HasParts { get; set; }
        public int Id { get; set; }
        public string ProfileIds { get; set; }
        public string Title { get; set; }
        public int? WayfinderTemplateId { get; set; }
    }
}
