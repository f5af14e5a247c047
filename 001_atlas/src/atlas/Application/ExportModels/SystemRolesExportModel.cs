namespace Atlas.ExportModels
{
    public class SystemRolesExportModel
    {

    }
}
