using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class comments : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public virtual atlasUser User { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ParentID { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string UserId { get; set; }
        public string Comment { get; set; }
        public DateTime CommentDate { get; set; }
        public string PartId { get; set; }
        public string PartType { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string CreatedByUserId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? LastModifiedDate { get; set; }
        public bool IsPublic { get; set; }
    }
}
