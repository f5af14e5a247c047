namespace Atlas.ExportModels
{
    public class ReferenceExportModel
    {

    }
}
