using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class RiskTreatments : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int RiskId { get; set; }
        public string Title { get; set; }
        public string TreatmentOwnerId { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string ControlType { get; set; }
        public string TreatmentStrategy { get; set; }
        public string MitigationEffectiveness { get; set; }
        public decimal CostsToImplement { get; set; }
        public DateTime? PlannedImplementationDate { get; set; }
        public string StatusUpdate { get; set; }
        public int PercentMitigation { get; set; }
        public int? ProjectId { get; set; }
        public int? ControlId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
