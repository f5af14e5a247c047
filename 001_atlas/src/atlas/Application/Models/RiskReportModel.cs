/*
 * Declares a class with no members, so its instances hold no values.
 */
namespace Atlas.Application.Models
{
    public class RiskReportModel
    {

    }
}
