namespace Atlas.Application.Models
{
    public class ControlExternalMappingImportModel : ControlExternalMappingImportExportBaseModel
    {
    }
}
