/*
 * Declares no members, so an instance holds no data.
 */
namespace Atlas.Application.Models
{
    public class AssetReportModel
    {

    }
}
