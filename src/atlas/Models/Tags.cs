using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace Atlas.Models
{
    public partial class Tags : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
        public string TagType { get; set; }
        public string OscalRequired { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string TagColor { get; set; }
        public string TagTextColor { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public bool IsPublic { get; set; }
    }
}
