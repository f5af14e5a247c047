namespace Atlas.ExportModels
{
    public class PrivacyExportModel
    {

    }
}
