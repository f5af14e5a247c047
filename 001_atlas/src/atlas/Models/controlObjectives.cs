namespace atlas.Models
{
    public partial class controlObjectives
    {
        public int Id { get; set; }
    }
}
