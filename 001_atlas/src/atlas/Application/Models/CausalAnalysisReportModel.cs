/*
 * An empty class whose instances hold nothing.
 */
namespace Atlas.Application.Models
{
    public class CausalAnalysisReportModel
    {

    }
}
