using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Parameters : IEntity
    {
        public int Id { get; set; }
        public int ControlImplementationId { get; set; }
        public int? ParentParameterId { get; set; }
        public string Value { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }
        public string ExternalPropertyName { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        [InverseProperty("Parameter")]
        public virtual List<oscalNamespaceMapping> OscalNamespaceMapping { get; set; } = new List<oscalNamespaceMapping>();
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
