namespace atlas.Models
{
    public partial class SecurityControlAssessment
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
    }
}
