namespace Atlas.ResponseModels
{
    public class WayfinderTemplateResponseModel
    {

    }
}
