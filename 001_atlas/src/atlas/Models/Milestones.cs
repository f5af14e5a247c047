namespace atlas.Models
{
    public partial class Milestones
    {
        public int Id { get; set; }
    }
}
