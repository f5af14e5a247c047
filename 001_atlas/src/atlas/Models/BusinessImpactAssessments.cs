namespace atlas.Models
{
    public partial class BusinessImpactAssessments
    {
        public int Id { get; set; }
    }
}
