namespace Atlas.Application.Models
{
    public class AssessmentFinancialMetricsModel
    {

    }
}
