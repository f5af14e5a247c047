using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Organization : IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public virtual Organization ParentOrg { get; set; }
        public int TenantsId { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public string OrgUrl { get; set; }
        public string OrgCode { get; set; }
        public string ExternalId { get; set; }
        public int? ParentOrgId { get; set; }
        public string ManagerId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string Title { get; set; }
        public string FacilityName { get; set; }
        public virtual atlasUser Manager { get; set; }
        public bool IsPublic { get; set; }
        public bool Disabled { get; set; }
    }
}
