namespace Atlas.ResponseModels
{
    public class ControlImplementationCompletenessResponseModel
    {

    }
}
