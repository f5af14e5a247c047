/*
 * Declares a class with no members, so it holds no values.
 */
namespace Atlas.Application.Models
{
    public class SecurityProfileReportModel
    {

    }
}
