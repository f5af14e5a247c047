using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CCI : IEntity
    {
        public int Id { get; set; }
        public int? SecurityControlId { get; set; }
        public bool IsPublic { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ControlType { get; set; }
        public DateTime PublishDate { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual security_controls SecurityControl { get; set; }
    }
}
