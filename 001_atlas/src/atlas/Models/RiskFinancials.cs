using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class RiskFinancials : IEntity
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public int RiskId { get; set; }
        public string ThreatEventFrequency { get; set; }
        public string RiskExposure { get; set; }
        public string LossEventFrequency { get; set; }
        public string MinimumLoss { get; set; }
        public string MaximumLoss { get; set; }
        public string ExpectedLost { get; set; }
        public string AnnualLossExpectancy { get; set; }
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
