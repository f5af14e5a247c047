/*
 * No members; this class is an empty declaration.
 */
namespace Atlas.Application.Models
{
    public class QuestionnaireReportModel
    {

    }
}
