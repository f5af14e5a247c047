namespace Atlas.Application.Models
{
    public class ComplianceSettingsCreateModel
    {
        public List<ComplianceSettingsFieldGroupsCreateModel> ComplianceSettingsFieldGroups { get; set; } = new();
        public bool HasParts { get; set; }
        public string ProfileIds { get; set; }
        public string Title { get; set; }
        public int? WayfinderTemplateId { get; set; }
    }
}
