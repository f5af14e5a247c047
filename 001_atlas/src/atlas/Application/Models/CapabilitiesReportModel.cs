/*
 * Has no members, so an instance carries no data.
 */
namespace Atlas.Application.Models
{
    public class CapabilitiesReportModel
    {

    }
}
