/*
 * An empty class whose instances hold no data.
 */
namespace Atlas.Application.Models
{
    public class AssessmentPlanReportModel
    {

    }
}
