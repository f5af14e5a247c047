namespace Atlas.ResponseModels
{
    public class SumQueryResponseModel
    {

    }
}
