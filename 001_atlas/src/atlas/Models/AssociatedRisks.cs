namespace atlas.Models
{
    public partial class AssociatedRisks
    {
        public int Id { get; set; }
    }
}
