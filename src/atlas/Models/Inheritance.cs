using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Inheritance : IEntity
    {
        public int Id { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ID { get => Id; set => Id = value; }
        public int RecordId { get; set; }
        public string RecordModule { get; set; }
        public int? PolicyId { get; set; }
        public int? PlanId { get; set; }
        public DateTime DateInherited { get; set; }
        public int TenantsId { get; set; }
        public int InstitutionID { get; set; }
        public int ImplementationStatusColor { get; set; }
        public int Phone { get; set; }
        public string Email { get; set; }
        public int ControlID { get; set; }
        public string ControlTitle { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public DateTime? LastModifyingDateTime { get; set; }
        public string LastModifierUsername { get; set; }
        public virtual policies Policy { get; set; }
        public virtual security_plans Plan { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
