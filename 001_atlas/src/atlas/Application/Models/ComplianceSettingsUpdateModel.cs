namespace Atlas.Application.Models
{
    public class ComplianceSettingsUpdateModel
    {
        public string ComplianceSettingsFieldGroups { get; set; }
        public bool HasParts { get; set; }
        public int Id { get; set; }
        public string ProfileIds { get; set; }
        public string Title { get; set; }
        public int? WayfinderTemplateId { get; set; }
    }
}
