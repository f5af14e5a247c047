/*
 * Declares no members, so an instance holds no values at all.
 */
namespace Atlas.Application.Models
{
    public class InterconnectionReportModel
    {

    }
}
