/*
 * Declared with an empty body; it holds no data.
 */
namespace Atlas.Application.Models
{
    public class OrganizationReportModel
    {

    }
}
