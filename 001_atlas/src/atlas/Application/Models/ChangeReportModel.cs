/*
 * Declares no members, so instances carry no data.
 */
namespace Atlas.Application.Models
{
    public class ChangeReportModel
    {

    }
}
