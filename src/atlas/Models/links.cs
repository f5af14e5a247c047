using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class links : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ParentID { get => ParentId; set => ParentId = value; }
        public int TenantsId { get; set; }
        public string URL { get; set; }
        public string Title { get; set; }
        public string PartId { get; set; }
        public string PartType { get; set; }
        public int? ExternalId { get; set; }
        public string OtherAttributes { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string CreatedByUserId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public string Description { get; set; }
        public string Uri { get; set; }
        public bool IsPublic { get; set; }
    }
}
