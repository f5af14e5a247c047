using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ComplianceSettings : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string Title { get; set; }
        public bool HasParts { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public virtual List<ComplianceSettingsFieldGroups> ComplianceSettingsFieldGroups { get; set; } = new List<ComplianceSettingsFieldGroups>();
        public virtual WayfinderOption WayfinderOption { get; set; }
        public int? WayfinderTemplateId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string ProfileIds { get; set; }
        public virtual WayfinderTemplate WayfinderTemplate { get; set; }
        public int? WayfinderOptionId { get; set; }
    }
}
