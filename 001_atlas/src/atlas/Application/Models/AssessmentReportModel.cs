/*
 * Has no properties, so instances hold nothing.
 */
namespace Atlas.Application.Models
{
    public class AssessmentReportModel
    {

    }
}
