/*
 * Contains no declarations: the body between its braces is empty.
 */
namespace Atlas.Application.Models
{
    public class PersonReportModel
    {

    }
}
