using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class RiskFinancials : IEntity
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public int RiskId { get; set; }
        public decimal ThreatEventFrequency { get; set; }
        public decimal RiskExposure { get; set; }
        public decimal LossEventFrequency { get; set; }
        public decimal MinimumLoss { get; set; }
        public decimal MaximumLoss { get; set; }
        public decimal ExpectedLost { get; set; }
        public decimal AnnualLossExpectancy { get; set; }
        public string Assumptions { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
