using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Delegates : IEntity
    {
        public int Id { get; set; }
        public string RenlaRenUserId { get; set; }
        public string DelegateUserId { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser RenlaRenUser { get; set; }
        public string UUID { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser DelegateUser { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
