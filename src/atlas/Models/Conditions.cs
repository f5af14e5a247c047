using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Conditions : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ParentID { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string Title { get; set; }
        public string ConditionType { get; set; }
        public string Description { get; set; }
        public string Justification { get; set; }
        public string Notes { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
