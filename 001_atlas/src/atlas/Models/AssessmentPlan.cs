namespace atlas.Models
{
    public partial class AssessmentPlan
    {
        public int Id { get; set; }
    }
}
