namespace atlas.Models
{
    public partial class AssessmentResult
    {
        public int Id { get; set; }
    }
}
