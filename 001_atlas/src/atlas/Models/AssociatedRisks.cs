namespace atlas.Models
{
    public partial class AssociatedRisks
    {
        public int Id { get; set; }
        public string RiskDescription { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
    }
}
