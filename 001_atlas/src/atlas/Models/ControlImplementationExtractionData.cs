namespace atlas.Models
{
    public class ControlImplementationExtractionData
    {
        public int? ControlId { get; set; }
        public string ControlIdStatement { get; set; }
        public string ControlImplementation { get; set; }
        public string ControlTitle { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string Implementation { get; set; }
        public string Objectives { get; set; }
        public string Parameters { get; set; }
        public string PartControlImplementations { get; set; }
        public string Source { get; set; }
        public string Title { get; set; }
    }
}
