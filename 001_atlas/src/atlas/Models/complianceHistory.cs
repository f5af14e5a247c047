namespace atlas.Models
{
    public partial class complianceHistory
    {
        public int Id { get; set; }
    }
}
