namespace Atlas.Application.Models
{
    public class ComplianceRollupModel
    {

    }
}
