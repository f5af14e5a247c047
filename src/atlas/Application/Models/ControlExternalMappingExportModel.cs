namespace Atlas.Application.Models
{
    public class ControlExternalMappingExportModel : ControlExternalMappingImportExportBaseModel
    {
        public int Id { get; set; }
    }
}
