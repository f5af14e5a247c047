namespace Atlas.ExportModels
{
    public class LeveragedAuthorizationsExportModel
    {

    }
}
