using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class SystemRoleExternalAssignments : IEntity
    {
        public int Id { get; set; }
        public int? RoleId { get; set; }
        public int TenantsId { get; set; }
        public virtual Stakeholders Stakeholder { get; set; }
        public string UUID { get; set; }
        public int? StakeholderId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual SystemRoles Role { get; set; }
        public bool IsPublic { get; set; }
    }
}
