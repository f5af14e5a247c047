namespace Atlas.ResponseModels
{
    public class ExportsResponseModel
    {

    }
}
