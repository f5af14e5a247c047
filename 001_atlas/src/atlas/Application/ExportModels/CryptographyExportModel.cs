namespace Atlas.ExportModels
{
    public class CryptographyExportModel
    {

    }
}
