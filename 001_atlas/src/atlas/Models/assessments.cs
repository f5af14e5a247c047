namespace atlas.Models
{
    public partial class assessments
    {
        public int Id { get; set; }
    }
}
