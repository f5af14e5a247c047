using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class FormTab : IEntity
    {
        public int Id { get; set; }
        public virtual List<FormField> FormFields { get; set; } = new List<FormField>();
        public DateTime DateLastUpdated { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public string DisplayName { get; set; }
        public string RenlaRenId { get; set; }
        public string RenlaRenName { get; set; }
        public int Sequence { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefault { get; set; }
        public bool IsCustom { get; set; }
        public bool HasFormFields { get; set; }
        public string HelpText { get; set; }
        public string RenlaRenLink { get; set; }
        public bool IsPublic { get; set; }
        public int ModuleId { get; set; }
    }
}
