namespace Atlas.ResponseModels
{
    public class FamilyMaturityResponseModel
    {

    }
}
