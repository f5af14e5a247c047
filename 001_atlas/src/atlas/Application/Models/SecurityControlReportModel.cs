/*
 * Declares a class with no members, so it carries no data.
 */
namespace Atlas.Application.Models
{
    public class SecurityControlReportModel
    {

    }
}
