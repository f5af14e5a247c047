namespace Atlas.ResponseModels
{
    public class RiskMatrixResponseModel
    {

    }
}
