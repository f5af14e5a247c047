namespace Atlas.Application.Models
{
    public class ControlPartExtractionData
    {
        public string ControlText { get; set; }
        public string Part { get; set; }
    }
}
