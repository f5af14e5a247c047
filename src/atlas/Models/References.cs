using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class References : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int ParentID { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ParentId { get => ParentID; set => ParentID = value; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public string IdentificationNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public DateTime? DatePublished { get; set; }
        public string ReferenceType { get; set; }
        public string Link { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
