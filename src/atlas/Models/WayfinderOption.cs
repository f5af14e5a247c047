namespace atlas.Models
{
    public partial class WayfinderOption
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
