namespace atlas.Models
{
    public partial class projects
    {
        public int Id { get; set; }
    }
}
