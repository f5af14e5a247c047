namespace atlas.Models
{
    public partial class SecurityControlAssessment
    {
        public int Id { get; set; }
    }
}
