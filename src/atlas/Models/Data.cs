using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Data : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public string DataSource { get; set; }
        public string DataType { get; set; }
        public string RawData { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual List<Inheritance> Inheritance { get; set; } = new List<Inheritance>();
        public virtual atlasUser CreatedBy { get; set; }
    }
}
