namespace Atlas.Application.Models
{
    public class ControlImplementationPartExtractionData
    {
        public int Id { get; set; }
        public string Objectives { get; set; }
        public string Part { get; set; }
    }
}
