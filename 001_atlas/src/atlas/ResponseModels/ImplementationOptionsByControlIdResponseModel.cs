namespace Atlas.ResponseModels
{
    public class ImplementationOptionsByControlIdResponseModel
    {

    }
}
