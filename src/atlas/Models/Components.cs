using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Components : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ID { get => Id; set => Id = value; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public int? SecurityPlansId { get; set; }
        public int SecurityPlanId { get; set; }
        public string Title { get; set; }
        public virtual atlasUser ComponentOwner { get; set; }
        public virtual security_plans SecurityPlans { get; set; }
        public string Status { get; set; }
        public string ComponentType { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string ComponentOwnerId { get; set; }
        public string UUID { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        /// <summary>
        /// A component is on the main list (ComponentsController.GetList) unless its row says otherwise;
        /// no code sets the flag.
        /// </summary>
        public bool showInList { get; set; } = true;
        public string LastUpdatedById { get; set; }
        public string ExternalId { get; set; }
        public string Purpose { get; set; }
        public string ExplanationForOther { get; set; }
        public string Description { get; set; }
        public string CMMCAssetType { get; set; }
        public bool CMMCExclusion { get; set; }
        public string FedrampAssetType { get; set; }
        public string RiskCategorization { get; set; }
        public int DefaultAssessmentDays { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public int IndirectID { get; set; }
        public string EntityStatus { get; set; }
        public string Generalized_NAME { get; set; }
        public string Latest_Version { get; set; }
        public DateTime? Latest_Release_Date { get; set; }
        public string LastUpdated { get; set; }
        public string Comments { get; set; }
        public bool IsPublic { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual ICollection<ComponentSourceResults> ComponentSourceResults { get; set; } = new List<ComponentSourceResults>();
    }
}
