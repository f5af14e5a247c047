/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace Atlas.Application.Models
{
    public class RequirementReportModel
    {

    }
}
