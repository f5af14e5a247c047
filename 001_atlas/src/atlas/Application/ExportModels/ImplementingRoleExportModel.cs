namespace Atlas.ExportModels
{
    public class ImplementingRoleExportModel
    {

    }
}
