namespace Atlas.Application.Models
{
    public class ControlImplementationPartExtractionData
    {
        public int Id { get; set; }
        public IEnumerable<ImplementationObjectiveExtractionData> Objectives { get; set; }
        public ControlPartExtractionData Part { get; set; }
    }
}
