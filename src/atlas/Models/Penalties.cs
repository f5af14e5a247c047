using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Penalties : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int SCRID { get; set; }
        public string OffenseType { get; set; }
        public string PenaltyYear { get; set; }
        public decimal PenaltyTotal { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
