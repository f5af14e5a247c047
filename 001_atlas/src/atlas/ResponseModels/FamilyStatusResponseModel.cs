namespace Atlas.ResponseModels
{
    public class FamilyStatusResponseModel
    {

    }
}
