using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class attachment : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
