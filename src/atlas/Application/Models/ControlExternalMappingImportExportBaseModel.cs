namespace Atlas.Application.Models
{
    /// <summary>
    /// A control's mapping to a control of another framework, as the catalog file carries it under its control
    /// ("ExternalMappings", which the catalog update reads by that name).
    /// </summary>
    public class ControlExternalMappingImportExportBaseModel
    {
        public string UUID { get; set; }
        public string Catalog { get; set; }
        public string ControlId { get; set; }
        public string Title { get; set; }
        public string MappingType { get; set; }
        public string Notes { get; set; }
    }
}
