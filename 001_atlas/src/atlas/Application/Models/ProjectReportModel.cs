/*
 * Declares an empty body with no properties or fields.
 */
namespace Atlas.Application.Models
{
    public class ProjectReportModel
    {

    }
}
