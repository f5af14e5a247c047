using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class SupplyChainRisk : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int SupplyChainId { get; set; }
        public string CompanyName { get; set; }
        public string TotalPenalty { get; set; }
        public int NumberOfRecords { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
