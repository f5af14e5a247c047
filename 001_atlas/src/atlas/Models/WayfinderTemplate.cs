namespace Atlas.Models
{
    public partial class WayfinderTemplate
    {
        public int Id { get; set; }
    }
}
