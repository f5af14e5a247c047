using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class ConmonDeliverables : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ParentID { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        public string Description { get; set; }
        public int TenantsId { get; set; }
        public string Activity { get; set; }
        public string Controls { get; set; }
        public string Frequency { get; set; }
        public string Responsibility { get; set; }
        public int? FileId { get; set; }
        public string Tags { get; set; }
        public DateTime? LastUploadDate { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
