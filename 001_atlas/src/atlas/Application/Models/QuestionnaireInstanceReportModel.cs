/*
 * Holds no data; its body declares no members.
 */
namespace Atlas.Application.Models
{
    public class QuestionnaireInstanceReportModel
    {

    }
}
