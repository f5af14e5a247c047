namespace atlas.Models
{
    public partial class SecurityControlAssessment
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool Disabled { get; set; }
    }
}
