namespace Atlas.Application.Models
{
    public class WayfinderSmartActivityConfigFilterModel
    {
        public string Field { get; set; }
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
