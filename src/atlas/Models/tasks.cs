using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class tasks : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public virtual atlasUser assignedTo { get; set; }
        public int TenantsId { get; set; }
        public DateTime? dueDate { get; set; }
        public DateTime? originalDueDate { get; set; }
        public int dateSlide { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string assignedToId { get; set; }
        public DateTime? dateClosed { get; set; }
        public int percentComplete { get; set; }
        public string status { get; set; }
        public string statusUpdate { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string results { get; set; }
        public int? OrgId { get; set; }
        public decimal LevelOfEffort { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int parentId { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string parentModule { get => ParentModule; set => ParentModule = value; }
        public string OtherIdentifier { get; set; }
        public string TaskType { get; set; }
        public string UUID { get; set; }
        public virtual Organization Org { get; set; }
        public DateTime DateVerified { get; set; }
        public string VerificationStatus { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
