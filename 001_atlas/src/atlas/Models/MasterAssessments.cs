namespace atlas.Models
{
    public partial class MasterAssessments
    {
        public int Id { get; set; }
    }
}
