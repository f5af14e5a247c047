using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class FormFieldChoice : IEntity
    {
        public int Id { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public bool IsActive { get; set; }
        public string Value { get; set; }
        public string Label { get; set; }
        public string RenlaRenLabel { get; set; }
        public int Sequence { get; set; }
        public bool IsCustom { get; set; }
        public virtual FormField FormField { get; set; }
        public bool IsPublic { get; set; }
    }
}
