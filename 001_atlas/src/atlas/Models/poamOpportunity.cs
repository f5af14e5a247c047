namespace atlas.Models
{
    public partial class poamOpportunity
    {
        public int Id { get; set; }
    }
}
