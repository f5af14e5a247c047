/*
 * Declares a class with no members, so its instances are empty.
 */
namespace Atlas.Application.Models
{
    public class ThreatModelReportModel
    {

    }
}
