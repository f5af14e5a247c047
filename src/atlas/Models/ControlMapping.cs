using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class ControlMapping : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int? ControlId { get; set; }
        [ForeignKey("ControlId")]
        public virtual security_controls Control { get; set; }
        public int? MappingId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        [ForeignKey("MappingId")]
        public virtual security_controls Mapping { get; set; }
        public bool IsPublic { get; set; }
    }
}
