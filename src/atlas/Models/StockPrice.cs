using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class StockPrice : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int SCRID { get; set; }
        public int stockYear { get; set; }
        public decimal avgStockPrice { get; set; }
        public decimal annualClose { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
