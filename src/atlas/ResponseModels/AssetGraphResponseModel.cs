namespace Atlas.ResponseModels
{
    public class AssetGraphResponseModel
    {

    }
}
