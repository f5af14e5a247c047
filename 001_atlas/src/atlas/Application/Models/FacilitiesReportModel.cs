/*
 * No members are declared here; the class body is empty.
 */
namespace Atlas.Application.Models
{
    public class FacilitiesReportModel
    {

    }
}
