using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class ControlParameter : IEntity
    {
        public int Id { get; set; }
        public int? SecurityControlId { get; set; }
        public string ParameterId { get; set; }
        public bool IsPublic { get; set; }
        public string Text { get; set; }
        public string DataType { get; set; }
        public string Default { get; set; }
        public string DisplayName { get; set; }
        public string Guidance { get; set; }
        public string Constraints { get; set; }
        public string OtherId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public int ControlImplementationId { get; set; }
        public string ParameterValue { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        [InverseProperty("Parameters")]
        public virtual security_controls SecurityControl { get; set; }
        public virtual tenants Tenants { get; set; }
    }
}
