/*
 * Has no members; an instance carries no data.
 */
namespace Atlas.Application.Models
{
    public class CategorizationReportModel
    {

    }
}
