namespace Atlas.Models
{
    public partial class WayfinderHeaderInstance
    {
        public int Id { get; set; }
    }
}
