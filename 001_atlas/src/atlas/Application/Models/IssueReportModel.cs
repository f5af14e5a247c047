/*
 * The class body is empty; there is nothing to set.
 */
namespace Atlas.Application.Models
{
    public class IssueReportModel
    {

    }
}
