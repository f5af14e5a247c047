/*
 * Declares no properties, so an instance holds no data.
 */
namespace Atlas.Application.Models
{
    public class CataloguesReportModel
    {

    }
}
