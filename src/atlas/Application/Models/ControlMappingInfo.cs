namespace Atlas.Application.Models
{
    public class ControlMappingInfo
    {
        public string ControlIdentifier { get; set; }
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
