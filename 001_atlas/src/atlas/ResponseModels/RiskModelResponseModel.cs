namespace Atlas.ResponseModels
{
    public class RiskModelResponseModel
    {

    }
}
