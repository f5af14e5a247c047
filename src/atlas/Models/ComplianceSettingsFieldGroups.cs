using System;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ComplianceSettingsFieldGroups : IEntity
    {
        public int Id { get; set; }
        public int? ComplianceSettingsId { get; set; }
        public string FormFieldId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public virtual List<ComplianceSettingsList> ComplianceSettingsLists { get; set; } = new List<ComplianceSettingsList>();
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string ControlImplFieldType { get; set; }
        public string FieldValue { get; set; }
        public virtual ComplianceSettings ComplianceSettings { get; set; }
    }
}
