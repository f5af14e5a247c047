namespace Atlas.Models
{
    public partial class WayfinderHeader
    {
        public int Id { get; set; }
    }
}
