namespace Atlas.Application.Models
{
    public class ImplementationOptionBaseModel
    {
        public string Acceptability { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public int? ObjectiveId { get; set; }
        public int? SecurityControlId { get; set; }
    }
}
