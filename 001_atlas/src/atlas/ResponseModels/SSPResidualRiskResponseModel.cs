namespace Atlas.ResponseModels
{
    public class SSPResidualRiskResponseModel
    {

    }
}
