namespace Atlas.Application.Models
{
    /// <summary>
    /// An open control implementation of a plan with how many external mappings its control has, one
    /// row of ControlExternalMappingService.GetImpactAcrossExternalMappings's query (its column
    /// aliases).
    /// </summary>
    public class ExternalMappingImpactModel
    {
        public string ControlId { get; set; }
        public int Id { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public int Total { get; set; }
    }
}
