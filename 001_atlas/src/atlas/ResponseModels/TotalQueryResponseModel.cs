namespace Atlas.ResponseModels
{
    public class TotalQueryResponseModel
    {

    }
}
