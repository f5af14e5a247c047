using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class SystemRoleAssignments : IEntity
    {
        public int Id { get; set; }
        public int RoleId { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser AssignedUser { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string AssignedUserId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
