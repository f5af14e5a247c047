using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class oscalNamespaceMapping : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public int? ParameterId { get; set; }
        public int? ParentNamespaceId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public virtual oscalNamespaces ParentNamespace { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        [ForeignKey("ParameterId")]
        public virtual Parameters Parameter { get; set; }
        public virtual oscalNamespaces OscalNamespace { get; set; }
        public int OscalNamespaceId { get; set; }
        public bool IsPublic { get; set; }
    }
}
