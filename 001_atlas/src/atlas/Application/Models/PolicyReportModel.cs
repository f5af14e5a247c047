/*
 * An empty class with no members declared in it.
 */
namespace Atlas.Application.Models
{
    public class PolicyReportModel
    {

    }
}
