namespace Atlas.ResponseModels
{
    public class ComplianceRollupResponseModel
    {

    }
}
