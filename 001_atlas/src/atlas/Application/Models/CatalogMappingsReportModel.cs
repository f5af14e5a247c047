namespace Atlas.Application.Models
{
    public class CatalogMappingsReportModel
    {

    }
}
